/*
 * Slides its RectTransform to y = 200 (Show) or y = -200 (Hide) with a frame-rate scaled lerp. A
 * static Instance gives access to it, and one stored coroutine makes sure only one slide runs at a
 * time.
 */
using System.Collections;
using UnityEngine;

public class TutorialPopupWebGL : MonoBehaviour
{
    private IEnumerator tutorialCoroutine;

    #region singleton
    #region property
    public static TutorialPopupWebGL Instance
    {
        get
        {
            return _instance;
        }
    }
    #endregion property

    private static TutorialPopupWebGL _instance = null;

    private void Awake()
    {
        // Each Awake overwrites the reference, so the last instance to wake is the one returned.
        _instance = this;
    }
    #endregion singleton

    public void Show()
    {
        // Stopping the running slide first keeps a Show and a Hide from pulling against each
        // other.
        if (tutorialCoroutine != null) StopCoroutine(tutorialCoroutine);
        tutorialCoroutine = Move2Transform(new Vector2(0, 200));
        StartCoroutine(tutorialCoroutine);
    }

    public void Hide()
    {
        if (tutorialCoroutine != null) StopCoroutine(tutorialCoroutine);
        tutorialCoroutine = Move2Transform(new Vector2(0, -200));
        StartCoroutine(tutorialCoroutine);
    }

    private IEnumerator Move2Transform(Vector2 targetPos)
    {
        RectTransform rt = GetComponent<RectTransform>();

        // The predicate runs once per frame and moves the rect as a side effect until it is close
        // enough.
        yield return new WaitUntil(() =>
        {
            // Moves 5 × deltaTime of the remaining gap each frame, about 8% at 60 fps, so the
            // slide slows as it nears the target.
            rt.anchoredPosition = Vector2.Lerp(rt.anchoredPosition, targetPos, 5 * Time.deltaTime);
            // The slide ends within 0.1 units of the target and does not snap to it exactly.
            if (Vector2.Distance(rt.anchoredPosition, targetPos) < 0.1f) return true;
            return false;
        });
    }
}
