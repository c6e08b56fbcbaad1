/*
 * Moves the platform back and forth along world y or x between position_1 and position_2, at speed
 * units per second. It works on platformPos, a copy of the position taken in Start, and writes the
 * copy back every frame. elevating holds the direction: false moves toward position_1 and true
 * toward position_2.
 */
using UnityEngine;

public class platformScript : MonoBehaviour
{

    public Transform platform;
    public Vector3 platformPos;
    [HideInInspector]
    public bool elevating;
    public bool vertical = false;
    public bool horizontal = false;
    public float speed = 3f;
    public float position_1 = -3f;
    public float position_2 = 3f;
    // Use this for initialization
    void Start()
    {
        platformPos = platform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (vertical)
        {
            // Both direction checks run in the same frame, so the frame that reaches position_1
            // also steps back up, for no net move. Example: speed 3 at 60 fps moves 0.05 per
            // frame.
            if (!elevating)
            {
                platformPos.y -= speed * Time.deltaTime;

                if (platformPos.y <= position_1)
                {
                    elevating = true;
                }
            }

            if (elevating)
            {
                platformPos.y += speed * Time.deltaTime;

                if (platformPos.y >= position_2)
                {
                    elevating = false;
                }
            }
        }

        // With both vertical and horizontal set, the two axes share elevating, so one axis's turn
        // also reverses the other.
        if (horizontal)
        {
            if (!elevating)
            {
                platformPos.x -= speed * Time.deltaTime;

                if (platformPos.x <= position_1)
                {
                    elevating = true;
                }
            }

            if (elevating)
            {
                platformPos.x += speed * Time.deltaTime;

                if (platformPos.x >= position_2)
                {
                    elevating = false;
                }
            }
        }

        // This is written even when neither axis is set, which holds the platform at its start
        // position.
        platform.position = platformPos;
    }
}
