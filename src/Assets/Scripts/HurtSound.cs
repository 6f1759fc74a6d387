/*
 * Plays a random hurt clip on the parent's AudioSource, adding one if the parent has none, when
 * this object hits an object tagged Obstacle hard enough.
 */
using UnityEngine;

public class HurtSound : MonoBehaviour 
{
	public AudioClip[] hurtSounds;
	private AudioSource audioSource;
	public float hitVelocityForHurtSound = 100;
	
	void Start () 
	{
		if (!transform.parent.gameObject.GetComponent<AudioSource>())
		{
			audioSource = transform.parent.gameObject.AddComponent<AudioSource>();
		}else{
			audioSource = transform.parent.gameObject.GetComponent<AudioSource>();
		}
	}
   void OnCollisionEnter2D(Collision2D col)
   {
   		if (col.gameObject.tag == "Obstacle"){
	       
	       	// The threshold is compared with the squared relative speed, so the default 100 means
	       	// a speed of 10 units per second.
	       	if (col.relativeVelocity.sqrMagnitude > hitVelocityForHurtSound)
	       	{
	       		PlaySound();
	       	}
       }
   }
   
   
	public void PlaySound () 
	{
		   // A clip that is already playing is left to finish, so rapid hits do not restart it.
		   if(!audioSource.isPlaying) 
		   { 
			   audioSource.clip = hurtSounds[Random.Range(0, hurtSounds.Length)];
			   audioSource.Play();
		   }
	 }   

}
