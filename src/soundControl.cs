/*
 * Settings screen where one slider drives the global volume live and a second holds a music value.
 * Both are written to PlayerPrefs and flushed only when the button returns to Home.
 */
using UnityEngine;

public class soundControl : MonoBehaviour {

	public UISlider _slider;
	public UISlider _slider2;
	public GameObject button1;

	// Use this for initialization
	void Start () {
		AudioListener.volume = PlayerPrefs.GetFloat("Volume");
		UIEventListener.Get(button1).onClick = ButtonClick1;
		_slider2.sliderValue = PlayerPrefs.GetFloat("Music");
		_slider.sliderValue = AudioListener.volume;
		// Only the first slider is wired to a handler. The second slider's value is read back just
		// when saving.
		_slider.onValueChange += OnValueChange;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnValueChange(float val)
	{
		AudioListener.volume = val;
	}

	public void ButtonClick1(GameObject button)
	{
		Debug.Log("Home clicked");
		PlayerPrefs.SetFloat ("Volume", AudioListener.volume);
		PlayerPrefs.SetFloat ("Music", _slider2.sliderValue);
		// The values are saved before the scene loads, so the next scene's Start reads the new
		// volume.
		PlayerPrefs.Save ();
		Debug.Log (PlayerPrefs.GetFloat ("Volume"));
		Application.LoadLevel("Home");
	}
}
