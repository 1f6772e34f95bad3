using UnityEngine;

public class MainMenuPlay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void StartGame()
    {
        // Loads the same scene as MainMenu.Play, using the older LoadLevel API.
        Application.LoadLevel("level_selection");
    }
}
