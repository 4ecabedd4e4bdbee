using System.Collections;
using UnityEngine;

/// <summary>
/// Moves and turns Transforms over time in coroutines. One instance in the scene serves every
/// caller through the static use, which is set in Awake; callers run the methods with
/// yield return StartCoroutine(MoveObject.use.X(...)) and go on when the motion is done.
/// </summary>
public class MoveObject : MonoBehaviour
{
    /// <summary>
    /// Time: the value given with a move is its duration in seconds.
    /// </summary>
    public enum MoveType { Time }

    public static MoveObject use;

    void Awake()
    {
        use = this;
    }

    /// <summary>
    /// Moves thisTransform in a straight line from startPos to endPos in value seconds and leaves
    /// it exactly at endPos. Both positions are world positions.
    /// </summary>
    public IEnumerator Translation(Transform thisTransform, Vector3 startPos, Vector3 endPos, float value, MoveType moveType)
    {
        float rate = 1.0f / value;
        float t = 0.0f;
        while (t < 1.0f)
        {
            t += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, t);
            yield return null;
        }
        thisTransform.position = endPos;
    }

    /// <summary>
    /// The same move as Translation, for callers that move cards between world positions of
    /// different parents.
    /// </summary>
    public IEnumerator TranslationWorld(Transform thisTransform, Vector3 startPos, Vector3 endPos, float value, MoveType moveType)
    {
        return Translation(thisTransform, startPos, endPos, value, moveType);
    }

    /// <summary>
    /// Turns thisTransform by degrees in time seconds, a little every frame, so the whole turn is
    /// exactly degrees.
    /// </summary>
    public IEnumerator Rotation(Transform thisTransform, Vector3 degrees, float time)
    {
        float rate = 1.0f / time;
        float t = 0.0f;
        while (t < 1.0f)
        {
            float step = Time.deltaTime * rate;
            if (t + step > 1.0f)
            {
                step = 1.0f - t;
            }
            t += step;
            thisTransform.Rotate(degrees * step);
            yield return null;
        }
    }
}
