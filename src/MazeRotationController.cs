/*
 * Turns the maze in 90-degree steps about z on Fire1/Fire2 and counts down a per-level rotation
 * budget shown in a GUI text. Update moves a target index through anglesArr and Slerps toward that
 * angle. The static rotating flag freezes PlayerController while a turn settles, and the static
 * rotationAllowed flag blocks new turns until the player lands and calls allowRotation.
 */
using UnityEngine;

public class MazeRotationController : MonoBehaviour {



	public static bool rotating = false;
	public GameObject rotGUI ;
	public GameObject player;
	
	private int destinationAngle = 0;
	public static bool rotationAllowed = true;
	private int _rotationsRemaining = 60;
	private float speed = 6f;
	private float timer;
	private float delay = 0.6f;
	public static float[] anglesArr;
	private bool movePlayerAllowed = true;
	// Use this for initialization
	void Start () {
	
		anglesArr = new float[4]; 
		anglesArr[0] = 0f;
		anglesArr[1] = 90f;
		anglesArr[2] =  180f;
		anglesArr[3] =  270f;
		
		
		rotGUI.guiText.text = "Rotations :"+_rotationsRemaining;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire1") && rotationAllowed && _rotationsRemaining>0){
			rotating = true;
			// Presses within 0.6 s of each other reset the timer and are charged as one rotation,
			// because the count only drops when the timer runs out.
			destinationAngle++;
			timer = delay;
			movePlayerTowardsCenter();
		}
		if(Input.GetButtonDown("Fire2") && rotationAllowed && _rotationsRemaining>0){
			rotating = true;
			destinationAngle--;
			timer = delay;	
			movePlayerTowardsCenter();
		}
		
		
		if(destinationAngle<0){
			destinationAngle = 3;
		}
		if(destinationAngle>3){
			destinationAngle = 0;
		}
		
		
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, anglesArr[destinationAngle]), speed *Time.deltaTime);
	
		
		timer -= Time.deltaTime;
		
		if(timer<0 && rotating){
			rotating = false;
			_rotationsRemaining--;
			
			rotGUI.guiText.text = "Rotations :"+_rotationsRemaining;
			movePlayerAllowed = true;
			if(timer>-0.5f){
				rotationAllowed = false;	
			}
		}
		
		
	
	}
	
	public int rotationsRemaining{
		get{
			return _rotationsRemaining;
		}
		set{
			_rotationsRemaining = value;
			rotGUI.guiText.text = "Rotations :"+_rotationsRemaining;
		}
	}
	
	public void allowRotation(){
		rotationAllowed = true;
	}
	
	private void movePlayerTowardsCenter(){
		if(movePlayerAllowed){
			Vector3 centerPos = new Vector3(0, 0,  player.transform.position.z);
			// Shifts the player at most 0.7 units toward x=0, y=0 at its own depth, once per turn
			// until that turn settles.
			player.transform.position = Vector3.MoveTowards(player.transform.position, centerPos, 0.7f);
		}
		movePlayerAllowed = false;
	}
	
	
}
