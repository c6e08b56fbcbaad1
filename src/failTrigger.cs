using UnityEngine;

public class failTrigger : MonoBehaviour {

    public GameObject gameManager;
    public AudioClip loseSound;
    public static bool hasFailed;

    void Start()
    {
        // Static flag is shared by every failTrigger, so any instance's Start resets it; this
        // keeps a failure from a previous scene load from blocking the new one.
        hasFailed = false;
    }

    //When the player enters the fail trigger before reaching the exit, the level is marked as failed
    void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent<Collider>().tag == "Player" && hasFailed == false && exitTrigger.hasReached == false)
        {
            gameManager.SendMessage("failed");
            col.GetComponent<Rigidbody>().isKinematic = true;
            // Set after notifying so later triggers, which share the static flag, report only the
            // first failure.
            hasFailed = true;
            AudioSource.PlayClipAtPoint(loseSound, transform.position);
        }
           
    }
}
