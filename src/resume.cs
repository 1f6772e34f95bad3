/*
 * Click handler that restores normal time scale and audio, then hides the pause menu.
 */
using UnityEngine;
using Heyzap;

public class resume : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public GameObject pausemenu;

	public void OnMouseDown()
    {
		Time.timeScale = 1f;
		AudioListener.pause = false;
		pausemenu.SetActive (false);
    }
	
}
