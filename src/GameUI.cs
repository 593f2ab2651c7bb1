using UnityEngine;

public class GameUI : MonoBehaviour {
	public static GameUI instance;
	public GameObject tipbox;//游戏结束提示框，由场景设置

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Ends the game by showing the game-over box.
	/// </summary>
	public void gameover()
	{
		tipbox.SetActive(true);
	}
}
