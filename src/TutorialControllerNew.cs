using UnityEngine;

/// <summary>
/// Lets the tutorial hand go on. At each phase the hand clears goOnOnTutorial, sends the phase
/// message to the TutorialController and waits until goOnOnTutorial is true again; the
/// tutorial's buttons that move the player on call gotGoOnButtonClick.
/// </summary>
public class TutorialControllerNew : MonoBehaviour
{
    public bool goOnOnTutorial = false;

    /// <summary>
    /// Any tutorial button wired here releases the phase the hand is waiting at.
    /// </summary>
    public void gotGoOnButtonClick(GameObject _go)
    {
        goOnOnTutorial = true;
    }
}
