/*
 * In Start, fires Animator triggers chosen by inspector flags: Idle on the object named
 * IntroGuyBody when idle is set, and a CamN trigger on this object's animator for each stage flag
 * checked here. Nothing runs after Start.
 */
using UnityEngine;

public class fallCam : MonoBehaviour
{
    public Animator anim;
    public Animator playerAnim;
    public GameObject player;

    //CAMERA
    public bool idle = false;
    public bool stage_1 = false;
    public bool stage_2 = false;
    public bool stage_3 = false;
    public bool stage_4 = false;
    public bool stage_5 = false;
    public bool stage_6 = false;
    public bool stage_7 = false;
    public bool stage_8 = false;
    public bool stage_9 = false;
    public bool stage_10 = false;
    public bool stage_11 = false;
    public bool stage_12 = false;
    public bool stage_13 = false;
    public bool stage_14 = false;
    public bool stage_15 = false;
    public bool stage_16 = false;
    public bool stage_17 = false;
    public bool stage_18 = false;
    public bool stage_19 = false;
    public bool stage_20 = false;
    // Use this for initialization
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        player = gameObject;
        // GameObject.Find matches by name and returns null when nothing matches, so the scene
        // needs an object named IntroGuyBody that has an Animator.
        playerAnim = GameObject.Find("IntroGuyBody").GetComponent<Animator>();
        if (idle)
        {
            playerAnim.SetTrigger("Idle");
        }
        // The flags do not exclude each other. Every flag that is set fires its own trigger, and
        // each trigger stays set until a transition in the controller consumes it.
        if (stage_1)
        {
            anim.SetTrigger("Cam1");
        }
        if (stage_2)
        {
            anim.SetTrigger("Cam2");
        }
        if (stage_3)
        {
            anim.SetTrigger("Cam3");
        }
        if (stage_4)
        {
            anim.SetTrigger("Cam4");
        }
        if (stage_4)
        {
            anim.SetTrigger("Cam4");
        }
        if (stage_5)
        {
            anim.SetTrigger("Cam5");
        }
        if (stage_6)
        {
            anim.SetTrigger("Cam6");
        }
        if (stage_7)
        {
            anim.SetTrigger("Cam7");
        }
        if (stage_8)
        {
            anim.SetTrigger("Cam8");
        }
        if (stage_9)
        {
            anim.SetTrigger("Cam9");
        }
        if (stage_10)
        {
            anim.SetTrigger("Cam10");
        }
        if (stage_17)
        {
            anim.SetTrigger("Cam17");
        }
        if (stage_20)
        {
            anim.SetTrigger("Cam20");
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
