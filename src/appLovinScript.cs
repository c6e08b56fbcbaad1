/*
 * Asks the ad object, found by name, to show an ad; the static shown flag stops later Starts from
 * asking again.
 */
using UnityEngine;

public class appLovinScript : MonoBehaviour
{
    public GameObject appLovin;
    public static bool shown = false;
    // Use this for initialization
    void Start()
    {
        appLovin = GameObject.Find("ApplovinPersistentObject");
        if(!shown)
        {
            shown = true;
            appLovin.SendMessage("ShowAd");
        }
    }
}
