/*
 * Runs one match: it pools Squarecik pickups under three parents (active, waiting and LOD), fills
 * a fixed array of hero slots from a queue of pending spawns, and answers target queries for AI
 * heroes. Start creates every pickup and unit up front, queues the AI spawns by size tier and
 * squares the level distances. It then starts a timed coroutine that feeds pickups back into the
 * field and a per-frame coroutine that births queued heroes into free slots. LateUpdate moves
 * pickups between the three parents by camera LOD range. MakeDead frees a slot and queues a
 * replacement for each AI death, while the player's death raises OnGameEnd.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Singleton set in Awake. A second GameManager destroys its own GameObject and leaves this
    /// reference unchanged.
    /// </summary>
    public static GameManager instance = null;

    public Transform unitContainer;

    public Squarecik squarecikPrefab;
    /// <summary>
    /// Live pickups sit under squarecikler. Idle ones are parked under waitingSquarecikler, and
    /// ones in the outer LOD band under LODSquarecikler. Start deactivates both of those parents,
    /// so their children are hidden without touching each child's own active flag.
    /// </summary>
    public Transform squarecikler;
    public Transform waitingSquarecikler;
    public Transform LODSquarecikler;
    WaitForSeconds squarecikInterval;
    /// <summary>
    /// Round-robin cursor into the children of squarecikler, or -1 when it has none. It is only
    /// moved through IncrementSquarecikIndex.
    /// </summary>
    int squarecikIndex = 0;
    public float squareScaleFactor;

    public Transform unitTransform;
    public ScoreUIController scoreUI;
    /// <summary>
    /// Slot i pairs with child i of unitContainer, and a null entry marks an idle slot.
    /// GetIdleHeroIndex and MakeDead rely on this mapping.
    /// </summary>
    public Hero[] heroes;
    public float searchAngleFreq;
    /// <summary>
    /// Unit direction vectors spaced searchAngleFreq degrees apart; for example, a step of 30 gives
    /// 12 entries.
    /// </summary>
    Vector2[] rads;

    public delegate void GameActions();
    public static event GameActions OnGameStart;
    public static event GameActions OnGameEnd;

    /// <summary>
    /// AI slots left for the small tier after the player, medium and big tiers are reserved.
    /// GetPointByAICount reads it through this.smallAICount.
    /// </summary>
    int smallAICount;

    /// <summary>
    /// Each value is stored squared, so callers compare it against sqrMagnitude without taking a
    /// square root.
    /// </summary>
    float AITargetDistanceLevelOne;
    float AITargetDistanceLevelTwo;
    float AITargetDistanceLevelThree;
    float AITargetDistanceLevelFour;
    float AITargetDistanceLevelFive;
    float AITargetDistanceLevelSix;
    float AITargetDistanceLevelSeven;
    float AITargetDistanceLevelEight;
    float AITargetDistanceLevelNine;

    /// <summary>
    /// FIFO queue of pending births. CreateHeroRoutine takes from the head, and MakeDead appends to
    /// the tail.
    /// </summary>
    List<WaitingHero> waitingHeroList = new List<WaitingHero>();

    WaitForEndOfFrame wfeof = new WaitForEndOfFrame();

    void Awake ()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// The player events are static, so without this the subscriptions would keep calling into a
    /// destroyed manager.
    /// </summary>
    void OnDestroy()
    {
        PlayerHero.OnPlayerDied -= PlayerHero_OnPlayerDied;
        PlayerHero.OnPlayerBorn -= PlayerHero_OnPlayerBorn;
    }

	void Start ()
    {
        // Birth and death both route to the same cleanup, which sends off-camera high-value
        // pickups back to the waiting pool.
        PlayerHero.OnPlayerDied += new PlayerHero.PlayerDieEvent(PlayerHero_OnPlayerDied);
        PlayerHero.OnPlayerBorn += new PlayerHero.PlayerBornEvent(PlayerHero_OnPlayerBorn);
        
        squarecikIndex = 0;
        // Each initial pickup gets a random position whose x and y both fall between -AreaSize and
        // AreaSize.
        for (int i = 0; i < Values.instance.InitialSquarecikCount; i++)
        {
            Squarecik squarecik = Instantiate(squarecikPrefab, new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0), Quaternion.identity, squarecikler);
            squarecik.Initialize(1, 0.25f, GetRandomColor());
        }
        // The spare pickups fill the pool up to SquarecikCount plus SquarecikBufferCount. For
        // example, 200 + 50 - 100 initial gives 150 pickups parked at x = 100 under the waiting
        // parent.
        for (int i = 0; i < Values.instance.SquarecikCount + Values.instance.SquarecikBufferCount - Values.instance.InitialSquarecikCount; i++)
        {
            Squarecik squarecik = Instantiate(squarecikPrefab, Vector3.right * 100, Quaternion.identity, squarecikler);
            AddSquarecikToWaiting(squarecik.transform);
            squarecik.Initialize(1, 0.25f, GetRandomColor());
        }
        waitingSquarecikler.gameObject.SetActive(false);
        LODSquarecikler.gameObject.SetActive(false);
        squarecikInterval = new WaitForSeconds(Values.instance.SquarecikGenerationTime);


        // One unit is created per slot, and its first child, the hero body, is parked at (100,
        // 100) until it is born.
        heroes = new Hero[Values.instance.PlayerCount];
        for (int i = 0; i < Values.instance.PlayerCount; i++)
        {
            Transform unit = Instantiate(unitTransform, unitContainer);
            unit.GetChild(0).position = new Vector3(100, 100, 0);
        }

        // The array is sized by the truncated count of steps in 360 degrees.
        rads = new Vector2[(int)(360 / searchAngleFreq)];
        for (int i = 0; i < (int)(360 / searchAngleFreq); i++)
        {
            rads[i] = new Vector2(Mathf.Cos(Mathf.Deg2Rad * i * searchAngleFreq), Mathf.Sin(Mathf.Deg2Rad * i * searchAngleFreq));
        }

        // Big AI start with a mass from 600 up to, but not including, the larger of the stored
        // highscore and 1200, since integer Random.Range excludes its upper bound.
        for (int i = 0; i < Values.instance.BigAICount; i++)
        {
            waitingHeroList.Add
            (
                new WaitingHero
                (
                   HeroType.AI,
                   Values.instance.Names[Random.Range(0, Values.instance.Names.Length)],
                   GetRandomPositionInMap(),
                   Random.Range(600, ScoreManager.instance.Highscore > 1200 ? ScoreManager.instance.Highscore : 1200),
                   GetRandomColorFromBuffer(),
                   false
                )
            );
        }

        for (int i = 0; i < Values.instance.MediumAICount; i++)
        {
            waitingHeroList.Add
                (
                    new WaitingHero
                    (
                        HeroType.AI,
                        Values.instance.Names[Random.Range(0, Values.instance.Names.Length)],
                        GetRandomPositionInMap(),
                        Random.Range(300, 600),
                        GetRandomColorFromBuffer(),
                        false
                    )
                );
        }

        // The 1 reserves the player's slot. For example, 20 slots with 3 big and 5 medium AI leave
        // 11 small ones.
        smallAICount = Values.instance.PlayerCount - 1 - Values.instance.MediumAICount - Values.instance.BigAICount;
        for (int i = 0; i < smallAICount; i++)
        {
            waitingHeroList.Add
                (
                    new WaitingHero
                    (
                        HeroType.AI,
                        Values.instance.Names[Random.Range(0, Values.instance.Names.Length)],
                        GetRandomPositionInMap(),
                        Random.Range(Values.instance.MinimumPlayerMass, 300),
                        GetRandomColorFromBuffer(),
                        false
                    )
                );
        }

        // The nine level radii are squared once here and then used by ShouldTargetPlayer and
        // GetClosest.
        AITargetDistanceLevelOne = Values.instance.LevelOneDistance * Values.instance.LevelOneDistance;
        AITargetDistanceLevelTwo = Values.instance.LevelTwoDistance * Values.instance.LevelTwoDistance;
        AITargetDistanceLevelThree = Values.instance.LevelThreeDistance * Values.instance.LevelThreeDistance;
        AITargetDistanceLevelFour = Values.instance.LevelFourDistance * Values.instance.LevelFourDistance;
        AITargetDistanceLevelFive = Values.instance.LevelFiveDistance * Values.instance.LevelFiveDistance;
        AITargetDistanceLevelSix = Values.instance.LevelSixDistance * Values.instance.LevelSixDistance;
        AITargetDistanceLevelSeven = Values.instance.LevelSevenDistance * Values.instance.LevelSevenDistance;
        AITargetDistanceLevelEight = Values.instance.LevelEightDistance * Values.instance.LevelEightDistance;
        AITargetDistanceLevelNine = Values.instance.LevelNineDistance * Values.instance.LevelNineDistance;

        // Both coroutines loop forever and live as long as this component.
        StartCoroutine(SquarecikRoutine());
        StartCoroutine(CreateHeroRoutine());
    }

    /// <summary>
    /// Puts count pickups into play. For each one it takes, in order, a waiting pickup, then an LOD
    /// pickup, and otherwise relocates the first active pickup out of camera view, scanning from
    /// the cursor to the end of the active list.
    /// </summary>
    void AddSquarecikToGame(int count)
    {
        for (int i = 0; i < count; i++)
        {
            if (waitingSquarecikler.childCount > 0)
            {
                Transform squarecik = waitingSquarecikler.GetChild(0);
                squarecik.position = new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0);
                AddSquarecikToSquarecikler(squarecik);
            }
            else if (LODSquarecikler.childCount > 0)
            {
                Transform squarecik = LODSquarecikler.GetChild(0);
                squarecik.position = new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0);
                AddSquarecikToSquarecikler(squarecik);
            }
            else
            {
                IncrementSquarecikIndex();

                // The j > -1 test stops the scan when the cursor is -1 because there are no active
                // children. If every scanned pickup is on camera, none is moved on that pass.
                for (int j = squarecikIndex; j < squarecikler.childCount && j > -1; j++)
                {
                    Transform squarecik = squarecikler.GetChild(j);
                    if (!FollowingCamera.instance.IsInsideOfCamera2D(squarecik.position))
                    {
                        squarecik.position = new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0);
                        IncrementSquarecikIndex();
                        break;
                    }
                    IncrementSquarecikIndex();
                }
            }
        }
    }

    /// <summary>
    /// Reparenting under the inactive waiting parent hides the pickup, and the position x = 100
    /// parks it away from the map.
    /// </summary>
    public void AddSquarecikToWaiting(Transform squarecik)
    {
        squarecik.SetParent(waitingSquarecikler);
        squarecik.position = Vector3.right * 100;
    }

    /// <summary>
    /// The LOD parent is inactive, so the pickup stops rendering but keeps its position for
    /// UpdateSquarecikler to check.
    /// </summary>
    public void AddSquarecikToLOD(Transform squarecik)
    {
        squarecik.SetParent(LODSquarecikler);
    }

    public void AddSquarecikToSquarecikler(Transform squarecik)
    {
        squarecik.SetParent(squarecikler);
        // The child is activated in case it was switched off directly, since its visibility also
        // needs the active squarecikler parent.
        squarecik.gameObject.SetActive(true);
    }

    /// <summary>
    /// Drops count points near position as pickups of falling size, each worth multiplyer squared
    /// points. With 47, a multiplyer of 3 gives 5 pickups of 9 with remainder 2. A multiplyer of 2
    /// then gives none, and a multiplyer of 1 gives 2 pickups of 1. Each pickup is scaled by
    /// multiplyer times squareScaleFactor.
    /// </summary>
    public void GenerateSquarecik(int count, Vector3 position)
    {
        // Larger drops start with bigger pieces: up to 10 points starts at 1, and more than 280
        // starts at 8.
        int multiplyer = 1;

        if (count <= 10)
        {
            multiplyer = 1;
        }
        else if (count <= 30)
        {
            multiplyer = 2;
        }
        else if (count <= 60)
        {
            multiplyer = 3;
        }
        else if (count <= 100)
        {
            multiplyer = 4;
        }
        else if (count <= 150)
        {
            multiplyer = 5;
        }
        else if (count <= 210)
        {
            multiplyer = 6;
        }
        else if (count <= 280)
        {
            multiplyer = 7;
        }
        else
        {
            multiplyer = 8;
        }
        Vector3 newPosition = Vector3.zero;
        int squarecikCount = 0;
        int pointCountPerSquare = 0;
        do
        {
            pointCountPerSquare = multiplyer * multiplyer;
            // Integer division gives the number of pickups at this size, and the remainder carries
            // over to the next smaller size.
            squarecikCount = count / pointCountPerSquare;
            count %= pointCountPerSquare;

            // The cursor is advanced before each size pass, so reuse of active pickups rotates
            // through the list.
            IncrementSquarecikIndex();
            Transform squarecik;
            if (squarecikIndex != -1)
            {
                squarecik = squarecikler.GetChild(squarecikIndex);
            }
            for (int i = 0; i < squarecikCount; i++)
            {
                // The source order matches AddSquarecikToGame: waiting, then LOD, then an active
                // pickup outside camera view found from the cursor.
                if (waitingSquarecikler.childCount > 0)
                {
                    squarecik = waitingSquarecikler.GetChild(0);
                    AddSquarecikToSquarecikler(squarecik);
                }
                else if (LODSquarecikler.childCount > 0)
                {
                    squarecik = LODSquarecikler.GetChild(0);
                    for (int j = 0; j < LODSquarecikler.childCount; j++)
                    {
                        if (!FollowingCamera.instance.IsInsideOfCamera2D(squarecik.position))
                        {
                            AddSquarecikToSquarecikler(squarecik);
                            break;
                        }
                    }
                }
                else
                {
                    squarecik = squarecikler.GetChild(squarecikIndex);
                    for (int j = squarecikIndex; j < squarecikler.childCount; j++)
                    {
                        squarecik = squarecikler.GetChild(j);
                        if (!FollowingCamera.instance.IsInsideOfCamera2D(squarecik.position))
                        {
                            break;
                        }
                        IncrementSquarecikIndex();
                    }
                }
                // Each reused pickup is reinitialised with this pass's point value and scale and a
                // random palette color.
                Squarecik output = squarecik.gameObject.GetComponent<Squarecik>();
                output.Initialize(pointCountPerSquare, multiplyer * squareScaleFactor, GetRandomColor());

                newPosition.x = position.x + Random.Range(-2f, 2f);
                newPosition.y = position.y + Random.Range(-2f, 2f);

                // Any running tween on the transform is stopped, so a recycled pickup is not
                // pulled away by an earlier DOMove.
                squarecik.DOKill();

                // On screen, the pickup starts at the drop point and slides to a spot within plus
                // or minus 2 units, taking distance / 3 seconds (3 units per second). Off screen,
                // it is placed at that spot directly.
                if (FollowingCamera.instance.IsInsideOfCamera2D(position))
                {
                    squarecik.position = position;
                    squarecik.DOMove(newPosition, Vector3.Distance(newPosition, squarecik.position) / 3);
                }
                else
                {
                    squarecik.position = newPosition;
                }

                
            }
            // The do-while runs once for every multiplyer value down to 1, so the 1-point pass
            // absorbs whatever remainder is left.
            multiplyer--;
        } while (multiplyer > 0);
    }

    /// <summary>
    /// The drawn color is removed, so AI holding buffer colors do not share one until it is
    /// returned. MakeDead returns it on death. The buffer must hold at least one color when this is
    /// called.
    /// </summary>
    Color GetRandomColorFromBuffer()
    {
        int idx = Random.Range(0, Values.instance.ColorBuffer.Count);
        Color ret = Values.instance.ColorBuffer[idx];
        Values.instance.ColorBuffer.RemoveAt(idx);
        return ret;
    }

    Color GetRandomColor()
    {
        int idx = Random.Range(0, Values.instance.Colors.Count);
        return Values.instance.Colors[idx];
   }

    /// <summary>
    /// Returns the first null slot, or -1 when every slot is occupied.
    /// </summary>
    public int GetIdleHeroIndex()
    {
        for (int i = 0; i < heroes.Length; i++)
        {
            if (heroes[i] == null)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Finds the nearest other hero inside LOD range and inside the level-two radius. The caller's
    /// own position and the player's position are skipped. A hero in LOD0 range is accepted only
    /// when there is no player or the player's session is older than DontApproachToPlayerTimer.
    /// Returns null if no hero qualifies.
    /// </summary>
    public Transform GetClosest(Vector3 position)
    {
        Transform output = null;
        float minDistance = float.MaxValue;

        float distance;
        Vector3 heroPosition = Vector3.zero;

        bool playerAlive = false;
        // A PlayerIndex of -1 means there is no live player, so there is no position to exclude.
        if (Values.instance.PlayerIndex != -1)
        {
            heroPosition = heroes[Values.instance.PlayerIndex].transform.position;
            playerAlive = true;
        }

        for (int i = 0; i < unitContainer.childCount; i++)
        {
            distance = (unitContainer.GetChild(i).GetChild(0).position - position).sqrMagnitude;
            Transform hero = unitContainer.GetChild(i).GetChild(0);
            Vector3 targetPosition = hero.position;
            // The order of the tests is cheap first: a squared distance that is not smaller than
            // minDistance skips the player and LOD0 checks.
            if (targetPosition != position && FollowingCamera.instance.IsInsideOfLODRange(targetPosition) && minDistance > distance && distance < AITargetDistanceLevelTwo)
            {
                if (!playerAlive || targetPosition != heroPosition)
                {
                    if(!FollowingCamera.instance.IsInsideOfLOD0Range(hero.position) || Values.instance.PlayerIndex == -1 || (Time.time - instance.heroes[Values.instance.PlayerIndex].sessionTime > Values.instance.DontApproachToPlayerTimer))
                    {
                        minDistance = distance;
                        output = hero;
                    }
                }
            }
        }

        return output;
    }

    /// <summary>
    /// Returns true once any tier matches, checking tiers in order: the player's points must exceed
    /// that level's point threshold and the caller must be inside that level's squared radius. At
    /// or above LevelTenPoint, the player is targeted at any distance. With no player it returns
    /// false.
    /// </summary>
    public bool ShouldTargetPlayer(Vector3 position)
    {
        if (Values.instance.PlayerIndex == -1)
        {
            return false;
        }

        Hero player = heroes[Values.instance.PlayerIndex];

        Vector3 dis = player.transform.position - position;
        float distance = dis.sqrMagnitude;

        if (player.Point > Values.instance.LevelOnePoint && distance < AITargetDistanceLevelOne)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelTwoPoint && distance < AITargetDistanceLevelTwo)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelThreePoint && distance < AITargetDistanceLevelThree)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelFourPoint && distance < AITargetDistanceLevelFour)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelFivePoint && distance < AITargetDistanceLevelFive)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelSixPoint && distance < AITargetDistanceLevelSix)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelSevenPoint && distance < AITargetDistanceLevelSeven)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelEightPoint && distance < AITargetDistanceLevelEight)
        {
            return true;
        }
        if (player.Point > Values.instance.LevelNinePoint && distance < AITargetDistanceLevelNine)
        {
            return true;
        }
        if (player.Point >= Values.instance.LevelTenPoint)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Frees the slot before anything else, then disables the hero and parks it at (100, 100) so a
    /// later birth can reuse the unit. A slot that is already empty does nothing.
    /// </summary>
    public void MakeDead(int index)
    {
        if (heroes[index] != null)
        {
            Hero diedHero = heroes[index];
            heroes[index] = null;
            diedHero.enabled = false;
            diedHero.transform.position = new Vector3(100, 100, 0);

            // A dead AI is requeued at a random point, resampled until it lies outside camera
            // view.
            if (diedHero.HeroType != HeroType.Player)
            {
                Vector3 newPosition;
                int point = Values.instance.MinimumPlayerMass;

                if (Values.instance.PlayerIndex != -1)
                {
                    do
                    {
                        newPosition = new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0);
                    } while (FollowingCamera.instance.IsInsideOfCamera2D(newPosition));

                    // While the player's last rank is 3 or better, Random.Range(0, 20) < 1 gives a
                    // 1-in-20 chance that the respawn gets 80 to 120% of the player's points, but
                    // at least MinimumPlayerMass. For example, a player with 1000 points gives 800
                    // to 1200.
                    if (ScoreManager.instance.LastRank <= 3)
                    {
                        if(Random.Range(0, 20) < 1)
                        {
                            int tmp = (int)Random.Range(heroes[Values.instance.PlayerIndex].Point * 0.8f, heroes[Values.instance.PlayerIndex].Point * 1.2f);
                            point = tmp > Values.instance.MinimumPlayerMass ? tmp : Values.instance.MinimumPlayerMass;
                        }
                        else
                        {
                            point = GetPointByAICount();
                        }
                    }
                    else
                    {
                        point = GetPointByAICount();
                    }
                }
                else
                {
                    do
                    {
                        newPosition = new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0);
                    } while (FollowingCamera.instance.IsInsideOfCamera2D(newPosition));

                    point = GetPointByAICount();
                }

                // A 5-in-20 chance keeps the same name and color. Otherwise the old color goes
                // back to the buffer before a new one is drawn, so the hero can draw its own color
                // again.
                if(Random.Range(0, 20) < 5)
                {
                    waitingHeroList.Add
                    (
                        new WaitingHero
                        (
                            diedHero.HeroType,
                            diedHero.HeroName,
                            newPosition,
                            point,
                            diedHero.Color,
                            true
                        ) 
                    );
                }
                else
                {
                    Values.instance.ColorBuffer.Add(diedHero.Color);
                    waitingHeroList.Add
                        (
                            new WaitingHero
                            (
                                diedHero.HeroType,
                                Values.instance.Names[Random.Range(0, Values.instance.Names.Length)],
                                newPosition,
                                point,
                                GetRandomColorFromBuffer(),
                                true
                            )
                        );
                }
                

                SendScoresToUI();
            }
            else
            {
                // The player's color is returned to the buffer and the game-over screen is opened
                // before listeners hear OnGameEnd.
                Values.instance.ColorBuffer.Add(diedHero.Color);
                UIScreenController.instance.OpenGameOver();
                if (OnGameEnd != null)
                {
                    OnGameEnd();
                }
            }
        }
    }

    /// <summary>
    /// Counts the current score entries by tier, skipping the entry at index LastRank, and returns
    /// a mass for the first tier below its configured count. The tiers are above 600 for big, 301
    /// to 600 for medium and the rest for small. If every tier is full, it returns
    /// MinimumPlayerMass. infos holds the list from the latest SendScoresToUI call.
    /// </summary>
    int GetPointByAICount()
    {
        int bigAICount = 0;
        int mediumAICount = 0;
        // This local shadows the field, so the field is read through this.smallAICount.
        int smallAICount = 0;

        for (int i = 0; i < infos.Count; i++)
        {
            if (i != ScoreManager.instance.LastRank)
            {
                if(infos[i].score > 600)
                {
                    bigAICount++;
                }
                else if(infos[i].score <= 600 && infos[i].score > 300)
                {
                    mediumAICount++;
                }
                else
                {
                    smallAICount++;
                }
            }
        }

        if(bigAICount < Values.instance.BigAICount)
        {
            return Random.Range(600, ScoreManager.instance.Highscore > 1200 ? ScoreManager.instance.Highscore : 1200);
        }
        else if(mediumAICount < Values.instance.MediumAICount)
        {
            return Random.Range(300, 600);
        }
        else if(smallAICount < this.smallAICount)
        {
            return Random.Range(Values.instance.MinimumPlayerMass, 300);
        }

        return Values.instance.MinimumPlayerMass;
    }

    /// <summary>
    /// Every SquarecikGenerationTime seconds, SquarecikGenerationRate pickups are put back into
    /// play.
    /// </summary>
    IEnumerator SquarecikRoutine()
    {
        while(true)
        {
            yield return squarecikInterval;
            AddSquarecikToGame(Values.instance.SquarecikGenerationRate);
        }
    }

    /// <summary>
    /// Births at most one queued hero per frame, at the end of the frame. When every slot is full,
    /// the head entry stays queued and is tried again on the next frame.
    /// </summary>
    IEnumerator CreateHeroRoutine()
    {
        while(true)
        {
            yield return wfeof;
            if (waitingHeroList.Count != 0)
            {
                WaitingHero waitingHero = waitingHeroList[0];

                int idx = GetIdleHeroIndex();
                if (idx > -1)
                {
                    if(waitingHero.heroType == HeroType.AI)
                    {
                        heroes[idx] = unitContainer.GetChild(idx).GetChild(0).GetComponent<AIHero>();
                    }
                    heroes[idx].Born(idx, waitingHero.name, waitingHero.point, waitingHero.position, waitingHero.color, waitingHero.respawn);
                    heroes[idx].enabled = true;
                    // The entry is removed only after a successful birth, so nothing in the queue
                    // is lost while slots are full.
                    waitingHeroList.RemoveAt(0);
                }
            }
        }
    }

    /// <summary>
    /// Births an AI with 0 points after waiting one frame, and only if a slot is free.
    /// </summary>
    IEnumerator CreateAIHeroRoutine(string name, Vector3 position, Color color)
    {
        yield return null;

        int idx = GetIdleHeroIndex();
        if (idx > -1)
        {
            heroes[idx] = unitContainer.GetChild(idx).GetChild(0).GetComponent<AIHero>();
            heroes[idx].Born(idx, name, 0, position, color, true);
            heroes[idx].enabled = true;
        }
    }

    /// <summary>
    /// Spawns the player 10 units inside the map edges. Any AI whose body ("Hero") or "Hammer"
    /// collider lies within MinSpawnDistance is moved to a point at least that far from the spawn.
    /// The resampling yields a frame between tries. It then births the player, scatters 3 or 4
    /// clumps of 5 to 49 points 3 to 8 units around it, opens the game UI, raises OnGameStart and
    /// refreshes the scores.
    /// </summary>
    IEnumerator CreatePlayerHeroRoutine()
    {
        int idx = GetIdleHeroIndex();
        if (idx > -1)
        {
            Vector3 p = new Vector3(Random.Range(Values.instance.AreaSize - 10, -Values.instance.AreaSize + 10), Random.Range(Values.instance.AreaSize - 10, -Values.instance.AreaSize + 10), 0);
            heroes[idx] = unitContainer.GetChild(idx).GetChild(0).GetComponent<PlayerHero>();
            var hits = Physics2D.OverlapCircleAll(p, Values.instance.MinSpawnDistance);
            for (int i = 0; i < hits.Length; i++)
            {
                AIHero ai = null;
                // Colliders are matched by GameObject name. A hammer leads to its owner, and the
                // owner is moved only if it is an AIHero.
                if (hits[i].transform.name.Equals("Hero"))
                {
                    ai = hits[i].transform.GetComponent<AIHero>();
                }
                else if (hits[i].transform.name.Equals("Hammer"))
                {
                    ai = hits[i].transform.GetComponent<Hammer>().hero as AIHero;
                }

                if(ai != null)
                {
                    Vector3 pos;
                    Vector3 dis;
                    do
                    {
                        pos = new Vector3(Random.Range(Values.instance.AreaSize - 5, -Values.instance.AreaSize + 5), Random.Range(Values.instance.AreaSize - 5, -Values.instance.AreaSize + 5), 0);
                        yield return null;
                        dis = pos - p;
                    } while (dis.sqrMagnitude < Values.instance.MinSpawnDistance * Values.instance.MinSpawnDistance);

                    ai.Locate(pos);
                }
                
            }

            heroes[idx].Born(idx, Values.instance.PlayerName, Values.instance.MinimumPlayerMass, p, Values.instance.Colors[Values.instance.SelectedColorIndex], true);
            heroes[idx].enabled = true;

            int randomSquarecikCount = Random.Range(3, 5);
            for (int i = 0; i < randomSquarecikCount; i++)
            {
                GenerateSquarecik(Random.Range(5, 50), heroes[idx].transform.position + (Vector3)(Random.insideUnitCircle * Random.Range(3f, 8f)));
            }

            UIScreenController.instance.OpenGame();
            if (OnGameStart != null)
            {
                OnGameStart();
            }

            SendScoresToUI();
        }
    }

    /// <summary>
    /// Births an AI at once with 0 points, a random name, a random position and a random HSV color.
    /// </summary>
    void CreateAIHero()
    {
        int idx = GetIdleHeroIndex();
        if (idx > -1)
        {
            heroes[idx] = unitContainer.GetChild(idx).GetChild(0).GetComponent<AIHero>();
            heroes[idx].Born(idx, Values.instance.Names[Random.Range(0, Values.instance.Names.Length)], 0, new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0), Random.ColorHSV(), true);
            heroes[idx].enabled = true;
        }
    }

    /// <summary>
    /// This runs as a coroutine so that moving overlapping AI can span several frames.
    /// </summary>
    public void CreatePlayerHero()
    {
        StartCoroutine(CreatePlayerHeroRoutine());
    }

    /// <summary>
    /// Scoreboard entries shared with GetPointByAICount. They are rebuilt from the occupied slots
    /// on each call and sorted by score, highest first.
    /// </summary>
    List<ScoreInfo> infos = new List<ScoreInfo>();
    void SendScoresToUI()
    {
        infos.Clear();

        for (int i = 0; i < heroes.Length; i++)
        {
            Hero hero = heroes[i];
            if (hero != null)
            {
                infos.Add(new ScoreInfo(i, hero.HeroName, hero.Point, hero.Kill));
            }
        }

        infos.Sort(delegate (ScoreInfo a, ScoreInfo b) {
            return b.score.CompareTo(a.score);
        });

        scoreUI.UpdateScoreList(infos);
    }

    /// <summary>
    /// Resamples only while the player is within the DontApproachToPlayerTimer grace period and the
    /// point falls in LOD0 range. Otherwise the first sample is returned.
    /// </summary>
    public Vector3 GetRandomPositionInMap()
    {
        Vector3 pos = new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0);
        while (Values.instance.PlayerIndex != -1 && (Time.time - instance.heroes[Values.instance.PlayerIndex].sessionTime) < Values.instance.DontApproachToPlayerTimer && FollowingCamera.instance.IsInsideOfLOD0Range(pos))
        {
            pos = new Vector3(Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), Random.Range(Values.instance.AreaSize, -Values.instance.AreaSize), 0);
        }
        return pos;
    }

    /// <summary>
    /// A birth runs the same pickup cleanup as a death.
    /// </summary>
    private void PlayerHero_OnPlayerBorn(Transform Target)
    {
        PlayerHero_OnPlayerDied();
    }

    /// <summary>
    /// Sends off-camera squares worth more than 1 point back to the waiting pool, clearing large
    /// drops when the player is born or dies. Indexing backward, so reparenting a child shifts none
    /// still to be checked.
    /// </summary>
    private void PlayerHero_OnPlayerDied()
    {
        for (int i = squarecikler.transform.childCount - 1; i >= 0; i--)
        {
            if (!FollowingCamera.instance.IsInsideOfCamera2D(squarecikler.transform.GetChild(i).position) && squarecikler.transform.GetChild(i).gameObject.GetComponent<Squarecik>().point > 1)
            {
                AddSquarecikToWaiting(squarecikler.GetChild(i));
            }
        }
    }

    /// <summary>
    /// Wraps around the active list. With 5 children, index 4 becomes 0, and an empty list sets -1.
    /// </summary>
    void IncrementSquarecikIndex()
    {
        if(squarecikler.childCount == 0)
        {
            squarecikIndex = -1;
        }
        else if(squarecikIndex + 1 < squarecikler.childCount)
        {
            squarecikIndex++;
        }
        else
        {
            squarecikIndex = 0;
        }
    }

    /// <summary>
    /// LOD pickups that leave LOD range go to waiting, and ones back in LOD0 range go active.
    /// Active pickups outside LOD range go to waiting, and ones in the band between LOD0 and LOD
    /// range go to the LOD parent.
    /// </summary>
    void UpdateSquarecikler()
    {
        for (int i = 0; i < LODSquarecikler.childCount; i++)
        {
            if (!FollowingCamera.instance.IsInsideOfLODRange(LODSquarecikler.GetChild(i).position))
            {
                AddSquarecikToWaiting(LODSquarecikler.GetChild(i));
            }
            else if (FollowingCamera.instance.IsInsideOfLOD0Range(LODSquarecikler.GetChild(i).position))
            {
                AddSquarecikToSquarecikler(LODSquarecikler.GetChild(i));
            }
        }
        for (int i = 0; i < squarecikler.childCount; i++)
        {
            
            if (!FollowingCamera.instance.IsInsideOfLODRange(squarecikler.GetChild(i).position))
            {
                AddSquarecikToWaiting(squarecikler.GetChild(i));
            }
            else if (FollowingCamera.instance.IsInsideOfLODRange(squarecikler.GetChild(i).position) && !FollowingCamera.instance.IsInsideOfLOD0Range(squarecikler.GetChild(i).position))
            {
                AddSquarecikToLOD(squarecikler.GetChild(i));
            }
        }
    }

    /// <summary>
    /// Running in LateUpdate means the pickups are sorted after this frame's Update calls have
    /// moved the camera and heroes.
    /// </summary>
    void LateUpdate()
    {
        UpdateSquarecikler();
    }

    /// <summary>
    /// Every SecondPerUpdate seconds, each living AI outside LOD range gains points through
    /// RandomPointIncrease. The wait is created on each pass, so a changed SecondPerUpdate takes
    /// effect on the next cycle.
    /// </summary>
    public IEnumerator UpdateScore()
    {
        while(true)
        {
            for (int i = 0; i < unitContainer.childCount; i++)
            {
                AIHero ai = unitContainer.GetChild(i).GetChild(0).GetComponent<AIHero>();
                if (ai != null && !ai.isDead && !FollowingCamera.instance.IsInsideOfLODRange(ai.transform.position))
                {
                    ai.RandomPointIncrease();
                }
            }
               
            yield return new WaitForSeconds(Values.instance.SecondPerUpdate);
        }
    }
}
