/*
 * Shows a pulsing loading label while the Loading screen is up, and, when it is entered from Main,
 * starts the player's hero after a timed wait. The screen-change handler records the start time
 * and starts the wait coroutine. The coroutine polls real time for 2 seconds, swaps the label
 * text, waits 1 second more, then asks GameManager to create the hero. Reaching the Game screen
 * first sets isStopped, so the coroutine skips hero creation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using MovementEffects;
using System.Collections.Generic;
using DG.Tweening;

public class LoadingScreen : MonoBehaviour 
{
	private float openTime;

	private bool isStopped;

	public Text text;

	void OnEnable()
	{
		UIScreenController.OnScreenChanged += Handle_OnScreenChange;
	}
	
	void OnDisable()
	{
		UIScreenController.OnScreenChanged -= Handle_OnScreenChange;
	}
	
	public void Handle_OnScreenChange(UIScreenType current, UIScreenType previous)
	{
        if (current == UIScreenType.Loading && previous == UIScreenType.Main)
		{
            text.text = LanguageHandler.language.loading.locating;

            // Real time is used, so the 2-second wait still runs if Time.timeScale is zero.
            openTime = Time.realtimeSinceStartup;
			isStopped = false;
			Timing.RunCoroutine(WaitAndRegenerateGame());
		}
		else if (current == UIScreenType.Game)
		{
			isStopped = true;
		}

        if (current == UIScreenType.Loading)
        {
            // A loop count of -1 repeats without end, scaling 1 to 1.1 and back every 0.4 s, until
            // the kill below on leaving Loading.
            this.transform.DOScale(1.1f, 0.4f).SetLoops(-1, LoopType.Yoyo);
        }
        else if (previous == UIScreenType.Loading)
        {
            this.transform.DOKill();
            this.transform.localScale = Vector3.one;
        }
	}

	private IEnumerator<float> WaitAndRegenerateGame()
	{
		while (Time.realtimeSinceStartup - openTime < 2)
		{
			yield return 0f;
		}

		// Read once after the 2-second wait; it is not checked again after the 1-second wait.
		if (!isStopped)
		{
            text.text = LanguageHandler.language.loading.joining;

            yield return Timing.WaitForSeconds(1);
			GameManager.instance.CreatePlayerHero();

		}
	}
}
