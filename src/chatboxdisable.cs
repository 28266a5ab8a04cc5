using UnityEngine;
using System.Collections;

/// <summary>
/// Hides its own object 2.5 seconds after each enable.
/// </summary>
public class chatboxdisable : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	void OnEnable()
	{
		StartCoroutine (disable());
	}
	IEnumerator disable()
	{
		yield return new WaitForSeconds (2.5f);
		gameObject.SetActive (false);
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
