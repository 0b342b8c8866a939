/*
 * Holds references to two screen panels and a unit X vector; its Awake does nothing.
 */
using UnityEngine;

public class iPhoneXUI : MonoBehaviour
{

    public RectTransform MainMenu;
    public RectTransform GameScreen;
    private Vector3 vec3X = new Vector3(1f,0f,0f);
    private void Awake()
    {
        
    }
}
