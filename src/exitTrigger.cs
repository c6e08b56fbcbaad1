/*
 * The first time a Player-tagged collider enters this trigger, and only if failTrigger has not
 * flagged a failure, reports the goal to the game manager, freezes that body and plays the win
 * sound.
 */
using UnityEngine;

public class exitTrigger : MonoBehaviour
{

    public GameObject gameManager;
    public AudioClip winSound;
    public static bool hasReached = false;
    // Use this for initialization
    void Start()
    {
        // Static, so it is cleared here to drop a success left over from an earlier scene.
        hasReached = false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent<Collider>().tag == "Player")
        {
            if (!hasReached)
            {
                if (!failTrigger.hasFailed)
                {
                    gameManager.SendMessage("reachedGoal");
                    col.GetComponent<Rigidbody>().isKinematic = true;
                    hasReached = true;
                    AudioSource.PlayClipAtPoint(winSound, transform.position);
                }
            }
        }
    }
}
