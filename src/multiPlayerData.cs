/*
 * Holds player and computer profile data across scene loads and shows it in the profile and room
 * UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class multiPlayerData : MonoBehaviour
{
    public static multiPlayerData instance;
    public GameObject UserPanel;
    public Image Roompic;
    public Text roomtext;
    public Image ProfilePic;
    public Text Profilename;
    public Sprite ComputerImg;
    public string ComputerName, ComputerCoins;
    public Sprite UserImg;
    public string userName, userCoins;
    /// <summary>
    /// When another copy already exists, the new one copies its six data fields, destroys the old
    /// object and takes over. The data survives while the newer object's UI references are kept.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        if (instance)
        {
            UserImg = instance.UserImg;
            userName = instance.userName;
            userCoins = instance.userCoins;
            ComputerImg = instance.ComputerImg;
            ComputerName = instance.ComputerName;
            ComputerCoins = instance.ComputerCoins;
            DestroyImmediate(instance.gameObject);
            instance = this;
        }
        else
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start()
    {
    }
    public void Activeprofileicon()
    {
        UserPanel.SetActive(true);
    }
    /// <summary>
    /// The names are written only when userName is not empty; the sprites are always set.
    /// </summary>
    public void AsignUserValues()
    {
        Debug.LogError("Asign User Values");
        RoomController.instance.playerimg.sprite = UserImg;
        RoomController.instance.PlayerName.text = userName;
        if (userName != string.Empty)
        {
            roomtext.text = userName;
            Profilename.text = userName;
        }
        Roompic.sprite = UserImg;
        ProfilePic.sprite = UserImg;
        UserPanel.SetActive(true);
    }
}
