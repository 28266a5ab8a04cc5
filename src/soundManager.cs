/*
 * Plays music and sound effects through two AudioSources: the one already on the object loops the
 * music, and a second one, added in Awake, plays effects. Music volume comes from volumeMusic in
 * PlayerPrefs and can be changed with the MainMenu slider. Most effect methods reset pitch and
 * call PlayOneShot, picking a random clip from an array where there is one. The positional methods
 * build a short-lived 3D AudioSource at the given point.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class soundManager : MonoBehaviour
{
    public static soundManager _instance;

    public AudioClip buttonClickSound;
    public AudioClip coinSound;
    public AudioClip[] catchSound, ClapSound, boosound, kicksound;
    public AudioClip notenoughcoins;

    public AudioClip[] netgoalsound;
    public AudioClip[] whistlesound;
    public AudioClip PlayButtonSound;

    public AudioClip mainMenu_music;
    public AudioClip gameOver_music;
    public AudioClip gamePlay_music;

    private bool alarmSoundPlaying = false;
    private bool zombieAttackSoundPlaying = false;
    private bool zombieDogAttackSoundPlaying = false;

    private AudioSource audioComponent;
    private AudioSource audioComponentForEffects;
    public Slider slider;
    // Use this for initialization
    void Awake()
    {
        _instance = this;
        // The object must already carry an AudioSource; otherwise audioComponent is null and the
        // music calls fail.
        this.audioComponent = this.gameObject.GetComponent<AudioSource>();
        // Effects get their own source, so playing them never swaps the music clip.
        audioComponentForEffects = gameObject.AddComponent<AudioSource>();
    }

    void Start()
    {
        string scene = Application.loadedLevelName;

        if (scene == "ShootAndGoalKeeper") {
            playGamePlayMusic ();
        }
        // With nothing saved the default is 0, so music stays silent until the slider is moved.
        audioComponent.volume = PlayerPrefs.GetFloat ("volumeMusic", 0f);
        // The slider is only touched in MainMenu, so other scenes can leave it unset.
        if (scene == "MainMenu") {
			slider.value = PlayerPrefs.GetFloat ("volumeMusic", 0f);
		}
    }
	void startvolume()
	{
	}
	public void musicValueChanged()
	{
		audioComponent.volume = slider.value;
		PlayerPrefs.SetFloat ("volumeMusic",slider.value);
	}
	public void HelperFireSoundEffect(Vector3 pos)
	{
		GameObject newObject = new GameObject ();
		newObject.transform.position = pos;
		AudioSource audio = newObject.AddComponent<AudioSource> ();
		audio.spatialBlend = 1; //1 for 3D, 0 for 2D
		audio.minDistance = 1.5f;
		audio.pitch=Random.Range(1f,1.1f);
		// Destroy with a delay removes the temporary object one second later.
		Destroy (newObject, 1);
	}
	public void MGFireSoundEffect(Vector3 pos)
	{
		GameObject newObject = new GameObject ();
		newObject.transform.position = pos;
		AudioSource audio = newObject.AddComponent<AudioSource> ();
		audio.spatialBlend = 1; //1 for 3D, 0 for 2D
		audio.minDistance = 3f;
		audio.pitch=0.5f;
		Destroy (newObject, 1);
	}
	public void BombSoundEffect(Vector3 pos)
	{
		GameObject newObject = new GameObject ();
		newObject.transform.position = pos;
		AudioSource audio = newObject.AddComponent<AudioSource> ();
		audio.spatialBlend = 1; //1 for 3D, 0 for 2D
		audio.minDistance = 8f;
		audio.Play ();
		Destroy (newObject, 2);
	}
	public void PlayButtonSoundPlay()
	{
		// Each one-shot sets pitch back to 1 first, because the effects source is shared.
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (PlayButtonSound);
	}
	public void waterhitsound()
	{
		Debug.LogError ("Inside soundmanager water hit");
		// Plays the effects source's own clip at full volume, rather than a one-shot.
		audioComponentForEffects.volume = 1f;
		audioComponentForEffects.Play ();
	}
	public void NotEnoughCoinssound()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (notenoughcoins);
	}
	public void buttonClicked()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (buttonClickSound);
	}
	public void PlayClapsound()
	{
		audioComponentForEffects.pitch=1;
		// Random.Range with ints excludes the upper bound, so any index from 0 to Length-1 can
		// come up; an empty array throws.
		audioComponentForEffects.PlayOneShot (ClapSound[Random.Range(0, ClapSound.Length)]);
	}
	public void coinSoundPlay()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (coinSound);
	}
	public void Playboosound()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (boosound[Random.Range(0, boosound.Length)]);
	}
	public void PlaycatchSound()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (catchSound[Random.Range(0, catchSound.Length)]);
	}
	public void playkicksound()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (kicksound[Random.Range(0, kicksound.Length)]);

	}
	public void Playnetgoalsound()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (netgoalsound[0]);
	}
	public void Whitsletimestart()
	{
		audioComponentForEffects.pitch=1;
		// Index 0 is the start whistle and index 1 the end whistle, so the array needs at least
		// two clips.
		audioComponentForEffects.PlayOneShot (whistlesound[0]);
	}
	public void Whitsletimeend()
	{
		audioComponentForEffects.pitch=1;
		audioComponentForEffects.PlayOneShot (whistlesound[1]);
	}
	IEnumerator MGFireEffectSoundPlay()
	{
		
		yield return new WaitForSeconds (.1f);
		GameObject newObject = new GameObject ();
		yield return new WaitForSeconds (0.5f);
	}
	public void playMainMenuMusic()
	{
		// Restarts only when the clip differs or has stopped, so repeated calls don't cut the
		// track.
		if(audioComponent.clip!=mainMenu_music ||  !audioComponent.isPlaying )
		{
			audioComponent.loop=true;
			audioComponent.clip=mainMenu_music;
			audioComponent.Play ();
		}
	}
	public void playGameOverMusic()
	{
		if(audioComponent.clip!=gameOver_music || !audioComponent.isPlaying)
		{
			audioComponent.loop=true;
			audioComponent.clip= gameOver_music;
			audioComponent.Play();
		}
	}

	public void playGamePlayMusic()
	{
		AudioClip c = gamePlay_music;
		if (audioComponent.clip != c || !audioComponent.isPlaying) {
			audioComponent.loop = true;
			audioComponent.clip = c;
			audioComponent.Play ();
		}
	}


}
