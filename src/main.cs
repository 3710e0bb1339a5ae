/*
 * Home menu whose three buttons each load a scene: instruction, Setting or About. The global
 * volume is restored on start.
 */
using UnityEngine;

public class main : MonoBehaviour {
	
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;

	// Use this for initialization
	void Start () {
		// If Volume was never saved, GetFloat returns 0 and the listener starts silent.
		AudioListener.volume = PlayerPrefs.GetFloat("Volume");
		UIEventListener.Get(button1).onClick = ButtonClick1;
		UIEventListener.Get(button2).onClick = ButtonClick2;
		UIEventListener.Get(button3).onClick = ButtonClick3;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ButtonClick1(GameObject button)
	{
		Debug.Log("Play clicked");
		Application.LoadLevel("instruction");
	}
	
	public void ButtonClick2(GameObject button)
	{
		Debug.Log("Setting clicked");
		Application.LoadLevel("Setting");
	}
	
	public void ButtonClick3(GameObject button)
	{
		Debug.Log("About clicked");
		Application.LoadLevel("About");
	}
}
