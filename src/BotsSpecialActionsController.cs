using UnityEngine;

/// <summary>
/// Keeps, for the betting round in progress, whether the human has checked and whether a bot has
/// raised, so that bots do not fold when nothing has been bet against them. It sits on
/// the hand scene's main object beside GameControllerInHandsScene and TennesseHandHelper, which
/// reset it at the start of every betting round.
/// </summary>
public class BotsSpecialActionsController : MonoBehaviour
{
    bool humanHasChecked = false;
    bool botHasRaised = false;

    /// <summary>
    /// Starts a new betting round: no check and no raise recorded.
    /// </summary>
    public void resetCanFold()
    {
        humanHasChecked = false;
        botHasRaised = false;
    }

    /// <summary>
    /// The human saw with nothing to pay.
    /// </summary>
    public void setHumanCheck()
    {
        humanHasChecked = true;
    }

    /// <summary>
    /// A bot raised, so the bots after it face a bet.
    /// </summary>
    public void setBotRaise()
    {
        botHasRaised = true;
    }

    /// <summary>
    /// A bot may fold unless the human checked this round and no bot has raised; after a
    /// check a fold would give up a hand that costs nothing to keep.
    /// </summary>
    public bool canFold()
    {
        return !humanHasChecked || botHasRaised;
    }
}
