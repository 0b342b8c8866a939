using UnityEngine;

/// <summary>
/// Hero driven by the analog sticks. Tells listeners when it is born and when it dies.
/// </summary>
public class PlayerHero : Hero
{
    public delegate void PlayerBornEvent(Transform target);
    public static event PlayerBornEvent OnPlayerBorn;

    public delegate void PlayerDieEvent();
    public static event PlayerDieEvent OnPlayerDied;

    void OnEnable()
    {
        AnalogController.OnAnalogstickValueChange += AnalogController_OnAnalogstickValueChange;
    }

    void OnDisable()
    {
        AnalogController.OnAnalogstickValueChange -= AnalogController_OnAnalogstickValueChange;
    }

    public override void Born(int index, string name, int point, Vector3 position, Color color, bool respawn)
    {
        // Set before the base call, which picks the player's own skin by type.
        heroType = HeroType.Player;
        base.Born(index, name, point, position, color, respawn);

        Values.instance.PlayerIndex = index;
        ScoreManager.instance.LastListTime = 0;
        FollowingCamera.instance.target = transform;

        if (OnPlayerBorn != null)
        {
            OnPlayerBorn(transform);
        }
    }

    /// <summary>
    /// Sent once a frame while a stick is held. Only the stick picked in the settings counts;
    /// swipe accepts either.
    /// </summary>
    void AnalogController_OnAnalogstickValueChange(AnalogType type, AnalogData data)
    {
        if (isDead || !data.isActive)
        {
            return;
        }

        ControllerType controller = SettingsScreen.instance.CurrentController;
        if ((controller == ControllerType.DPadLeft && type != AnalogType.Left) || (controller == ControllerType.DPadRight && type != AnalogType.Right))
        {
            return;
        }

        // Keeps the hero inside the square of ±AreaSize.
        Vector3 position = transform.position + (Vector3)(data.axes * Values.instance.HeroSpeedMul);
        position.x = Mathf.Clamp(position.x, -Values.instance.AreaSize, Values.instance.AreaSize);
        position.y = Mathf.Clamp(position.y, -Values.instance.AreaSize, Values.instance.AreaSize);
        transform.position = position;

        Attack(data.axes);
    }

    public override void Die()
    {
        ScoreManager.instance.LastScore = Point;
        Values.instance.PlayerIndex = -1;

        // The base death parks the body at (100,100); the camera stays where the player fell.
        FollowingCamera.instance.target = null;

        if (OnPlayerDied != null)
        {
            OnPlayerDied();
        }

        base.Die();

        EventManager.instance.GameOver();
        CaptureScreenshot.instance.TakeScreenshotWithLogo();
    }
}
