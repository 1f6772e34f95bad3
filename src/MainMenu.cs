/*
 * Runs the main menu: starts the Chartboost and Heyzap ad services, shows a GDPR consent panel and
 * a rate-us panel according to PlayerPrefs keys, and handles menu buttons and the Escape exit
 * prompt. The rate-us panel follows "notsave", which FeedBack1 and cross set here and which
 * backtomain sets before it returns here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Heyzap;
using ChartboostSDK;

public class MainMenu : MonoBehaviour
{
    public GameObject ExitPanel;
    public GameObject paneloff;
    private bool isGdprConsentGiven;
    public GameObject rateuspanel;
    // Use this for initialization
    void Start()
    {
        CBExternal.cacheInterstitial(CBLocation.Default);
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZIncentivizedAd.Fetch();
        Time.timeScale = 1f;
        // Panelyes stores this marker, so once consent is accepted the panel stays hidden on later
        // launches; declining stores nothing, so the panel asks again.
        if (PlayerPrefs.GetString("panel1") == "panel2")
        {
            paneloff.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame: 2 shows the panel; 1, 3 and 5 hide it; any other value, such as the
        // default 0, leaves it unchanged.
        if (PlayerPrefs.GetInt("notsave") == 2)
        {
            rateuspanel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("notsave") == 1)
        {
            rateuspanel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("notsave") == 5)
        {
            rateuspanel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("notsave") == 3)
        {
            rateuspanel.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            ExitPanel.SetActive(true);
        }
    }
    public void Play()
    {

        SceneManager.LoadScene("level_selection");

    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
    }
    public void FeedBack()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trickyball_shuffle_shell_game");
    }
    public void FeedBack1()
    {
        PlayerPrefs.SetInt("save", 1);
        if (PlayerPrefs.GetInt("save") == 1)
        { 
            // 5 means the game was rated; backtomain later turns it into 3, which keeps the panel
            // hidden.
            PlayerPrefs.SetInt("notsave", 5);
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trickyball_shuffle_shell_game");
    }
    public void cross()
    {
        // 1 hides the panel only until the next level exit, where backtomain sets 2.
        PlayerPrefs.SetInt("notsave", 1);
        rateuspanel.SetActive(false);
    }
    public void Yes()
    {

        Application.Quit();


    }
    public void No()
    {
        ExitPanel.SetActive(false);


    }
    public void Panelyes()
    {
        paneloff.SetActive(false);
        PlayerPrefs.SetString("panel1", "panel2");
        isGdprConsentGiven = true;
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);
    }
    public void Panelno()
    {
        isGdprConsentGiven = false;
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);
        paneloff.SetActive(false);
    }
}
