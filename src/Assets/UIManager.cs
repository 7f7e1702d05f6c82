/*
 * Holds a score changed in steps of ten and shows it in the first child's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {
	private Text scoreText;
	private int Score;


	void Start () {
		scoreText = gameObject.transform.GetChild(0).GetComponent<Text>(); 
		// Font size scales with screen width: 800 pixels gives size 20.
		scoreText.fontSize = Screen.width/40;
		scoreText.text = "Score:" + Score;
	}
	
	public void addScore()
	{
		Score = Score + 10;
		scoreText.text = "Score:" + Score;
	}
	
	public void subtractScore()
	{
		Score = Score - 10;
		scoreText.text = "Score:" + Score;
	}

}
