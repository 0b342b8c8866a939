using UnityEngine;

/// <summary>
/// This class is used to store animators and controll show/hide animations
/// </summary>
[System.Serializable]
public class AnimatorInfo
{
    //Information
    public Animator anim;
    public bool isShowed;

    /// <summary>
    /// Show the animation if the animation isn't showed
    /// </summary>
    public void Show()
    {
        // The guard stops the Show animation from replaying while already shown.
        if (!isShowed)
        {
            isShowed = true;
            anim.Play ("Show");
        }
    }

    /// <summary>
    /// Hide the animation if the animation is showed
    /// </summary>
    public void Hide()
    {
        if (isShowed)
        {
            // Hide plays only when shown, so repeated calls do not restart it.
            anim.Play("Hide");
            isShowed = false;
        }
    }
}
