/*
 * Integer phase codes; GameManager.Start assigns INIT to GameManager.state.
 */
using UnityEngine;

public class GameState : MonoBehaviour {

	public static int INIT = 0;
	public static int TRANSITION = 1;
	public static int GAMEPLAY = 2;
	public static int DEATH = 3;
	public static int GOAL = 4;
	public static int END = 5;
}
