/*
 * Loads the level named in the inspector, first showing a Heyzap rewarded ad if one is loaded and
 * saving the name under "savedlevel".
 */
using UnityEngine;
using Heyzap;

public class NextLevel : MonoBehaviour
{
    public string levelname;
    // Use this for initialization
    void Start()
    {
        HZIncentivizedAd.Fetch();
    }


    public void nextlevel()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }
        PlayerPrefs.SetString("savedlevel", levelname);
        Application.LoadLevel(levelname);
        Time.timeScale = 1;
    }
}
