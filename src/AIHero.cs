/*
 * Drives a computer-controlled hero each frame. LateUpdate first picks a target: the player when
 * GameManager asks for it, otherwise the closest hero while near the camera. It then does one of
 * three things: backs away from a player whose session began recently, chases and swings at a live
 * target, or wanders toward targetPos while swinging through the shared jsPositions direction
 * list. Wander destinations are random map points or the closest position held by
 * squarecikCollector, and isRandom records which kind is current. Die raises the static OnAIDead
 * so that nearby enabled AIHeroes head for the death spot, and Born re-enables the collector that
 * Die switches off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AIHero : Hero
{
    public delegate void AIEvent(Vector3 position);
    /// <summary>
    /// Static, so one death notifies every subscribed AIHero, the dying one included while it is
    /// still enabled.
    /// </summary>
    public static event AIEvent OnAIDead;

    [SerializeField]
    private Transform target;

    private Vector3 targetPos;

    private Vector3 closeRange;

    private float speed;
    private AIType aiType;
    private float attackAngle;
    private float targetAttackAngle;
    private float attackForce;
    private int lineIndex;
    public SquarecikCollector squarecikCollector;
    private Vector3 nextPos;
	private Vector2 currForce;
    /// <summary>
    /// True while targetPos is a random map point; only such destinations get replaced mid-route by
    /// a collected square.
    /// </summary>
    private bool isRandom;

    void OnEnable()
    {
        OnAIDead += AIHero_OnAIDead;
    }

    void OnDisable()
    {
        OnAIDead -= AIHero_OnAIDead;
    }

    private void AIHero_OnAIDead(Vector3 position)
    {
        // Squared distances avoid a square root: HammerHitRange² × 9 is (3 × HammerHitRange)², so
        // with a range of 2 any death within 6 units redirects this hero.
        if ((transform.position - position).sqrMagnitude < Values.instance.HammerHitRange * Values.instance.HammerHitRange * 9)
        {
            targetPos = position;
        }
    }
    public Vector3 Target
    {
        get
        {
            // Requires target to be set; it is null whenever the hero is far from the camera and
            // not forced onto the player.
            return target.position;
        }
    }

    protected override void Start()
    {
        base.Start();
        heroType = HeroType.AI;       
    }

    public override void Born(int index, string name, int point,Vector3 position, Color color, bool respawn)
    {
        base.Born(index, name, point,position, color, respawn);
        
        // The int overload of Random.Range excludes its upper bound, hence the + 1: the result is
        // 0, 1 or 2, one of the three AIType values.
        aiType = (AIType)UnityEngine.Random.Range((int)AIType.Beyond360, (int)AIType.Jump2Angle + 1);

        targetAttackAngle = UnityEngine.Random.Range(0, 360);
        // Step length Move uses each call; with HeroSpeedMul 0.2 it falls between 0.05 and 0.2
        // units.
        speed = UnityEngine.Random.Range(0.25f, 1f) * Values.instance.HeroSpeedMul;
        targetPos = GameManager.instance.GetRandomPositionInMap();
        isRandom = true;
		attackForce = 1f;

        lineIndex = UnityEngine.Random.Range(0, Values.instance.jsPositions.Length);

        squarecikCollector.gameObject.SetActive(true);
        // Drops squares remembered from the previous life.
        squarecikCollector.squarecikPositions.Clear();
    }

    IEnumerator AttackRoutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(0f, .5f));
            attackAngle = UnityEngine.Random.Range(0, 360);

            base.Attack(new Vector2(Mathf.Cos(attackAngle), Mathf.Sin(attackAngle)));
        }
    }

    protected override void LateUpdate()
    {
        if (!isDead)
        {
            bool canCheckTarget = FollowingCamera.instance.IsInsideOfLODRange(transform.position);

            if (GameManager.instance.ShouldTargetPlayer(transform.position))
            {
                target = GameManager.instance.heroes[Values.instance.PlayerIndex].transform;
            }
            else if (canCheckTarget)
            {
                DetectTarget();
            }
            else
            {
                target = null;
            }

            //Move the other direction from player
            if (Values.instance.PlayerIndex != -1 && Time.time - GameManager.instance.heroes[Values.instance.PlayerIndex].sessionTime < Values.instance.DontApproachToPlayerTimer
                && FollowingCamera.instance.IsInsideOfLOD0Range(transform.position))
            {
                // Steps toward this hero's position mirrored away from the player, i.e. straight
                // away from them, and draws a fresh destination for later; the earlier PlayerIndex
                // != -1 test short-circuits before heroes[-1] could be read.
                Move(transform.position + (transform.position - GameManager.instance.heroes[Values.instance.PlayerIndex].transform.position));
                targetPos = GameManager.instance.GetRandomPositionInMap();
            }
            else
            {
                if (target != null && !target.GetComponent<Hero>().isDead)
                {
                    // Chases until within hammer reach plus joint length; with range 2 and joint
                    // 1.5 the threshold is 3.5² = 12.25, so a target 3 units away is attacked
                    // instead.
                    if ((transform.position - target.position).sqrMagnitude > (Values.instance.HammerHitRange + distanceJoint.distance) * (Values.instance.HammerHitRange + distanceJoint.distance))
                    {
                        Move(target.position);
                    }
                    else
                    {              

                        attackAngle = Mathf.Atan2(target.position.y - transform.position.y, target.position.x - transform.position.x);
                        base.Attack(new Vector2(Mathf.Cos(attackAngle), Mathf.Sin(attackAngle)));
                    }
                }
                else
                {
                    if (transform.position != targetPos)
                    {
                        // Keeps the destination unless the player's session is recent and the
                        // destination lies in LOD0 range; then a new random one replaces it.
                        if (Values.instance.PlayerIndex == -1 || (Time.time - GameManager.instance.heroes[Values.instance.PlayerIndex].sessionTime) > Values.instance.DontApproachToPlayerTimer
                            || !FollowingCamera.instance.IsInsideOfLOD0Range(targetPos))
                        {
                            Move(targetPos);
                        }
                        else
                        {
                            targetPos = GameManager.instance.GetRandomPositionInMap();
                            Move(targetPos);
                        }

                        if(isRandom)
                        {
                            CheckTargetPosition();
                        }
                    }
                    else
                    {
                        // Arrived: the next destination is the closest collected square when there
                        // is one and the hero is near the camera, otherwise a random map point.
                        if(squarecikCollector.GetPositionListCount() > 0 && canCheckTarget)
                        {
                            targetPos = squarecikCollector.GetClosest(transform.position);
                            isRandom = false;
                        }
                        else
                        {
                            targetPos = GameManager.instance.GetRandomPositionInMap();
                            isRandom = true;
                        }
                    }
                    // Each wandering frame swings along the next stored direction; past the end
                    // the walk restarts at a random index rather than 0.
                    base.Attack(Values.instance.jsPositions[lineIndex]);
                    lineIndex++;
                    if (lineIndex >= Values.instance.jsPositions.Length)
                    {
                        lineIndex = UnityEngine.Random.Range(0, Values.instance.jsPositions.Length);
                    }
                }
            }
        }
        base.LateUpdate();
    }

    public void CheckTargetPosition()
    {
        if (squarecikCollector.GetPositionListCount() > 0)
        {
            targetPos = squarecikCollector.GetClosest(transform.position);
            isRandom = false;
        }
    }
    void Move(Vector3 position)
    {
        // Nothing moves while timeScale is 0; each step is a fixed length per call, not scaled by
        // frame time.
        if (Time.timeScale > 0)
        {
            nextPos = Vector3.MoveTowards(transform.position, position, speed);

            // Clamps to the square from -AreaSize to AreaSize on x and y; with AreaSize 50, an x
            // of 52 becomes 50.
            if (nextPos.x < -Values.instance.AreaSize)
            {
                nextPos.x = -Values.instance.AreaSize;
            }
            else if (nextPos.x > Values.instance.AreaSize)
            {
                nextPos.x = Values.instance.AreaSize;
            }
            if (nextPos.y < -Values.instance.AreaSize)
            {
                nextPos.y = -Values.instance.AreaSize;
            }
            else if (nextPos.y > Values.instance.AreaSize)
            {
                nextPos.y = Values.instance.AreaSize;
            }
            transform.position = nextPos;

            squarecikCollector.transform.position = nextPos;
        }
    }

    void Attack(Vector2 axes)
    {
        // Force along axes with a random sign and size: (1, 0) with a roll of 0.6 gives (1/30 ×
        // 0.6 × 100, 0) = (2, 0).
        hammer.rigidbody.AddForce(axes / 30 * UnityEngine.Random.Range(-1f, 1f) * 100);
        float angleRadians = Mathf.Atan2(axes.y, axes.x);
        
        jointPos = new Vector2(jointDist * Mathf.Cos(angleRadians), jointDist * Mathf.Sin(angleRadians));
    }

    public override void Die()
    {
        if (OnAIDead != null)
        {
        	// Broadcast with the position at death, before the collector is switched off and
        	// base.Die runs.
        	OnAIDead(transform.position);
        }
        squarecikCollector.gameObject.SetActive(false);
        base.Die();
    }

    void DetectTarget()
    {
        target = GameManager.instance.GetClosest(transform.position);

        float angle = UnityEngine.Random.Range(0, 360);
        float distance = UnityEngine.Random.Range(-Values.instance.HammerHitRange / 3, Values.instance.HammerHitRange / 3);
        // A random offset up to a third of HammerHitRange in a random direction, degrees turned
        // into radians.
        closeRange = new Vector3(distance * Mathf.Cos(Mathf.Deg2Rad * angle), distance * Mathf.Sin(Mathf.Deg2Rad * angle));
    }

    public void Locate(Vector3 pos)
    {
        // Moves hero and hammer together, preserving their offset.
        Vector3 offset = hammer.transform.position - transform.position;
        transform.position = pos;
        hammer.transform.position = pos + offset;
    }

    enum AIType
    {
        Beyond360,
        RotateThroughtAngle,
        Jump2Angle
    }
}
