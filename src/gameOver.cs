/*
 * Shows the last and best scores from PlayerPrefs and reloads the gamePlay scene when its button
 * is clicked.
 */
using UnityEngine;

public class gameOver : MonoBehaviour {
	
	public GameObject button1;
	public UILabel highScoreLabel;
	public UILabel scoreLabel;
	public double score;
	public double highScore;

	// Use this for initialization
	void Start () {
		AudioListener.volume = PlayerPrefs.GetFloat("Volume");
		// The scores are read as integers, and a key that was never saved reads as 0.
		score = PlayerPrefs.GetInt ("Score");
		highScore = PlayerPrefs.GetInt ("HighScore");
		UIEventListener.Get(button1).onClick = ButtonClick1;
		scoreLabel.text = "" + score;
		highScoreLabel.text = "" + highScore;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ButtonClick1(GameObject button)
	{
		Debug.Log("Again clicked");
		Application.LoadLevel("gamePlay");
	}
}
