/*
 * Each frame measures how far each of the three fall guys is from the space station, and once any
 * of them is maxDistance or farther, sends skipLevel upward from the UI object.
 */
using UnityEngine;

public class spaceDistance : MonoBehaviour
{
    public float dist,dist2,dist3;
    public Transform fallGuy_1, fallGuy_2, fallGuy_3;
    public Transform spaceStation;
    public float maxDistance = 100f;
    public GameObject UI;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        dist = Vector3.Distance(fallGuy_1.position, spaceStation.position);
        dist2 = Vector3.Distance(fallGuy_2.position, spaceStation.position);
        dist3 = Vector3.Distance(fallGuy_3.position, spaceStation.position);

        if(dist >= maxDistance || dist2 >= maxDistance || dist3 >= maxDistance)
        {
            // This is sent on every frame while the condition holds, so the receiver's skipLevel
            // runs again and again.
            UI.SendMessageUpwards("skipLevel");
        }
    }

}
