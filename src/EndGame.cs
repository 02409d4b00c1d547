/*
 * Holds the game-over flag that other scripts raise and poll; once it is set, every frame pushes
 * the object named blok to z = -100.
 */
using UnityEngine;

[System.Serializable]
public class EndGame : MonoBehaviour {
public bool endg = false;
public GameObject blok;
public GameObject res;
public GameObject mainm;
 public virtual void  Start (){
}
 public virtual void  Update (){
if (endg)
{
	Vector3 blokpos = blok.transform.position;
	blokpos.z = -100;
	blok.transform.position = blokpos;
}
}
 public virtual void  Main (){
blok = GameObject.Find("blok");
res = GameObject.Find("Restart");
mainm = GameObject.Find("Main Menu");
}
}
