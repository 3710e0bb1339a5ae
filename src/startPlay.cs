using UnityEngine;

public class startPlay : MonoBehaviour {
	public GameObject button1;
	// Use this for initialization
	void Start () {
		// Replaces any click handler already assigned to button1 rather than adding to it.
		UIEventListener.Get (button1).onClick = ButtonClick1;
	}

	// Update is called once per frame
	void Update () {
	}

	public void ButtonClick1(GameObject button){
		Debug.Log ("Play clicked");
		Application.LoadLevel("gamePlay");
	}
}
