/*
 * Holds tournament bracket state in static fields: eight entrant name and sprite pairs, then four
 * match, two semi and one final name and sprite pair. Because the fields are static, every
 * instance shares the same values and they persist across scene loads. The component's Awake,
 * Start and Update methods are empty.
 */
using UnityEngine;

public class tournamentdata : MonoBehaviour {
    /// <summary>
    /// Each name starts as an empty string but each Sprite starts null, so code reading an unset
    /// slot must null-check the sprite only.
    /// </summary>
    public static string user1name =string.Empty;
	public static Sprite user1;
    public static string user2name = string.Empty;
    public static Sprite user2;
    public static string user3name = string.Empty;
    public static Sprite user3;
    public static string user4name = string.Empty;
    public static Sprite user4;
    public static string user5name = string.Empty;
    public static Sprite user5;
    public static string user6name = string.Empty;
    public static Sprite user6;
    public static string user7name = string.Empty;
    public static Sprite user7;
    public static string user8name = string.Empty;
    public static Sprite user8;


    public static string match1name = string.Empty;
    public static Sprite match1user;
    public static string match2name = string.Empty;
    public static Sprite match2user;
    public static string match3name = string.Empty;
    public static Sprite match3user;
    public static string match4name = string.Empty;
    public static Sprite match4user;

    public static string semi1username = string.Empty;
    public static Sprite semi1user;
    public static string semi2username = string.Empty;
    public static Sprite semi2user;
    public static string finalwinnername = string.Empty;
    public static Sprite finalwinner;


    void Awake() {
	
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
