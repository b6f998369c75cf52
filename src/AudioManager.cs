using UnityEngine;

public class AudioManager : MonoBehaviour {
	
	public AudioClip powerDown;
	public AudioClip voc_rt;
	// Use this for initialization
	void Start () {
	
		// Plays powerDown once at scene start through the attached AudioSource; voc_rt is never
		// assigned to it here.
		audio.clip = powerDown;
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
