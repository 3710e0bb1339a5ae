using UnityEngine;

public class backHome : MonoBehaviour {
	
	public GameObject button1;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(button1).onClick = ButtonClick1;
		// Reapply the saved volume; 0 if it was never saved.
		AudioListener.volume = PlayerPrefs.GetFloat("Volume");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ButtonClick1(GameObject button)
	{
		Debug.Log("Home clicked");
		// Every screen using this returns to the main menu.
		Application.LoadLevel("Home");
	}
}
