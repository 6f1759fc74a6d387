/*
 * Rocks its object by derece degrees per frame, reversing after one second and then every two
 * seconds.
 */
using UnityEngine;

public class Donduryanlara : MonoBehaviour {
public float derece = 0.5f;
private bool cevir;
void Start () {
cevir=true;
Invoke("degis",1f);
}

void Update () {
	if(cevir){
	transform.Rotate(0,0,derece);
	}else{
	transform.Rotate(0,0,-derece);
	}
}
void degis(){
	cevir=!cevir;
	Invoke("degis",2f);
}
}
