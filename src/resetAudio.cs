using UnityEngine;

/// <summary>
/// Empty component; scene objects may still reference it.
/// </summary>
public class resetAudio : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
