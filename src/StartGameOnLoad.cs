/*
 * Loads scene 1 as soon as this object starts.
 */
using UnityEngine;

[System.Serializable]
public class StartGameOnLoad : MonoBehaviour {
 public virtual void  Start (){
Application.LoadLevel("1");
}
 public virtual void  Main (){
}
}
