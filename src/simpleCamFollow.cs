using UnityEngine;

public class simpleCamFollow : MonoBehaviour
{

    public GameObject target;
    public float xOffset;
    public float yOffset;
    public float zOffset;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Runs after all Update calls, so the target's movement for this frame is already applied.
    /// </summary>
    void LateUpdate()
    {
        // Offsets are in world space and ignore the target's rotation.
        transform.position = new Vector3(target.transform.position.x + xOffset,
            target.transform.position.y + yOffset, target.transform.position.z + zOffset);
    }
}
