/*
 * Drives the game through Load and Handle the way typed lines would, then checks the text from
 * Show and the values PlayerPrefs keeps. Every test shares static state: GameObject.all,
 * Time.time, the scheduled list and the PlayerPrefs file. The assembly attribute in ScriptTests
 * runs the tests one at a time so they don't disturb each other.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PlayerTests
{
	static void Type(double number)
	{
		// Spaces the digits so each one clicks its key, for example 1234 becomes "1 2 3 4".
		Player.Handle(string.Join(" ", number.ToString().ToCharArray()));
	}

	static void Answer(double number)
	{
		Type(number);
		// One game second lets any coroutine steps or invokes due in that span run before the next
		// input.
		Player.Handle("wait 1");
	}

	[Fact]
	public void MenuOpensEachScreen()
	{
		Player.Load("Home");
		// Each pair is a word to click and the level expected to be shown afterwards.
		foreach (var (click, level) in new[] { ("About", "About"), ("Home", "Home"), ("Setting", "Setting"), ("Home", "Home"), ("Play", "instruction"), ("Play", "gamePlay") })
		{
			Player.Handle(click);
			Assert.StartsWith("[" + level + "]", Player.Show());
		}
	}

	[Fact]
	public void SettingsApplyAndSaveTheVolume()
	{
		// The values are saved before the level loads, so the test can expect the sliders to show
		// them.
		PlayerPrefs.SetFloat("Volume", 0.25f);
		PlayerPrefs.SetFloat("Music", 0.5f);
		Player.Load("Setting");
		Assert.Contains("Volume:0.25 Music:0.5", Player.Show());
		Player.Handle("slide Volume 0.75");
		Assert.Equal(0.75f, AudioListener.volume);
		Player.Handle("Home");
		Assert.StartsWith("[Home]", Player.Show());
		// The file holds one "key<TAB>value" line per saved preference.
		Assert.Contains("Volume\t0.75", File.ReadAllLines("PlayerPrefs.txt"));
		Assert.Contains("Music\t0.5", File.ReadAllLines("PlayerPrefs.txt"));
		Assert.Equal(0.75f, AudioListener.volume);
	}

	[Fact]
	public void ARoundScoresRightAndCostsALifeWhenWrong()
	{
		Player.Load("gamePlay");
		Assert.Contains("question:" + testGame2.number, Player.Show());
		// The test expects the question to be hidden two seconds into the round.
		Player.Handle("wait 2");
		Assert.DoesNotContain("question:", Player.Show());
		Type(testGame2.number);
		Assert.Contains("score:10 question:" + testGame2.number, Player.Show());
		Player.Handle("wait 1");
		Type(testGame2.number + 1);
		Assert.Contains("game live1 live2 wrong score:10 question:", Player.Show());
		Assert.DoesNotContain("live3", Player.Show());
	}

	/// <summary>
	/// A high score of 0 is replaced by the score of 10, while 100 is kept.
	/// </summary>
	[Theory]
	[InlineData(0, 10)]
	[InlineData(100, 100)]
	public void GameOverShowsScoreAndHighScore(int highScore, int saved)
	{
		PlayerPrefs.SetInt("HighScore", highScore);
		Player.Load("gamePlay");
		Answer(testGame2.number);
		for (int i = 0; i < 3; i++) Answer(testGame2.number + 1);
		Assert.Equal(saved, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(10, PlayerPrefs.GetInt("Score"));
		Assert.Equal("[gameOver] gameOver score:10 highScore:" + saved + " Again", Player.Show());
		Player.Handle("Again");
		Assert.StartsWith("[gamePlay]", Player.Show());
	}

	[Fact]
	public void KeypadEditsAndCalculates()
	{
		StringWriter output = new StringWriter();
		// Handle prints "! " for any exception, so capturing the console shows whether a key
		// failed.
		System.Console.SetOut(output);
		Player.Load("gamePlay");
		foreach (var (keys, entry) in new[] { ("1 2 B", "1"), ("B", "0"), ("1 CE", ""), ("8 / 2 =", "4"), ("8 - 2 =", "6"), ("3 * 4 =", "12"), ("1 + 2 =", "3"), ("+ =", "3"), ("CE 5 =", "5"), ("8 / 0 =", "0") })
		{
			Player.Handle(keys);
			// The trailing " 1 " ties the match to the entry label, which is shown just before the
			// "1" key.
			Assert.Contains(" entry:" + entry + " 1 ", Player.Show());
		}
		Assert.DoesNotContain("!", output.ToString());
	}

	[Fact]
	public void NumbersHaveFiveDigitsFromRoundTen()
	{
		Player.Load("gamePlay");
		for (int round = 1; round < 10; round++)
		{
			Assert.Equal(4, testGame2.number.ToString().Length);
			Answer(testGame2.number);
		}
		Assert.Equal(5, testGame2.number.ToString().Length);
	}
}
