using UnityEngine;

public class ResetBut : MonoBehaviour {

	
	/// <summary>
	/// Press enlarges the button a little; release restores normal scale and resets the level.
	/// </summary>
	private Vector3 large = new Vector3(0.01f, 0.01f, 1);
	private Vector3 normal = new Vector3(0, 0, 1);
	
	void OnMouseDown(){
		transform.localScale = large;
	}
	
	void OnMouseUp(){
	
		transform.localScale = normal;
		GameObject.Find("GameManagerObject").GetComponent<GameManager>().resetPressed();
	}
}
