using UnityEngine;

public class UIScreen : MonoBehaviour 
{
    //Information
    public UIScreenType type;
    public Animator screenAnim;
    public bool isSelected;
    public float animSpeed;

    /// <summary>
    /// Applies the speed on each enable, before listening for screen changes.
    /// </summary>
    protected virtual void OnEnable()
    {
        screenAnim.SetFloat("Speed", animSpeed);

        UIScreenController.OnScreenChanged += Handle_OnScreenChange;
    }
    
    protected virtual void OnDisable()
    {
        UIScreenController.OnScreenChanged -= Handle_OnScreenChange;
    }

    /// <summary>
    /// Handles the screen change
    /// </summary>
    /// <param name="current">Current screen type</param>
    /// <param name="previous">Previous screen type</param>
    public virtual void Handle_OnScreenChange(UIScreenType current, UIScreenType previous)
    {
        // Every screen hears every change: the target renders and all others hide.
        if (current != type)
        {
            Hide();
        }
        else
        {
            Render();
        }
    }

    /// <summary>
    /// Render the current ui screen with animation
    /// </summary>
    public virtual void Render()
    {
        // Render always replays Show, even when the screen is already selected.
        isSelected = true;
        screenAnim.Play("Show");
    }

    /// <summary>
    /// Hide the current ui screen with animation
    /// </summary>
    public virtual void Hide()
    {
        // Only a selected screen plays Hide, so unselected screens are not animated.
        if (isSelected)
        {
            screenAnim.Play("Hide");
            isSelected = false;
        }
    }
}
