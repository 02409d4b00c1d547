/*
 * Clicking this object ends the game by raising the EndGame flag on the object named Main Camera.
 */
using UnityEngine;

[System.Serializable]
public class DontTap : MonoBehaviour {
public GameObject kamera;
 public virtual void  Update (){
}
 public virtual void  OnMouseDown (){
(((EndGame)(kamera.GetComponent(typeof(EndGame))))).endg = true;
}
 public virtual void  Main (){
kamera = GameObject.Find("Main Camera");
}
}
