/*
 * Handles a tap on a spawned box: a box flagged with eksilt lowers RandomNumber's onArea by sayi,
 * and while the game runs the tap adds one to the Score text and destroys the box.
 */
using UnityEngine;

[System.Serializable]
public class TapSettings : MonoBehaviour {
public GameObject otherObject;
public GameObject scoreT;
public bool eksilt;
public int sayi = 1;
public int area = 0;
public int scr;
 public virtual void  Start (){
}
 public virtual void  Update (){
}
 public virtual void  OnMouseDown (){
if (eksilt)
	(((RandomNumber)(otherObject.GetComponent(typeof(RandomNumber))))).onArea = (((RandomNumber)(otherObject.GetComponent(typeof(RandomNumber))))).onArea - sayi;
if (!(((EndGame)(otherObject.GetComponent(typeof(EndGame))))).endg)
{
	// The score lives only as text, so "7" is parsed, becomes 8 and is written back.
	scr =  System.Convert.ToInt32((((TextMesh)(scoreT.GetComponent(typeof(TextMesh))))).text);
	scr++;
	(((TextMesh)(scoreT.GetComponent(typeof(TextMesh))))).text = scr.ToString();
	Destroy(this.gameObject);
}
}
 public virtual void  Main (){
otherObject = GameObject.Find("Main Camera");
scoreT = GameObject.Find("Score");
}
}
