/*
 * Bobs its object along its own y axis by speed per frame, reversing every second.
 */
using UnityEngine;

public class move : MonoBehaviour {
public float speed = 0.02f;
private bool cevir;
void Start () {
cevir=true;
Invoke("degis",1f);
}

void Update () {
	if(cevir){
	transform.Translate(0,speed,0);
	}else{
	transform.Translate(0,-speed,0);
	}
}
void degis(){
	cevir=!cevir;
	Invoke("degis",1f);
}
}
