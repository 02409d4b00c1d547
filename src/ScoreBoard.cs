/*
 * Keeps a separate high score per game mode in PlayerPrefs. Awake shows the stored best for the
 * current GameMode; Update parses the Score text each frame and, once EndGame's flag is set, calls
 * SetHighScore every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreBoard : MonoBehaviour {
public int currentScore = 0;
public GameObject scoreText;
public GameObject highScoreText;
public GameObject kamera;
 public virtual void  Awake (){
scoreText = GameObject.Find("Score");
highScoreText = GameObject.Find("HScore");
kamera = GameObject.Find("Main Camera");
// GameMode 0.2, 0.3 and 0.4 select HighScoreF, HighScoreN and HighScoreS, each created as 0 if
// missing; other values leave the HScore text alone.
float mode = PlayerPrefs.GetFloat("GameMode");
if (mode == 0.2f)
{
	if (!PlayerPrefs.HasKey("HighScoreF"))
	{
		PlayerPrefs.SetInt("HighScoreF", 0);
	}
	(((TextMesh)(highScoreText.GetComponent(typeof(TextMesh))))).text = PlayerPrefs.GetInt("HighScoreF").ToString();
}
else if (mode == 0.3f)
{
	if (!PlayerPrefs.HasKey("HighScoreN"))
	{
		PlayerPrefs.SetInt("HighScoreN", 0);
	}
	(((TextMesh)(highScoreText.GetComponent(typeof(TextMesh))))).text = PlayerPrefs.GetInt("HighScoreN").ToString();
}
else if (mode == 0.4f)
{
	if (!PlayerPrefs.HasKey("HighScoreS"))
	{
		PlayerPrefs.SetInt("HighScoreS", 0);
	}
	(((TextMesh)(highScoreText.GetComponent(typeof(TextMesh))))).text = PlayerPrefs.GetInt("HighScoreS").ToString();
}
}
 public virtual void  Update (){
currentScore =  System.Convert.ToInt32((((TextMesh)(scoreText.GetComponent(typeof(TextMesh))))).text);
if ((((EndGame)(kamera.GetComponent(typeof(EndGame))))).endg)
	SetHighScore();
}
 public virtual void  SetHighScore (){
float mode = PlayerPrefs.GetFloat("GameMode");
if (mode == 0.2f)
{
	// Writes only a new best: stored 12 and score 15 stores 15, so later calls change nothing.
	if (currentScore > PlayerPrefs.GetInt("HighScoreF"))
		PlayerPrefs.SetInt("HighScoreF", currentScore);
}
else if (mode == 0.3f)
{
	if (currentScore > PlayerPrefs.GetInt("HighScoreN"))
		PlayerPrefs.SetInt("HighScoreN", currentScore);
}
else if (mode == 0.4f)
{
	if (currentScore > PlayerPrefs.GetInt("HighScoreS"))
		PlayerPrefs.SetInt("HighScoreS", currentScore);
}
}
 public virtual void  Main (){
}
}
