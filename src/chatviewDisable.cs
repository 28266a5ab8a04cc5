/*
 * Each time the object is enabled, turns on every ChatTexts button with a white label when
 * PlayerPrefs TextPurchased is YES, and otherwise disables them with grey 0.3 labels. An empty
 * array does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class chatviewDisable : MonoBehaviour
{
	void Start ()
	{

	}
	public GameObject[] ChatTexts;
	void OnEnable ()
	{
		if (PlayerPrefs.GetString ("TextPurchased", "NO") == "YES") {
			for (int i = 0; i <= ChatTexts.Length - 1; i++) {
				ChatTexts [i].GetComponent<Button> ().interactable = true;
				ChatTexts [i].transform.GetChild (0).GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			}
		} else {
			for (int i = 0; i <= ChatTexts.Length - 1; i++) {
				ChatTexts [i].GetComponent<Button> ().interactable = false;
				ChatTexts [i].transform.GetChild (0).GetComponent<Text> ().color = new Color (0.3f, 0.3f, 0.3f);
			}
		}
	}

	void Update ()
	{

	}
}
