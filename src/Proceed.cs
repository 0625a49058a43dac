/*
 * About 1.8 seconds after Awake, a coroutine loads the Ranking scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Proceed : MonoBehaviour
{
	
	public virtual void Awake ()
	{
		StartCoroutine (LoadRanking ());
	}
	
	public virtual IEnumerator LoadRanking ()
	{
		yield return new WaitForSeconds (1.8f);
		Application.LoadLevel ("Ranking");
	}
	
}
