/*
 * Menu button that stores 0.4 as GameMode, the wait in seconds between spawns that RandomNumber
 * reads, then loads scene 1.
 */
using UnityEngine;

[System.Serializable]
public class SpecialModeButton : MonoBehaviour {
 public virtual void  Awake (){
if (PlayerPrefs.HasKey("GameMode"))
	PlayerPrefs.SetFloat("GameMode",0);
}
 public virtual void  Start (){
}
 public virtual void  Update (){
}
 public virtual void  OnMouseDown (){
PlayerPrefs.SetFloat("GameMode", 0.4f);
Application.LoadLevel("1");
}
 public virtual void  Main (){
}
}
