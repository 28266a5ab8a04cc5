/*
 * Animates dots, needing at least three: each enable hides them all and restarts, adding one dot
 * every 0.5 to 0.7 seconds; after the third, all hide and dot 0 shows again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class connecting : MonoBehaviour {


	void Start () {
	}

	public GameObject[] dot;
	int count;
	void OnEnable()
	{
		count=-1;
		for(var i=0;i<=dot.Length-1;i++)
		{
			dot[i].SetActive(false);
		}
		StartCoroutine(nextdot());
	}
	IEnumerator nextdot()
	{
		count+=1;

		yield return new WaitForSeconds(Random.Range(0.5f, 0.7f));

		if (count>2) {
			count=0;
			for(var i=0;i<=(dot.Length-1);i++)
			{
				dot[i].SetActive(false);
			}
		}

		dot[count].SetActive(true);
		StartCoroutine(nextdot());

	}
	void Update () {
		
	}
}
