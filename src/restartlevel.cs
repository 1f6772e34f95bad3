using UnityEngine;
using Heyzap;

public class restartlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AudioListener.pause=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown() {




		// The ad is shown only if one is ready. The reload below runs either way.
		if (HZIncentivizedAd.IsAvailable()) {
			HZIncentivizedAd.Show();
		}


		AudioListener.pause=false;
		// Time.timeScale persists across scene loads, and the loss screen sets it to 0.
		Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevelName);
	}


}
