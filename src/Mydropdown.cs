/*
 * Handles the online or offline play choice: each button shows its check mark and, after a 0.1 s
 * wait, asks MainGameControler to start level 0 for offline or 1 for online. Online play is
 * refused with a notice when Unity reports no network reachability.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
    public class Mydropdown : MonoBehaviour
    {
    public GameObject OnlineCheck, OfflineCheck;
    public GameObject NotConnectedToInternet;

    /// <summary>
    /// Both check marks start hidden until a choice is made.
    /// </summary>
    void Awake()
    {
        OnlineCheck.SetActive(false);
        OfflineCheck.SetActive(false);
    }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        public void PlayOffline()
        {
        OfflineCheck.SetActive(true);
        StartCoroutine(loadlevel(0));
    }
        public void PlayOnline()
        {
            // NotReachable only means no network interface is available; it does not prove that
            // the internet answers.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                NotConnectedToInternet.SetActive(true);
            }
            else
            {
            OnlineCheck.SetActive(true);
            StartCoroutine(loadlevel(1));
        }
    }

    IEnumerator loadlevel(int levl)
    {
        yield return new WaitForSeconds(.1f);

        MainGameControler.instance.StartLevel(levl);
    }
}
