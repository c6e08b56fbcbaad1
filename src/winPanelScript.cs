using UnityEngine;

/// <summary>
/// On the win panel: ThrowScript.reachedGoal sends panelOn, and the panel then fades in at 0.5
/// opacity a second until it is fully shown.
/// </summary>
public class winPanelScript : MonoBehaviour
{
    public bool fading;

    void panelOn()
    {
        fading = true;
    }

    void Update()
    {
        if (fading)
        {
            dfPanel panel = GetComponent<dfPanel>();
            panel.Opacity += 0.5f * Time.deltaTime;
            fading = panel.Opacity < 1f;
        }
    }
}
