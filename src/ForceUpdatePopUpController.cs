/*
 * Shows an update prompt whose title, body and button text are chosen by the device's system
 * language, using English for any language other than the five handled here. A caller passes the
 * force flag and the store address through SetData. The flag hides the close button when true, and
 * it is applied on each enable and again in Start. The store button opens the address, or closes
 * the prompt when the address is null or empty, and sends an analytics event in both cases.
 * Closing plays the animator's "out" trigger and deactivates the object half a second later, or at
 * once if there is no animator.
 */
using Priravex;
using Priravex.BSM;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ForceUpdatePopUpController : MonoBehaviour
{
	public GameObject closeButton;

    public TextMeshProUGUI title;
	public TextMeshProUGUI text;
	public TextMeshProUGUI buttonText;

    public string spanishTitle;
	public string spanishButtonText;
    public string spanishText;

    public string englishTitle;
    public string englishButtonText;
    public string englishText;

    public string frenchTitle;
    public string frenchButtonText;
    public string frenchText;

    public string germanTitle;
    public string germanButtonText;
    public string germanText;

    public string portugueseTitle;
    public string portugueseButtonText;
    public string portugueseText;

    public string italianTitle;
    public string italianButtonText;
    public string italianText;

    /// <summary>
    /// When true, the close button is hidden so the player cannot dismiss the prompt; when false,
    /// the button stays visible.
    /// </summary>
    protected bool forceUpload;
	protected string storeUrl;

	public Animator animator;

	void Start()
    {
        // Application.systemLanguage is the device language, so any value not matched below,
        // including Unknown, falls through to the English strings.
        SystemLanguage language = Application.systemLanguage;
        if (language.Equals(SystemLanguage.Spanish)) {
            title.text = spanishTitle;
            text.text = spanishText;
            buttonText.text = spanishButtonText;
        }
        else if (language.Equals(SystemLanguage.German)) {
            title.text = germanTitle;
            text.text = germanText;
            buttonText.text = germanButtonText;
        }
        else if (language.Equals(SystemLanguage.Portuguese)) {
            title.text = portugueseTitle;
            text.text = portugueseText;
            buttonText.text = portugueseButtonText;
        }
        else if (language.Equals(SystemLanguage.Italian)) {
            title.text = italianTitle;
            text.text = italianText;
            buttonText.text = italianButtonText;
        }
        else if (language.Equals(SystemLanguage.French)) {
            title.text = frenchTitle;
            text.text = frenchText;
            buttonText.text = frenchButtonText;
        }
        else {
            title.text = englishTitle;
            text.text = englishText;
            buttonText.text = englishButtonText;
        }

        // The analytics singleton may not exist, so the event is sent only when an instance is
        // present.
        if (Singleton<AnalyticsManagerImpl>.instance != null) {
            Singleton<AnalyticsManagerImpl>.instance.TrackUIInteraction("OpenForceUpdate", "Splash", "ForceUpdatePopUp", "Popup");
        }
        closeButton.SetActive(!forceUpload);
    }
	void OnEnable()
	{
		if (animator != null) {
			animator.enabled = true;
			animator.SetTrigger("in");
		}
		closeButton.SetActive(!forceUpload);
    }

	/// <summary>
	/// Only stores the values; the close button shows the flag on the next OnEnable or Start.
	/// </summary>
	public void SetData(bool forceUpload, string url)
	{
        this.forceUpload = forceUpload;
        this.storeUrl = url;
	}

    public void OpenShop()
    {
        if (!string.IsNullOrEmpty(storeUrl))
        {
            Application.OpenURL(storeUrl);
        }
        else
        {
            Close();
        }

        if (Singleton<AnalyticsManagerImpl>.instance != null)
        {
            Singleton<AnalyticsManagerImpl>.instance.TrackUIInteraction("OpenStoreForceUpdate", "Splash", "ForceUpdateButton", "Button");
        }
    }

    public void Close()
    {
        if (animator != null){
			animator.enabled = true;
			animator.SetTrigger("out");
            // Invoke finds the method by its name string, so renaming disable would stop the
            // delayed deactivation; the 0.5 second delay gives the out animation time to play.
            Invoke("disable", 0.5f);
		}
		else {
            disable();
		}
    }

    protected void disable()
    {
        gameObject.SetActive(false);
    }
}
