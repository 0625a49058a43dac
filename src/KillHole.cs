/*
 * Destroys this GameObject about one second after its first Update, using a timed coroutine that
 * is started every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KillHole : MonoBehaviour
{
	public virtual void Update ()
	{
		StartCoroutine (killhole ());
	}
	
	public virtual IEnumerator killhole ()
	{
		yield return new WaitForSeconds (1);
		Destroy(gameObject);
	}
	
}
