using UnityEngine;
using UnityEngine.UI;
public class nextLevelScrpt : MonoBehaviour {
	public  GameObject scene1;
	public GameObject scene2;
	public GameObject uwinoff;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void  nextLvl()
	{
		scene2.SetActive(true);
		scene1.SetActive(false);
		uwinoff.SetActive (false);

	}



}
