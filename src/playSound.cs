using UnityEngine;

public class playSound : MonoBehaviour
{
    public bool played;
    public AudioClip f1Sound;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "F1")
        {
            // played is cleared two seconds after the last F1 entry; each entry plays the clip
            // again.
            played = true;
            AudioSource.PlayClipAtPoint(f1Sound, transform.position);
            Invoke("soundOff", 2f);
        }
    }

    void soundOff()
    {
        played = false;
    }

}
