/*
 * Lets the player pick a profile icon. oniconclick toggles the icon list, and chngeicon shows the
 * chosen sprite, hands it to multiPlayerData and stores its name under two PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.UI;
public class iconchanger : MonoBehaviour
{
	public Image icon;
	public GameObject iconscroll;
	int changeno;

	// Use this for initialization
	void Start () 
	{
		
		changeno = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{


	}
	public void oniconclick()
	{
		if(changeno<=0)
		{
			iconscroll.SetActive(true);
			changeno++;
		}
		else
		{
			changeno=0;
			iconscroll.SetActive(false);
		}

	}
	public void chngeicon(Sprite sprite)
	{
		icon.sprite = sprite;
		multiPlayerData.instance.UserImg = sprite;
		Debug.LogError (sprite.name);
		PlayerPrefs.SetString ("DidUserChangeIcon", sprite.name);
		PlayerPrefs.SetString ("PlayerDefaultpic", sprite.name);

	}
}
