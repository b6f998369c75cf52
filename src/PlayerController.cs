/*
 * Moves the player in the x/y plane with a CharacterController, frozen while the maze is rotating,
 * and reports trigger contacts to GameManager as goal hits.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
public GameObject mazeRoot;
private float speed = 18f;
private bool jumping = true;
private float vSpeed;
private float jumpSpeed = 0.5f;
private float gravity = 1.5f;



private CharacterController cc;
private float xMovement;

public AudioClip[] playerSounds;

	// Use this for initialization
	void Start () {
		cc = GetComponent<CharacterController>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(!MazeRotationController.rotating){
			xMovement = Input.GetAxis("Horizontal") * speed * Time.deltaTime;
			
			if(cc.isGrounded){
				vSpeed = 0f;
				jumping = false;
				if(Input.GetButton("Jump")){
					vSpeed = jumpSpeed;
					jumping = true;
					AudioSource.PlayClipAtPoint(playerSounds[0], transform.position, 100 );
				}
				
				// Landing re-enables the rotations that MazeRotationController switched off after
				// a turn.
				mazeRoot.GetComponent<MazeRotationController>().allowRotation();
			}
			else{
				// vSpeed is a per-frame displacement: a jump sets it to 0.5 and each frame removes
				// 1.5*deltaTime, so at 60 fps the rise lasts 20 frames.
				vSpeed-= gravity*Time.deltaTime;
				
			}
			
			
			cc.Move(new Vector3(xMovement, vSpeed, 0));
		}
		transform.eulerAngles = new Vector3(-mazeRoot.transform.eulerAngles.x, 0, 0);
		
	}
	
	
	void OnControllerColliderHit (ControllerColliderHit hit){
		
	}
	
	void OnTriggerEnter (Collider other) {
		// Any trigger counts as reaching the goal; playerSounds needs at least two clips.
		AudioSource.PlayClipAtPoint(playerSounds[1], transform.position, 100 );
		GameObject.Find("GameManagerObject").GetComponent<GameManager>().hitGoal();
    }
	
}
