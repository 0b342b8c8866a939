/*
 * Sizes a hero's hammer from its points and shrinks it over time. Both sizing methods map points
 * through CalculateMassNew, capped at 1, and above 3000 points they use 1 directly. The initial
 * size also subtracts up to 0.4 at random and is floored at minScale. Start launches ScaleDown,
 * which shrinks the hammer each second.
 */
using UnityEngine;
using System.Collections;

public class Hammer : MonoBehaviour
{
    public Hero hero;
    public Collider2D collider;
    public SpriteRenderer spriteRenderer;
    public Rigidbody2D rigidbody;

    public float minScale = 0.18f;

    WaitForSeconds wfs = new WaitForSeconds(1);

    Vector3 oneV3 = Vector3.one;

    void Start()
    {
        StartCoroutine(ScaleDown());
    }

    public void Kill()
    {
        hero.Kill++;
    }

    public void SetInitialScale(float point)
    {
        float scale;

        if (point > 3000)
        {
            scale = 1;
        }
        else
        {
            scale = CalculateMassNew(point);
        }

        scale -= Random.Range(0f, 0.4f);

        if (scale < minScale)
        {
            scale = minScale;
        }
        else if(scale > 1)
        {
            scale = 1f;
        }

        transform.localScale = oneV3 * scale;
    }

    public void IncreaseScale(float point)
    {
        float scale;

        if (point > 3000)
        {
            scale = 1;
        }
        else
        {
            scale = CalculateMassNew(point);
        }

        if (scale > 1)
        {
            scale = 1f;
        }

        transform.localScale = oneV3 * scale;
    }

    protected IEnumerator ScaleDown()
    {
        while(true)
        {
            yield return wfs;

            // A step that would reach or pass minScale is skipped, so shrinking never goes below
            // the floor.
            if (transform.localScale.x - Values.instance.HammerScaleDownRate > minScale)
            {
                transform.localScale -= oneV3 * Values.instance.HammerScaleDownRate;
            }
        }
    }

    float CalculateMass(float point, float scale)
    {
        return scale + (1 - minScale) * (point / Values.instance.MaximumPlayerMass);
    }

    float CalculateMassNew(float point)
    {
        // The curve gives 0.18 at 0 points and about 0.90 at 2367.328 points, and it nears 1.62 as
        // points grow.
        return 0.18f + 1.442598f * point / (2367.328f + point);
    }
}
