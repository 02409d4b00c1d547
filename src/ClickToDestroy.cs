/*
 * Destroys the game object carrying this script when it is clicked.
 */
using UnityEngine;

[System.Serializable]
public class ClickToDestroy : MonoBehaviour {
 public virtual void  OnMouseDown (){
Destroy(this.gameObject);
}
 public virtual void  Main (){
}
}
