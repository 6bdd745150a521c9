using UnityEngine;

// Sits on the "OtherController" object beside OtherScripts, which hands the game over to it.
public class GameManager : MonoBehaviour {

	public GameObject gameOverPanel;

	public void GameOver ()
	{
		gameOverPanel.SetActive(true);
		Time.timeScale = 0;
	}
}
