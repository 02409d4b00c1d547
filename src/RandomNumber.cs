/*
 * Spawns tappable boxes into random free cells of a grid until onArea, the count of filled cells,
 * reaches onMax or EndGame's flag is set, then sets that flag itself. Each spawn stacks one to
 * three boxes named after their cell and waits bekle seconds, which Main reads from GameMode and
 * SpawnRateDecay shortens.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RandomNumber : MonoBehaviour {
public GameObject box1;
public GameObject box2;
public GameObject box3;
public int posA;
public int posB;
public string RowKey;
public string ColumnKey;
public string boxName;
public float bekle;
/// <summary>
/// Integer Random.Range excludes its upper bound, so min 1 and max 5 give cells 1 to 4 per axis, 16
/// in all, and nMax 4 gives stacks of 1 to 3.
/// </summary>
public int min = 1;
public int max = 5;
public int nMax = 4;
public int onMax = 16;
public int boxNumber;
public int onArea = 0;
 public virtual void  Start (){
StartCoroutine("SayiVer");
}
 public virtual void  Update (){
}
 public virtual IEnumerator  SayiVer (){
GameObject clone = null;
GameObject clone1 = null;
GameObject clone2 = null;
Vector3 gamePos = new Vector3();
while (onArea < onMax && !(((EndGame)(this.gameObject.GetComponent(typeof(EndGame))))).endg)
{
	posA = UnityEngine.Random.Range(min, max);
	posB = UnityEngine.Random.Range(min, max);
	// Each step moves 612 units: posA 3 gives x = 300 + 1024 = 1324; y uses the same sum negated.
	gamePos.x = (posA * 100) + ((posA - 1) * 512);
	gamePos.y = -((posB * 100) + ((posB - 1) * 512));
	RowKey = string.Empty + posB;
	ColumnKey = string.Empty + posA;
	boxNumber = UnityEngine.Random.Range(min, nMax);
	// Row then column, e.g. "23"; a taken cell spawns nothing and the loop draws again without
	// waiting.
	boxName = RowKey + ColumnKey;
	if (!GameObject.Find(boxName))
	{
		switch (boxNumber)
		{
			case 1:
				gamePos.z = 0;
				clone = (GameObject)Instantiate(box1, gamePos, box1.transform.rotation);
				clone.name = boxName;
				(((TapSettings)(clone.GetComponent(typeof(TapSettings))))).eksilt = true;
				onArea = onArea + min;
				yield return new WaitForSeconds(bekle);
				break;
			case 2:
				gamePos.z = -1;
				clone = (GameObject)Instantiate(box2, gamePos, box2.transform.rotation);
				clone.name = boxName;
				gamePos.z = 0;
				clone1 = (GameObject)Instantiate(box1, gamePos, box1.transform.rotation);
				clone1.name = boxName;
				(((TapSettings)(clone1.GetComponent(typeof(TapSettings))))).eksilt = true;
				onArea = onArea + min;
				yield return new WaitForSeconds(bekle);
				break;
			case 3:
				gamePos.z = -2;
				clone = (GameObject)Instantiate(box3, gamePos, box3.transform.rotation);
				clone.name = boxName;
				gamePos.z = -1;
				clone2 = (GameObject)Instantiate(box2, gamePos, box2.transform.rotation);
				clone2.name = boxName;
				gamePos.z = 0;
				clone1 = (GameObject)Instantiate(box1, gamePos, box1.transform.rotation);
				clone1.name = boxName;
				(((TapSettings)(clone1.GetComponent(typeof(TapSettings))))).eksilt = true;
				onArea = onArea + min;
				yield return new WaitForSeconds(bekle);
				break;
		}
	}
}
(((EndGame)(this.gameObject.GetComponent(typeof(EndGame))))).endg = true;
}
 public virtual void  Main (){
bekle = PlayerPrefs.GetFloat("GameMode");
}
}
