/*
 * Forwards UI button clicks as direction numbers to static listeners, and reloads the first scene
 * in the build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIEventManager : MonoBehaviour {
	public delegate void DirectionButtonClickEvent(int direction);
	public static event DirectionButtonClickEvent OnDirectionButtonClick;
	public void ClickDirectionButton(int direction){
		if (OnDirectionButtonClick != null) {
			// Only directions 0 through 5 reach listeners; for example 6 or -1 is dropped
			// silently.
			if (direction >= 0 && direction <= 5) {
				OnDirectionButtonClick (direction);
			}
		}
	}
	public void Reload()
	{
		SceneManager.LoadScene(0);
	}
}
