/*
 * Each frame casts a ray from the mouse through this camera, and when it hits a collider tagged
 * Player it stores the hit point in decalPos. Until the left button is first pressed, obj is moved
 * to decalPos each frame, so it follows the cursor across the player; after that, set stays true
 * and obj stays where it is.
 */
using UnityEngine;

public class cursorPosition : MonoBehaviour
{

    public GameObject obj;
    public Vector3 decalPos;
    public Camera myCam;
    Ray vRay;
    RaycastHit hit;
    public bool set = false;
    // Use this for initialization
    void Start()
    {
        myCam = GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {

        vRay = myCam.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(vRay.origin, vRay.direction * 100, Color.red);      //visualize the ray

        if (!set)
        {
            // This uses the point from the previous frame's raycast, since the cast runs later in
            // Update.
            obj.transform.position = decalPos;
        }

        if (Input.GetMouseButtonDown(0))
        {
            set = true;
        }
        if (Physics.Raycast(vRay.origin, vRay.direction * 100, out hit))    //if something is hit
        {
            {

                if (hit.collider.tag == "Player")
                {
                    decalPos = hit.point;
                    print("You are hitting the player!");
                }
                else
                {
                    print("You hit nothing!");
                }

            }
        }

    }

}
