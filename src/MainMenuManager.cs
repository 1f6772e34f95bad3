using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuManager : MonoBehaviour {

    int offPanel;

    public GameObject ExitMenu;
    public GameObject panelof;
    bool isGdprConsentGiven;


    // Use this for initialization
    void Start ()
    {
        Time.timeScale = 1;
        // Writes back the value it just read. An unset key reads as 0, which leaves panelof
        // visible.
        offPanel = PlayerPrefs.GetInt("OffPanel");
        PlayerPrefs.SetInt("OffPanel", offPanel);
        Debug.Log(offPanel);
        Application.targetFrameRate = 60;
    
    }
	
	// Update is called once per frame
	void Update ()
    {
        // offPanel is only read in Start, so a change to OffPanel during this scene doesn't
        // hide the panel.
        if(offPanel == 1)
        {
            panelof.SetActive(false);
        }
        // GetKey is true on every frame the key is held.
        if (Input.GetKey(KeyCode.Escape))
        {
            ExitMenu.SetActive(true);
        }
    }
    public void PlayGame()
    {
        SceneManager.LoadScene("level_selection");
      
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Other%20Developer&hl=en");
    }
    public void Feedback()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.world_swimming_pool_race_championship");
    }
  
    public void YesExit()
    {
        Application.Quit();
    }
    public void NoExit()
    {
        ExitMenu.SetActive(false);
    }
}
