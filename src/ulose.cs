using UnityEngine;

public class ulose : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameObject LossWndow;

	public void wt()
	{
				LossWndow.SetActive(true);	
				// Freezes scaled time. Restart or resume must set it back to 1.
				Time.timeScale = 0f;	 		
	}
}
