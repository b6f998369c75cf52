/*
 * Applies the current level's layout from the static Levels tables to scene objects found by name,
 * and moves between levels. Start finds the objects and lays out level 0; hitGoal (called by
 * PlayerController) advances the level and resetPressed (called by the reset button) replays it,
 * and both reapply the layout. After a goal, the door jumps to scale 9 and Update eases it back
 * down.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public static int state;
	
	private int currentLevel;
	
	private GameObject maze;
	private GameObject player;
	private GameObject goal;
	
	private GameObject[] platformsArr;
	private GameObject[] obstaclesArr;
	private GameObject[] hingesArr;
	private GameObject[] hazardsArr;
	
	private bool shrinkGoal = true;
	
	// Use this for initialization
	void Start () {
		state = GameState.INIT;
		
		maze = GameObject.Find("MazeRoot");
		player = GameObject.Find("Player");
		goal = GameObject.Find("Door");
		
		platformsArr = new GameObject[7];
		platformsArr[0] = GameObject.Find("Platform_00");
		platformsArr[1] = GameObject.Find("Platform_01");
		platformsArr[2] = GameObject.Find("Platform_02");
		platformsArr[3] = GameObject.Find("Platform_03");
		platformsArr[4] = GameObject.Find("Platform_04");
		platformsArr[5] = GameObject.Find("Platform_05");
		platformsArr[6] = GameObject.Find("Platform_06");
		
		obstaclesArr = new GameObject[3];
		obstaclesArr[0] = GameObject.Find("Block_00");
		obstaclesArr[1] = GameObject.Find("Block_01");
		obstaclesArr[2] = GameObject.Find("Block_02");
		
		assignPositionsFromLevels(currentLevel);
	}
	
	private void assignPositionsFromLevels(int lev){
		// This goes through the rotationsRemaining setter, so the rotation counter text updates as
		// well.
		maze.GetComponent<MazeRotationController>().rotationsRemaining = Levels.rotationsArr[lev];
		player.transform.position = Levels.playerPosArr[lev];
		goal.transform.position = Levels.goalPosArr[lev];
		platformsArr[0].transform.position = Levels.plat1PosArr[lev];
		platformsArr[0].transform.rotation = Levels.plat1RotArr[lev];
		platformsArr[0].transform.localScale = Levels.plat1SclArr[lev];
	}
	
	// Update is called once per frame
	void Update () {
		if(shrinkGoal){
			// The lerp factor is 1.65*deltaTime, about 0.0275 at 60 fps, so from x=9 the first
			// frame gives 9+(1.25-9)*0.0275, about 8.79.
			goal.transform.localScale =  Vector3.Lerp(goal.transform.localScale, new Vector3(1.25f, 2.2f, 1.8f), 1.65f*Time.deltaTime);
			if(goal.transform.localScale.x<1.3){
				shrinkGoal = false;
			}
		}
		
	}
	
	public void resetPressed(){
		assignPositionsFromLevels(currentLevel);
	}
	
	public void hitGoal(){
		currentLevel++;
		// Wraps after the last level: with four entries, level 3 becomes 4, which exceeds 3, so
		// play returns to level 0.
		if(currentLevel>Levels.rotationsArr.Length-1){
			currentLevel = 0;
		}
		assignPositionsFromLevels(currentLevel);
		
		showFlair();
	}
	
	
	private void showFlair(){
		print ("hit goal");
		goal.transform.localScale = new Vector3(9, 9, 9);
		shrinkGoal = true;
	}
}
