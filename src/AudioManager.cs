/*
 * Holds the jump, background, coin and flip audio sources behind a static Instance that survives
 * scene loads, and a later duplicate destroys its own object.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioSource JumpSound;
    public AudioSource Background;
    public AudioSource CoinSound;
    public AudioSource FlipSound;

    public static AudioManager Instance{ get; set; }


    private void Awake()
    {
        DontDestroyOnLoad(this);
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

    }
  
}
