using UnityEngine;

/// <summary>
/// Base of the player and AI heroes: a body chained to a hammer by a DistanceJoint2D. Collects
/// squares with the body and dies when another live hero's hammer hits it.
/// </summary>
public class Hero : MonoBehaviour
{
    /// <summary>
    /// Starts true: a unit that was never born is parked at (100,100) and counts as dead.
    /// </summary>
    public bool isDead = true;
    public float sessionTime;

    public SpriteRenderer body;
    public GameObject addonTwo;
    public Hammer hammer;
    public DistanceJoint2D distanceJoint;

    protected HeroType heroType;
    protected Vector2 jointPos;
    protected float jointDist;
    protected int index;

    public HeroType HeroType { get { return heroType; } }
    public string HeroName { get; protected set; }
    public int Point { get; protected set; }
    public int Kill { get; set; }
    public Color Color { get; protected set; }

    protected virtual void Start()
    {
        jointDist = distanceJoint.distance;
    }

    protected virtual void LateUpdate()
    {
    }

    public virtual void Born(int index, string name, int point, Vector3 position, Color color, bool respawn)
    {
        this.index = index;
        HeroName = name;
        Point = point;
        Kill = 0;
        Color = color;

        // Start may not have run yet on the first birth, so the chain length is read from the joint.
        transform.position = position;
        hammer.transform.position = position + Vector3.right * distanceJoint.distance;
        hammer.rigidbody.velocity = Vector2.zero;

        body.color = color;
        hammer.spriteRenderer.color = color;
        hammer.SetInitialScale(point);
        hammer.hero = this;

        if (heroType == HeroType.Player)
        {
            body.sprite = SkinHandler.instance.GetPlayerSkin();
        }
        else
        {
            body.sprite = SkinHandler.instance.GetRandomSkin(Random.Range(0, 100));
        }

        SetDead(false);
        sessionTime = Time.time;
    }

    public virtual void Die()
    {
        SetDead(true);
        PlayAddon2(false);
        GameManager.instance.GenerateSquarecik(Point, transform.position);
        GameManager.instance.MakeDead(index);
    }

    /// <summary>
    /// Swings the hammer on its chain toward direction.
    /// </summary>
    protected void Attack(Vector2 direction)
    {
        hammer.rigidbody.AddForce(direction * Values.instance.AttackForce);
        jointPos = direction * jointDist;
    }

    public void PlayAddon2(bool show)
    {
        addonTwo.SetActive(show);
    }

    public void RandomPointIncrease()
    {
        Point += (int)Random.Range(Values.instance.MinGrowth, Values.instance.MaxGrowth);
        hammer.IncreaseScale(Point);
    }

    protected void OnTriggerEnter2D(Collider2D other)
    {
        // The message also reaches the disabled twin component on this GameObject.
        if (!enabled || isDead)
        {
            return;
        }

        // Pooled squares sit under inactive parents, so only squares in play count.
        Squarecik square = other.GetComponent<Squarecik>();
        if (square != null && square.gameObject.activeInHierarchy)
        {
            Point += square.point;
            GameManager.instance.AddSquarecikToWaiting(square.transform);
            hammer.IncreaseScale(Point);
            return;
        }

        Hammer striker = other.GetComponent<Hammer>();
        if (striker != null && striker.hero != null && striker.hero != this && striker.hero.enabled && !striker.hero.isDead)
        {
            striker.Kill();
            Die();
        }
    }

    /// <summary>
    /// The unit's GameObject carries both AIHero and PlayerHero, and GetComponent&lt;Hero&gt;()
    /// may return either, so every twin keeps the same isDead.
    /// </summary>
    void SetDead(bool dead)
    {
        foreach (Hero twin in GetComponents<Hero>())
        {
            twin.isDead = dead;
        }
    }
}
