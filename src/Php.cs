using UnityEngine;
using System.Collections;

public class Php : MonoBehaviour
{ // The script uses the www class to connect to a database and grab some highscores
	// It formats it as a string and shows it on a label, like so:
	/*
		12345	Player
		11354	Player2
		10354	Player3
	*/

	private string secretKey = "mySecretKey"; // A secretKey that helps to verify sent scores.
	public string addScoreURL = "http://scores.example/unity_test/addscore.php?"; //be sure to add a ? to your url
	public string highscoreURL = "http://scores.example/unity_test/displayscores.php";
	
	void Start()
	{
		StartCoroutine (PostScores("fromUnity", 1001));
	}
	
	// remember to use StartCoroutine when calling this function!
	IEnumerator PostScores(string name, int score)
	{
		//This connects to a server side php script that will add the name and score to a MySQL DB.
		// Supply it with a string representing the players name and the players score.
		string hash = Security.Md5Sum(name + score + secretKey);

		// Only the name is URL-escaped; the score and hash are appended as they are.
		string post_url = addScoreURL + "name=" + WWW.EscapeURL(name) + "&score=" + score + "&hash=" + hash;

		// Post the URL to the site and create a download object to get the result.
		WWW hs_post = new WWW(post_url);
		yield return hs_post; // Wait until the download is done

		// GetScores runs even after a failed post, so the current list is still shown.
		if (hs_post.error != null)
		{
			print("There was an error posting the high score: " + hs_post.error);
		}

		StartCoroutine(GetScores());
	}
	
    // Get the scores from displayscores.php
	// remember to use StartCoroutine when calling this function!
	IEnumerator GetScores()
	{ 
		// This needs a GUIText on this object; the placeholder stays until the download returns.
		gameObject.guiText.text = "Loading Scores";
		WWW hs_get = new WWW(highscoreURL);
		yield return hs_get;
		
		if (hs_get.error != null)
		{
			// On error the label keeps showing "Loading Scores".
			print ("There was an error getting the high score: " + hs_get.error);
		}
		else
		{
			gameObject.guiText.text =  hs_get.text; // this is a GUIText that will display the scores in game.
			Debug.Log( hs_get.text );
		}
	}
}
