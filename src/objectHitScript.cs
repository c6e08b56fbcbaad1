/*
 * Marks an obstacle's type with inspector flags. When a collider tagged Player hits it, the player
 * object gets one message per flag that is set, naming the obstacle, such as messageLabel_Crate
 * for a crate.
 */
using UnityEngine;

public class objectHitScript : MonoBehaviour
{
    public bool crate = false;
    public bool lunchbox = false;
    public bool spade = false;
    public bool container = false;
    public bool ball= false;
    public bool elevator = false;
    // Use this for initialization
    void Start()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        // col.collider is the other object's collider, so the tag checked is the player's, and the
        // messages go to the object that owns that collider.
        if (col.collider.tag == "Player")
        {
            if (crate)
            {
                // SendMessage without options requires a receiver, so the player object needs a
                // method with this name or Unity logs an error.
                col.gameObject.SendMessage("messageLabel_Crate");
            }

            if (lunchbox)
            {
                col.gameObject.SendMessage("messageLabel_LunchBox");
            }

            if (spade)
            {
                col.gameObject.SendMessage("messageLabel_Spade");
            }

            if (container)
            {
                col.gameObject.SendMessage("messageLabel_Container");
            }

            if (ball)
            {
                col.gameObject.SendMessage("messageLabel_WBall");
            }

            if (elevator)
            {
                col.gameObject.SendMessage("messageLabel_Lift");
            }

        }

    }

}
