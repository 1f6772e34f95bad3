/*
 * Handles the in-level exit prompt: back opens it, no closes it, and yes shows a Heyzap rewarded
 * ad if one is loaded, returns to Main Menu and updates "notsave" for the rate-us panel there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;

public class backtomain : MonoBehaviour {
    private static string outputMessage = string.Empty;
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }
    float deltaTime = 0.0f;
    public GameObject exitGUI;
    public GameObject pausemenu;
    int aa;
	// Use this for initialization
	void Start () {
        HZIncentivizedAd.Fetch();
	}
	
	// Update is called once per frame
	void Update () {

        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }
    public void no()
    {
        exitGUI.SetActive(false);
    }
    public void yes()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }
        Application.LoadLevel("Main Menu");
        // Players who rated (5, or already 3) get 3, which keeps the panel hidden; all others get
        // 2, so the panel shows on return.
        if (PlayerPrefs.GetInt("notsave") == 5 || PlayerPrefs.GetInt("notsave") == 3)
        {
            PlayerPrefs.SetInt("notsave", 3);
        }
        else
        {
            PlayerPrefs.SetInt("notsave", 2);
        }
    }
    public void back()
    {
        exitGUI.SetActive(true);
    }
}
