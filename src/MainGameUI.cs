/*
 * Shows the saved best score once at start, and a missing BestPain key displays 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainGameUI : MonoBehaviour {

	public Text bestScoreText;
	public int bestScore;

	void Start () {
        bestScore = PlayerPrefs.GetInt("BestPain");
        bestScoreText.text = "Best Score: " + bestScore.ToString();
	}
	void Update () {
		
	}
}
