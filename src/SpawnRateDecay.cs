/*
 * Every 5 seconds until the game ends, cuts RandomNumber's spawn wait bekle by 0.05, plus 0.001
 * more once it is at or below 0.05; 0.3 becomes 0.25 after the first interval.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpawnRateDecay : MonoBehaviour {
 public virtual void  Start (){
StartCoroutine("Yavasla");
}
 public virtual void  Update (){
}
 public virtual IEnumerator  Yavasla (){
while (!(((EndGame)(this.gameObject.GetComponent(typeof(EndGame))))).endg)
{
	yield return new WaitForSeconds(5);
	if (!((((RandomNumber)(this.gameObject.GetComponent(typeof(RandomNumber))))).bekle > 0.05f))
		(((RandomNumber)(this.gameObject.GetComponent(typeof(RandomNumber))))).bekle -= 0.001f;
	(((RandomNumber)(this.gameObject.GetComponent(typeof(RandomNumber))))).bekle -= 0.05f;
}
}
 public virtual void  Main (){
}
}
