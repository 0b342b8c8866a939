using UnityEngine;

/// <summary>
/// Screen component with no behavior of its own.
/// </summary>
public class TutorialScreen : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
    }
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
