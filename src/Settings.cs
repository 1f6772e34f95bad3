/*
 * Opens and closes the settings panel and the ads-information panel, and opens the privacy policy
 * page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Settings : MonoBehaviour {

    public GameObject settingpanle;
    public GameObject HEyzappanel;
    
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void setting()
    {
        settingpanle.SetActive(true);
    }
    public void setting1()
    {
        settingpanle.SetActive(false); 
    }
    public void Adsinfo()
    {
        HEyzappanel.SetActive(true);
    }
    public void privcy()
    {
        Application.OpenURL("https://termsfeed.com/privacy-policy/YOUR_PRIVACY_POLICY_ID");
    }
    /// <summary>
    /// Both answers only hide the ads panel; no consent choice is stored or passed to the ad
    /// library here.
    /// </summary>
    public void yes()
    {
        HEyzappanel.SetActive(false);
    }
    public void no()
    {
        HEyzappanel.SetActive(false);
    }
}
