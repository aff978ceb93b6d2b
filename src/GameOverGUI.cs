using UnityEngine;

public class GameOverGUI : MonoBehaviour {

	public static bool quitPanel;
	public static bool levelComplete;
	public static bool gameOverCHeck;
}
