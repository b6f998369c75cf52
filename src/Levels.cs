/*
 * Holds per-level layout data as parallel static arrays indexed by level number, which
 * GameManager.assignPositionsFromLevels reads.
 */
using UnityEngine;

public class Levels : MonoBehaviour {
	
	/// <summary>
	/// Sets the rotation budget per level; its length of four also sets the level count GameManager
	/// wraps on, so every other array here needs at least as many entries.
	/// </summary>
	public static int[] rotationsArr = new int[]{0, 1, 1, 2};
	
	public static Vector3[] playerPosArr = new Vector3[]{new Vector3(-8.3f, -10f, 5.7f), new Vector3(-8.3f, -10f, 5.7f), new Vector3(-8.3f, -10f, 5.7f), new Vector3(-8.3f, -10f, 5.7f)};
	
	public static Vector3[] goalPosArr = new Vector3[]{new Vector3(10.1f, -11f, 5.5f), new Vector3(11.3f, 9.6f, 5.5f), new Vector3(10.1f, -11f, 5.5f), new Vector3(3, -11f, 5.5f)};
	
	/******************************************************
	 * 						PLATFORMS
	 ******************************************************/
	
	public static Vector3[] plat1PosArr = new Vector3[]{new Vector3(-20.5f, -7.2f, 5f), new Vector3(-20.5f, -7.2f, 5f), new Vector3(0f, -7.2f, 5f), new Vector3(0f, -7.2f, 5f)};
	/// <summary>
	/// Each (0,0,0.7,0.7) is close to a 90-degree turn about z.
	/// </summary>
	public static Quaternion[] plat1RotArr = new Quaternion[]{new Quaternion(0f, 0f, 0.7f, 0.7f), new Quaternion(0f, 0f, 0.7f, 0.7f), new Quaternion(0f, 0f, 0.7f, 0.7f), new Quaternion(0f, 0f, 0.7f, 0.7f)};
	public static Vector3[] plat1SclArr = new Vector3[]{new Vector3(10f, 0.4f, 3f), new Vector3(10f, 0.4f, 3f), new Vector3(10f, 0.4f, 3f), new Vector3(10f, 0.4f, 3f),};



}
