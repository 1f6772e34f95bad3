using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Windows;

public class level_selection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnMouseDown(string levelname){
		print ("sOMETHING GOING ON ");
		PlayerPrefs.SetString ("leveltoloadz", levelname);
		Application.LoadLevel (PlayerPrefs.GetString ("leveltoloadz"));
	}
		

}
