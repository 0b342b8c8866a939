using UnityEngine;

/// <summary>
/// Pickup square worth point points to the hero that touches it.
/// </summary>
public class Squarecik : MonoBehaviour
{
    public int point;
    public SpriteRenderer spriteRenderer;

    public void Initialize(int point, float scale, Color color)
    {
        this.point = point;
        transform.localScale = Vector3.one * scale;
        spriteRenderer.color = color;
    }
}
