/*
 * Walks the giant toward oyunkontrol's devcollider while alive. The first Top-tagged hit kills it,
 * updates the count and removes it after 5 seconds, and touching devcollider while alive fails the
 * level.
 */
using UnityEngine;

public class devkontrol : MonoBehaviour {
public bool canli;
public float speed = 1;
void Start () {
canli=true;
}

void Update () {
	if(canli){
	transform.position = Vector3.MoveTowards(transform.position, oyunkontrol.instance.devcollider.transform.position, speed*Time.deltaTime);
	}
}

void OnCollisionEnter2D(Collision2D coll){
	if(canli && coll.gameObject.tag =="Top"){
	canli=false;
	oyunkontrol.instance.vurulansayi++;
		 oyunkontrol.instance.sayiKontrol();
		 oyunkontrol.instance.devOldu();
	GetComponentInChildren<Animator>().enabled=false;
	Destroy(gameObject,5);
	}else if(canli && coll.gameObject==oyunkontrol.instance.devcollider){
	oyunkontrol.instance.fail1();
	}
}
}
