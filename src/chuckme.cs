using UnityEngine;

public class chuckme : MonoBehaviour
{

    public bool thrown;
    public Rigidbody rb;
    public float forwardStrenght = 500f;
    public float upwardsStrenght = 500f;

    // Use this for initialization
    void Start()
    {

        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {

        // Mouse down and up are only true for one frame, so they are read here every frame; the
        // flag allows one push per press.
        if (Input.GetMouseButtonDown(1) && !thrown)
        {
            thrown = true;
            rb.AddRelativeForce(Vector3.forward * forwardStrenght);
            rb.AddRelativeForce(Vector3.up * upwardsStrenght);

        }
        if (Input.GetMouseButtonUp(1))
        {
            // Releasing the button re-arms the throw.
            thrown = false;
        }
    }




}
