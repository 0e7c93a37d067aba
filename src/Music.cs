/*
 * The static Play and Stop methods reach the component that Start stored, assign backgroundScore1
 * to its audio source, and start or stop playback. Neither works before Start has run.
 */
using UnityEngine;
public class Music : MonoBehaviour {
     
    public AudioClip backgroundScore1;
    public static Music instance;
    
 
    // Use this for initialization
	void Start () {
	  instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FindClip1() {
		audio.clip=backgroundScore1;
	}
    void PlayMusic() {
		instance.audio.Play();
    }
	
	void StopMusic() {
		instance.audio.Stop();
	}
 
    public static void Play(){
		instance.FindClip1();
		instance.PlayMusic ();
    }
 
    public static void Stop() {
      instance.StopMusic ();
    }
    
}
