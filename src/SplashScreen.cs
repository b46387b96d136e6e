/*
 * Loads the named scene in the background while a bar shows its progress. The switch to the new
 * scene is held back until at least minLoadingSeconds have passed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
	private AsyncOperation loadingOperation;
	public string sceneToLoadName;
	public float minLoadingSeconds;
	public Image loadingBar;
	


	private void Start ()
	{
		
		StartCoroutine (LoadingRoutine());

	}

	private void Update()
	{
		if (loadingOperation != null)
		{
			loadingBar.fillAmount = loadingOperation.progress;
		}
	}

	public IEnumerator LoadingRoutine()
	{
		loadingOperation = SceneManager.LoadSceneAsync(sceneToLoadName);
		// While activation is held, Unity stops progress at 0.9, so the bar fills only to 90
		// percent before the switch.
		loadingOperation.allowSceneActivation = false;

		yield return new WaitForSeconds (minLoadingSeconds);
		loadingOperation.allowSceneActivation = true;
	}
}
