/*
 * Runs a number-recall round: a random number shows in a panel that hides after two seconds, and
 * Update reacts to the static flags ans and attempt, which are set outside this class. A correct
 * answer adds 10 points and draws the next number; a wrong one costs a life and briefly shows the
 * panel again. At zero lives the score is saved and the game-over scene loads.
 */
using UnityEngine;
using System.Collections;

public class testGame2 : MonoBehaviour {
	public GameObject correct;
	public GameObject wrong;
		
	public GameObject live1;
	public GameObject live2;
	public GameObject live3;

	public UILabel question ;
	public UILabel scoreLabel;

	public GameObject panel;	

	private static float duration = 2.0f;	
	private string answer = string.Empty;

	/// <summary>
	/// Time at which the panel hides; Start and nextQuestion set it to now plus duration.
	/// </summary>
	private static float startTime;

	public static double number;
	public static bool ans;
	public static bool attempt;
	public static bool disp = true;
	public static int lives;
	public int gameCounter;
	public double score;
	public double highScore;

	public AudioClip correctSound;
	public AudioClip wrongSound;


	// Use this for initialization
	void Start () {
		disp = true;
		lives = 3;
		gameCounter = 1;
		score = 0;
		number = 0;
		AudioListener.volume = PlayerPrefs.GetFloat ("Volume");
		highScore = PlayerPrefs.GetInt ("HighScore");
		startTime = Time.time + duration;
		questionGenerate ();
	}

	// Update is called once per frame
	void Update () {
		// disp makes this hide happen once per question.
		if (startTime <= Time.time && panel.active && disp) {
			NGUITools.SetActive(panel, false);
			disp= false;
		}

		if (ans == true) {
			audio.PlayOneShot (correctSound);
			StartCoroutine(Correct ());
			score+=10;
			scoreLabel.text = string.Empty + score;
			gameCounter++;
			Debug.Log ("next");
			nextQuestion ();
			disp = true;
			ans = false;
		}
		if (!ans && attempt) {
			audio.PlayOneShot (wrongSound);
			StartCoroutine(Wrong ());
			lives--;
			// Lives count down 3→2→1→0, hiding live3, live2, then live1.
			if(lives == 2)
			{
				live3.SetActive(false);
			}
			else if(lives == 1)
			{
				live2.SetActive(false);
			}
			else if(lives == 0)
			{
				live1.SetActive(false);
				if(highScore < score)
				{
					PlayerPrefs.SetInt("HighScore",(int)score);
					PlayerPrefs.Save();
				}
				PlayerPrefs.SetInt("Score",(int)score);
				// The scene loads after one second, the same length as Wrong's display.
				Invoke("gameOvered",1.0f);
			}
			attempt = false;
		}
	}

	public void gameOvered()
	{
		Application.LoadLevel ("gameOver");
	}

	public void nextQuestion ()
	{
		startTime = Time.time + duration;
		NGUITools.SetActive(panel, true);
		questionGenerate ();
	}

	void questionGenerate(){
		// gameCounter starts at 1 and grows with each correct answer, so each ten questions add a
		// digit: gameCounter 15 gives five digits.
		if (gameCounter < 10) {
			number = Random.Range(1000,9999);
		} else if (gameCounter < 20) {
			number = Random.Range(10000,99999);
		} else if (gameCounter < 30) {
			number = Random.Range(100000,999999);
		} else if (gameCounter < 40) {
			number = Random.Range(1000000,9999999);
		} else {
			number = Random.Range(10000000,99999999);
		}

		question.text = string.Empty + number;
	}

	void destroyQuestion(){
		Destroy(question);
	}

	IEnumerator Correct (){
		correct.SetActive (true);
		yield return new WaitForSeconds (0.2f);
		correct.SetActive (false);
	}
	
	IEnumerator Wrong (){
		wrong.SetActive (true);
		// The panel shows the number again for one second.
		NGUITools.SetActive (panel, true);
		yield return new WaitForSeconds (1.0f);
		NGUITools.SetActive (panel, false);
		wrong.SetActive (false);
	}
}
