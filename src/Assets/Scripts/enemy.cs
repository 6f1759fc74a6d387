using UnityEngine;

public class enemy : MonoBehaviour 
{
public Animator stickmanAnimator;
public GameObject platform;
	public GameObject Fakeplatform;
	public GameObject canon;
	public GameObject fakeCanon;
	public GameObject ayak;
	public GameObject fakeayak;
	public GameObject yay;
	public GameObject yaydie;
	public GameObject okdie;
	public GameObject kask;
	public bool canli;
	public bool okcu;
	public AudioSource ses1;
	public AudioSource ses2;
	public AudioClip[] adamses;
	public AudioClip[] kirilmases;
	public int posne;
	public bool DusmanKask;

void Start () 
{
// Objects tagged Player skip movement and helmet setup, but every object is still marked alive
// below.
if(gameObject.tag!="Player"){
	if(PlayerPrefs.GetInt("Hareket")==1){
	gameObject.AddComponent<move>();
	}
	if(PlayerPrefs.GetInt("Levelmi")==0 && PlayerPrefs.GetInt("iskele")==0){
	if(PlayerPrefs.GetInt("Kaskli")==1){
	DusmanKask=true;
	}else{
	DusmanKask=false;
	}
	if(DusmanKask){
	kask.SetActive(true);
	}else{
	kask.SetActive(false);
	}
	}
}

canli=true;
if(okcu){
yay.SetActive(true);
yaydie.SetActive(false);
}
}

public void Die()
{   
if(canli){
canli=false;

if(GetComponent<Donduryanlara>()){
Destroy(GetComponent<Donduryanlara>());
}
platform.SetActive(false);
	Fakeplatform.SetActive(true);
	ayak.SetActive(false);
	fakeayak.SetActive(true);
	if(stickmanAnimator != null){
	stickmanAnimator.enabled=false;
	}
		oyunkontrol.instance.hangiPos=posne;
		 oyunkontrol.instance.vurulansayi++;
		 oyunkontrol.instance.sayiKontrol();
		 // GorevTanimi 1 selects the parachutist handler instead of preparing the next enemy.
		 if(PlayerPrefs.GetInt("GorevTanimi")!=1){
		 oyunkontrol.instance.enemyHazirla();
		 }else{
		 oyunkontrol.instance.parasutcuGeberdi();
		 }


		// playermi on CannonController decides what follows: an enemy is destroyed 5 seconds
		// later, and the player goes through ply.playerDie.
		if(GetComponent<CannonController>().playermi==false){
		Destroy(gameObject,5);
	}else{
		//player
		GetComponent<ply>().playerDie();
	
	}
	ses1.PlayOneShot(adamses[Random.Range(0,adamses.Length)]);
		if(okcu){
		yay.SetActive(false);
		// Unparenting the broken bow and arrow keeps them in the scene when this object is
		// destroyed 5 seconds later.
		yaydie.transform.parent=null;
		okdie.transform.parent=null;
		yaydie.SetActive(true);
		}else{

	canon.SetActive(false);
	fakeCanon.SetActive(true);
	}
}

// This step sits outside the canli guard, so every call to Die removes a move component.
if(GetComponent<move>()){
	Destroy(GetComponent<move>());
	}
}
	/// <summary>
	/// Shows the same broken parts as Die, without changing canli, counting a hit or playing a
	/// sound.
	/// </summary>
	public void playerParcalanma(){
	platform.SetActive(false);
	Fakeplatform.SetActive(true);
	canon.SetActive(false);
	fakeCanon.SetActive(true);
	ayak.SetActive(false);
	fakeayak.SetActive(true);
	
	}
}
