using UnityEngine;
using System.Collections;

/// <summary>
/// 2 seconds after enable it hides itself and the mini-game and closes the store.
/// </summary>
public class selffhide : MonoBehaviour {
	public GameObject minigame;
	public StoreManager store;
	// Use this for initialization
	void Start () 
	{
	
	}
	void OnEnable()
	{
		StartCoroutine (waitandhide());
	}
	IEnumerator waitandhide()
	{
		yield return new WaitForSeconds (2f);
		this.gameObject.SetActive (false);
		minigame.SetActive (false);
		store.CloseStore();
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
