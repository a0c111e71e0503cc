using UnityEngine;
using System.Collections;

public class LugageItems : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Only a collision with the current level's tractor clone, e.g. "Level2_T1(Clone)", removes
	/// the item.
	/// </summary>
	void OnCollisionEnter2D (Collision2D obj)
	{
		if (obj.gameObject.name == "Level"+StaticVarriables.levelSelected+"_T1(Clone)") 
		{
			StartCoroutine(destroyItem());
		}
	}

	/// <summary>
	/// The 2 second delay leaves the item visible for a moment after the hit before it goes.
	/// </summary>
	IEnumerator destroyItem()
	{
		yield return new WaitForSeconds(2f);
		Destroy (gameObject);
	}
}
