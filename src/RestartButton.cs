/*
 * Clicking this object loads the scene named re.
 */
using UnityEngine;

[System.Serializable]
public class RestartButton : MonoBehaviour {
 public virtual void  Start (){
}
 public virtual void  OnMouseDown (){
Application.LoadLevel("re");
}
 public virtual void  Main (){
}
}
