/*
 * Shows the win panel and freezes game time through a zero-delay Invoke.
 */
using UnityEngine;

public class Uwin : MonoBehaviour {
    public GameObject YouWin;

    public void nextlevel()
    {
        Invoke("wt", 0f);
    }
    public void wt()
    {
        YouWin.SetActive(true);
        Time.timeScale = 0f;
    }
}
