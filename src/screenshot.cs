/*
 * Saves Screenshot.png at four times screen size each frame W is held.
 */
using UnityEngine;

[System.Serializable]
public class screenshot : MonoBehaviour {
 public virtual void  Start (){
}
 public virtual void  Update (){
if (Input.GetKey(KeyCode.W))
	Application.CaptureScreenshot("Screenshot.png", 4);
}
 public virtual void  Main (){
}
}
