using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Trigger circle that AIHero moves along with its hero; remembers the squares inside it.
/// </summary>
public class SquarecikCollector : MonoBehaviour
{
    public List<Transform> squarecikPositions = new List<Transform>();

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<Squarecik>() != null && !squarecikPositions.Contains(other.transform))
        {
            squarecikPositions.Add(other.transform);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        squarecikPositions.Remove(other.transform);
    }

    /// <summary>
    /// Drops squares that went back to an inactive pool before counting.
    /// </summary>
    public int GetPositionListCount()
    {
        squarecikPositions.RemoveAll(square => square == null || !square.gameObject.activeInHierarchy);
        return squarecikPositions.Count;
    }

    /// <summary>
    /// Position of the square nearest to position, or position itself when none is in play.
    /// </summary>
    public Vector3 GetClosest(Vector3 position)
    {
        Vector3 closest = position;
        float minDistance = float.MaxValue;

        for (int i = 0; i < squarecikPositions.Count; i++)
        {
            Transform square = squarecikPositions[i];
            if (square == null || !square.gameObject.activeInHierarchy)
            {
                continue;
            }

            float distance = (square.position - position).sqrMagnitude;
            if (distance < minDistance)
            {
                minDistance = distance;
                closest = square.position;
            }
        }

        return closest;
    }
}
