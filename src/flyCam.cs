/*
 * Picks this object's camera animation in Start by firing a CamN trigger on its Animator for each
 * stage_N flag that is set, checked from 1 up to 20. No work is done per frame.
 */
using UnityEngine;

public class flyCam : MonoBehaviour
{
    public Animator anim;
    //CAMERA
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
        // The Animator comes from this same object; if none is attached, the SetTrigger calls
        // below fail.
        anim = gameObject.GetComponent<Animator>();
        // Each flag maps to the trigger with its own number; for example, stage_7 fires Cam7. The
        // animator controller needs a trigger of that name for it to have any effect.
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
        if (stage_11)
        {
            anim.SetTrigger("Cam11");
        }
        if (stage_12)
        {
            anim.SetTrigger("Cam12");
        }
        if (stage_13)
        {
            anim.SetTrigger("Cam13");
        }
        if (stage_14)
        {
            anim.SetTrigger("Cam14");
        }
        if (stage_14)
        {
            anim.SetTrigger("Cam14");
        }
        if (stage_15)
        {
            anim.SetTrigger("Cam15");
        }
        if (stage_16)
        {
            anim.SetTrigger("Cam16");
        }
        if (stage_17)
        {
            anim.SetTrigger("Cam17");
        }
        if (stage_18)
        {
            anim.SetTrigger("Cam18");
        }
        if (stage_19)
        {
            anim.SetTrigger("Cam19");
        }
        // The flags do not exclude each other: with stage_2 and stage_5 both set, Cam2 and Cam5
        // are both set in the same frame.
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
