using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Animates the Image on this GameObject by showing its sprites one after the other: once per
/// dealt card (the croupier), or over and over while animateImage is on (the speed-up button).
/// </summary>
public class ImageAnimation : MonoBehaviour
{
    /// <summary>
    /// The frames in the order they show. For the croupier the hand scene puts the dealing pose
    /// first and the resting pose last.
    /// </summary>
    public List<Sprite> sprites;

    const float secondsPerSprite = 0.2f;

    int currentSprite = 0;

    /// <summary>
    /// true starts cycling through the sprites, false stops and shows the first one again.
    /// </summary>
    public void animateImage(bool value)
    {
        CancelInvoke("showNextSprite");
        currentSprite = 0;
        if (value)
        {
            InvokeRepeating("showNextSprite", secondsPerSprite, secondsPerSprite);
        }
        else if (sprites.Count > 0)
        {
            GetComponent<Image>().sprite = sprites[0];
        }
    }

    void showNextSprite()
    {
        if (sprites.Count > 0)
        {
            currentSprite = (currentSprite + 1) % sprites.Count;
            GetComponent<Image>().sprite = sprites[currentSprite];
        }
    }

    /// <summary>
    /// Shows each sprite once, in order, and stays on the last one.
    /// </summary>
    public IEnumerator giveCard()
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            GetComponent<Image>().sprite = sprites[i];
            yield return new WaitForSeconds(secondsPerSprite);
        }
    }
}
