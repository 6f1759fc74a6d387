/*
 * Moves a bird each frame by gonder along local x and speed along local y, reverses the vertical
 * direction every derece seconds, and removes it after 30 seconds. The first hit from an object
 * tagged Top kills it. The hit is counted with oyunkontrol, the body becomes dynamic so it falls,
 * the animation stops, and the bird is destroyed 5 seconds later.
 */
using UnityEngine;

public class kus : MonoBehaviour {
public bool canli;
public float speed;
public float derece;
public float gonder;
private bool cevir;
void Start () {
canli=true;
cevir=true;
Invoke("degis",derece);
Destroy(gameObject,30);	
}

void Update () {

	if(canli){
	if(cevir){
	transform.Translate(gonder,speed,0);
	}else{
	transform.Translate(gonder,-speed,0);
	}
}
}
void degis(){
	if(cevir){
	cevir=false;
	}else{
	cevir=true;
	}
	
	// degis reschedules itself, so the flip repeats until the bird is destroyed.
	Invoke("degis",derece);
}

void OnCollisionEnter2D(Collision2D coll){
	// Clearing canli makes the kill count once and stops the flight in Update.
	if(canli && coll.gameObject.tag =="Top"){
	canli=false;
	oyunkontrol.instance.vurulansayi++;
		 oyunkontrol.instance.sayiKontrol();
		 oyunkontrol.instance.kusOldu();
GetComponent<Rigidbody2D>().bodyType=RigidbodyType2D.Dynamic;
	GetComponentInChildren<Animator>().enabled=false;
	Destroy(gameObject,5);
	}
	
}

}
