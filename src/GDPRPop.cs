/*
 * Shows the consent popup until the user answers, and either answer records consent and
 * initializes Advertisements before hiding the popup. If consent was set earlier, Awake
 * initializes at once and hides it.
 */
using UnityEngine;

public class GDPRPop : MonoBehaviour
{
    

    void Awake()
    {
        if (!Advertisements.Instance.UserConsentWasSet())
        {
            gameObject.SetActive(true);
        }
        else
        {
            Advertisements.Instance.Initialize();
            gameObject.SetActive(false);
        }
    }

   public void PressYes()
    {
        Advertisements.Instance.SetUserConsent(true);
        Advertisements.Instance.Initialize();
        gameObject.SetActive(false);
    }
    public void PressNo()
    {
        Advertisements.Instance.SetUserConsent(false);
        Advertisements.Instance.Initialize();
        gameObject.SetActive(false);
    }

}
