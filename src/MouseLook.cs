/*
 * Turns the object with mouse movement each frame in one of three modes chosen by axes: yaw and
 * pitch together, yaw only, or pitch only. Pitch is summed in its own field and clamped to
 * minimumY..maximumY, while yaw is read back from the current local Euler angles, so only pitch is
 * limited.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{


    public RotationAxes axes = RotationAxes.MouseXAndY;

    public float sensitivityX = 15f;

    public float sensitivityY = 15f;


    public float minimumX = -360f;

    public float maximumX = 360f;

    public float minimumY = -60f;

    public float maximumY = 60f;


    /// <summary>
    /// Summed pitch in degrees, kept apart because localEulerAngles reads back in the 0..360 range,
    /// where a -60..60 clamp would not work.
    /// </summary>
    float rotationY = 0f;

    void Update()
    {
        if (axes == RotationAxes.MouseXAndY)
        {
            float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;

            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

            // Pitch is negated so that moving the mouse up gives a negative x angle. Example:
            // rotationY 30 becomes an x angle of -30.
            transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
        else if (axes == RotationAxes.MouseX)
        {
            transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
        }
        else
        {
            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

            transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
        }
    }

    void Start()
    {
     
        // Freezing rotation stops physics from turning the body against the rotation set from the
        // mouse.
        if (GetComponent<Rigidbody>())
            GetComponent<Rigidbody>().freezeRotation = true;
    }

    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
}
