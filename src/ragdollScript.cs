using UnityEngine;

/// <summary>
/// On the root of each thrown ragdoll: every impact adds its relative speed to the pain score, and
/// objectHitScript's messages show what was hit on the message label.
/// </summary>
public class ragdollScript : MonoBehaviour
{
    public dfLabel messageLabel;

    void OnCollisionEnter(Collision col)
    {
        ThrowScript.addPain(col.relativeVelocity.magnitude);
    }

    void messageLabel_Crate() { showMessage("Crate!"); }
    void messageLabel_LunchBox() { showMessage("Lunch box!"); }
    void messageLabel_Spade() { showMessage("Spade!"); }
    void messageLabel_Container() { showMessage("Container!"); }
    void messageLabel_WBall() { showMessage("Wrecking ball!"); }
    void messageLabel_Lift() { showMessage("Lift!"); }

    void showMessage(string message)
    {
        messageLabel.Text = message;
        messageLabel.IsVisible = true;
    }
}
