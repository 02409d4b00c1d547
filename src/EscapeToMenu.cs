/*
 * Loads the scene named main on every frame that Escape is held down.
 */
using UnityEngine;

[System.Serializable]
public class EscapeToMenu : MonoBehaviour {
 public virtual void  Start (){
}
 public virtual void  Update (){
if (Input.GetKey(KeyCode.Escape))
	Application.LoadLevel("main");
}
 public virtual void  Main (){
}
}
