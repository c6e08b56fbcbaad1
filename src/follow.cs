using UnityEngine;

public class follow : MonoBehaviour
{
    public Transform target;
    public float smooth = 5.0f;

    // Update is called once per frame
    void Update()
    {
        // smoothly interpolate from current to target position
        transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * smooth);

   
    }

}
