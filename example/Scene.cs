/*
 * Builds scene 0 by hand instead of loading it from a file. Setup sets the application identifiers
 * and hands Build to the host for scene 0. Build creates the canvas, the manager objects, the
 * camera, the GameManager with its containers and prefabs, every UI screen and popup with its
 * buttons wired to manager methods, the sound manager and the screenshot capture. The order
 * matters in one place: the Values component is filled from values.json before the camera reads
 * its size from it. The private helpers below all make RectTransform-based objects, and the shared
 * prefabs are passed through StandIn.Host.MakeAsset.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds scene 0 as the Unity scene holds it: the objects, their components, the inspector values
/// and the button wiring. Art and sounds are blank placeholders.
/// </summary>
public static class Scene
{
    public static void Setup()
    {
        Application.identifier = "com.example.arena";
        Application.productName = "Arena";
        // Build is not run here; it is only registered under index 0 for the host to call.
        StandIn.Host.RegisterScene(0, Build);
    }

    public static void Build()
    {
        // The canvas, the scaler's reference resolution and every screen from AddScreen share the
        // same 1080×1920 portrait size, so each screen covers the whole canvas.
        GameObject canvasObject = UI("Canvas", null, 1080, 1920);
        canvasObject.AddComponent<Canvas>();
        CanvasScaler scaler = canvasObject.AddComponent<CanvasScaler>();
        scaler.referenceResolution = new Vector2(1080, 1920);
        Transform canvas = canvasObject.transform;

        Values values = Obj("Values", null).AddComponent<Values>();
        // The scaler is set before the JSON is read because FromJsonOverwrite changes only the
        // fields the JSON names and leaves the others as they are.
        values.canvasScaler = scaler;
        // The file is read from the program's base directory. If it is missing, ReadAllText
        // throws, and Build stops before any camera or screen exists.
        JsonUtility.FromJsonOverwrite(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "values.json")), values);

        UIScreenController ui = Obj("UIScreenController", null).AddComponent<UIScreenController>();
        EventManager events = Obj("EventManager", null).AddComponent<EventManager>();
        UIEventManager uiEvents = Obj("UIEventManager", null).AddComponent<UIEventManager>();
        Obj("ScoreManager", null).AddComponent<ScoreManager>();
        SocialPlatformsManager social = Obj("SocialPlatformsManager", null).AddComponent<SocialPlatformsManager>();
        Obj("RatePopup", null).AddComponent<RatePopup>();
        Obj("NotificationHandler", null).AddComponent<NotificationHandler>();
        FacebookAnalytic facebook = Obj("FacebookAnalytic", null).AddComponent<FacebookAnalytic>();
        Obj("NativeShare", null).AddComponent<NativeShare>();
        Obj("FPSDisplay", null).AddComponent<FPSDisplay>();
        PopupController popups = Obj("PopupController", null).AddComponent<PopupController>();

        GameObject cameraObject = Obj("Main Camera", null);
        cameraObject.tag = "MainCamera";
        cameraObject.transform.position = new Vector3(0, 0, -10);
        Camera camera = cameraObject.AddComponent<Camera>();
        // This must come after the JSON overwrite on the line above; otherwise the camera would
        // take the field's default value.
        camera.orthographicSize = values.MinimumCameraSize;
        FollowingCamera follow = cameraObject.AddComponent<FollowingCamera>();
        // The offset's z of -10 matches the camera's starting z, so following a target keeps the
        // camera 10 units in front of the z=0 plane.
        follow.offset = new Vector3(0, 0, -10);
        follow.follow_x = true;
        follow.follow_y = true;

        GameManager game = Obj("GameManager", null).AddComponent<GameManager>();
        game.unitContainer = Obj("Units", null).transform;
        game.squarecikler = Obj("Squarecikler", null).transform;
        game.waitingSquarecikler = Obj("WaitingSquarecikler", null).transform;
        game.LODSquarecikler = Obj("LODSquarecikler", null).transform;
        // Both prefabs are built once by the helpers below and kept by GameManager as templates.
        game.squarecikPrefab = SquarePrefab();
        game.unitTransform = UnitPrefab();
        game.squareScaleFactor = 0.25f;
        game.searchAngleFreq = 15;

        // Main menu
        GameObject main = AddScreen("MainMenu", canvas, UIScreenType.Main);
        AddButton(main, "Play", ui.OpenLoading);
        AddButton(main, "Settings", ui.OpenSettings);
        AddButton(main, "Shop", events.OpenEntities);
        GameObject sound = AddButton(main, "Sound", ui.SoundToggle);
        AddButton(main, "Rate", ui.OpenStorePage);
        AddButton(main, "Leaderboard", ui.ShowLeaderboard);
        AddButton(main, "Achievements", social.ShowAchievements);
        // A lambda is used here because a UnityAction takes no arguments; the fixed argument is
        // bound inside it.
        AddButton(main, "ReportProgress", () => social.ReportProgress("achievement_first_knockout", 100));
        AddButton(main, "ShareGame", ui.ShareGame);
        AddButton(main, "ShareLastScore", ui.ShareLastScore);
        AddButton(main, "ShareHighscore", ui.ShareHighscore);
        AddButton(main, "Facebook", ui.OpenFacebookPage);
        AddButton(main, "Twitter", ui.OpenTwitterPage);
        AddButton(main, "LogEvent", () => facebook.LogEvent("menu_opened"));
        AddButton(main, "AddonOne", () => SkinHandler.instance.OpenAddonOne("addon_crown"));
        AddButton(main, "AddonTwo", () => SkinHandler.instance.OpenAddonTwo("addon_wings"));

        GameObject skinList = UI("SkinList", main.transform, 1080, 240);
        GridLayoutGroup skinGrid = skinList.AddComponent<GridLayoutGroup>();
        // With 200-wide cells and 20 of spacing, five cells fill the 1080 width exactly: 5×200 +
        // 4×20 = 1080.
        skinGrid.cellSize = new Vector2(200, 200);
        skinGrid.spacing = new Vector2(20, 0);
        SkinListView listView = skinList.AddComponent<SkinListView>();
        listView.grid = skinGrid;
        listView.itemView = SkinItemPrefab();
        // CenterSkins can only be wired after listView exists, which is why it comes after the
        // list instead of with the other menu buttons.
        AddButton(main, "CenterSkins", listView.MakeSelectedCenter);

        GameObject skinHandlerObject = Obj("SkinHandler", null);
        SkinHandler skins = skinHandlerObject.AddComponent<SkinHandler>();
        skins.listView = listView;
        skins.texture = new Texture2D(4, 4) { name = "bodies" };

        // Loading
        GameObject loading = AddScreen("Loading", canvas, UIScreenType.Loading);
        loading.AddComponent<LoadingScreen>().text = Label(loading.transform, "Message", string.Empty);

        // Game: the sticks, the leaderboard, pause
        GameObject gameScreen = AddScreen("Game", canvas, UIScreenType.Game);
        GameScreenController gameScreenController = gameScreen.AddComponent<GameScreenController>();
        GameObject controllers = UI("Controllers", gameScreen.transform, 1080, 600);
        GameObject sticks = UI("Sticks", controllers.transform, 1080, 600);
        // The anchors stay at their default centre, so a 300-wide background at x = -300 spans
        // -450 to -150, and the right one at 300 spans 150 to 450. Both fit inside the 1080-wide
        // parent.
        Stick(sticks.transform, "LeftStick", AnalogType.Left, -300);
        Stick(sticks.transform, "RightStick", AnalogType.Right, 300);
        // GameScreenController gets the outer Controllers object, while CaptureScreenshot further
        // down gets the inner Sticks object.
        gameScreenController.Controllers = controllers;
        AddButton(gameScreen, "Pause", ui.OpenPause);

        GameObject board = UI("LeaderBoard", gameScreen.transform, 500, 400);
        gameScreenController.LeaderBoard = (RectTransform)board.transform;
        ScoreUIController scoreUI = board.AddComponent<ScoreUIController>();
        scoreUI.ranks = new RankListItem[3];
        // The names count from 1, so the rows are Rank1, Rank2 and Rank3. The player's own row is
        // added separately below them.
        for (int i = 0; i < scoreUI.ranks.Length; i++) scoreUI.ranks[i] = Row(board.transform, "Rank" + (i + 1));
        scoreUI.playerInfo = Row(board.transform, "PlayerRank");
        game.scoreUI = scoreUI;

        GameObject pause = AddScreen("PauseScreen", canvas, UIScreenType.Pause);
        AddButton(pause, "Resume", events.ResumeGame);

        // Game over
        GameObject over = AddScreen("GameOver", canvas, UIScreenType.GameOver);
        AddButton(over, "Restart", events.RestartGame);
        AddButton(over, "Menu", events.BackToMenu);
        AddButton(over, "Share", popups.OpenShareScreenshot);
        AddButton(over, "ShareScreenshot", ui.ShareScreenshot);
        AddButton(over, "OverLeaderboard", ui.ShowLeaderboard);

        // Settings
        GameObject settingsObject = AddScreen("SettingsScreen", canvas, UIScreenType.Settings);
        SettingsScreen settings = settingsObject.AddComponent<SettingsScreen>();
        settings.controllerTypeToggleGroup = settingsObject.AddComponent<ToggleGroup>();
        GameObject grid = UI("ControllerGrid", settingsObject.transform, 900, 400);
        settings.grid = grid.AddComponent<GridLayoutGroup>();
        settings.grid.cellSize = new Vector2(250, 250);
        settings.grid.spacing = new Vector2(30, 0);
        // All three toggles share one ToggleGroup. Each title label comes back through the out
        // parameter straight into the matching settings field.
        settings.swipeToggle = AddToggle(grid.transform, "SwipeToggle", settings.controllerTypeToggleGroup, out settings.swipeToggleTitle);
        settings.dpadLeftToggle = AddToggle(grid.transform, "LeftToggle", settings.controllerTypeToggleGroup, out settings.dpadLeftTitle);
        settings.dpadRightToggle = AddToggle(grid.transform, "RightToggle", settings.controllerTypeToggleGroup, out settings.dpadRightTitle);
        // The button object itself carries an Image but no Text, so GetComponentInChildren<Text>
        // finds the label that AddButton adds as a child.
        settings.okButtonText = AddButton(settingsObject, "OK", ui.OpenMainMenu).GetComponentInChildren<Text>();

        // Shop: colours unlocked by sharing
        GameObject shopObject = AddScreen("ShopScreen", canvas, UIScreenType.Shop);
        ShopScreen shop = shopObject.AddComponent<ShopScreen>();
        shop.shareForSkinsPanel = UI("SharePanel", shopObject.transform, 900, 600);
        AddButton(shop.shareForSkinsPanel, "ShopTwitter", shop.ShareOnTwitter);
        AddButton(shop.shareForSkinsPanel, "ShopFacebook", shop.ShareOnFacebook);
        AddButton(shop.shareForSkinsPanel, "PlatformPage", () => shop.OpenPlatformPage(1));
        shop.colorsPanel = UI("ColorsPanel", shopObject.transform, 900, 600);
        // A null action leaves these buttons without a listener; ShopScreen receives only the
        // Button references.
        shop.next = AddButton(shop.colorsPanel, "Next", null).GetComponent<Button>();
        shop.previous = AddButton(shop.colorsPanel, "Previous", null).GetComponent<Button>();
        shop.select = AddButton(shop.colorsPanel, "Select", null).GetComponent<Button>();
        shop.selectText = shop.select.GetComponentInChildren<Text>();
        shop.circle = Picture(shop.colorsPanel.transform, "Circle");
        shop.line = Picture(shop.colorsPanel.transform, "Line");
        shop.square = Picture(shop.colorsPanel.transform, "Square");
        AddButton(shopObject, "ShopBack", ui.OpenMainMenu);

        // The Item screen is a bare UIScreen with no children.
        AddScreen("Item", canvas, UIScreenType.Item);

        // Popups
        GameObject tutorialObject = UI("TutorialPopup", canvas, 900, 900);
        TutorialPopup tutorial = tutorialObject.AddComponent<TutorialPopup>();
        tutorial.type = PopupType.Tutorial;
        tutorial.animatorInfo = new AnimatorInfo { anim = tutorialObject.AddComponent<Animator>() };
        tutorial.tutorialAnimation = tutorialObject.AddComponent<Animation>();
        tutorial.message_one = Label(tutorialObject.transform, "MessageOne", string.Empty);
        tutorial.message_two = Label(tutorialObject.transform, "MessageTwo", string.Empty);
        tutorial.closeButton = AddButton(tutorialObject, "Close", null).GetComponent<Button>();

        GameObject shareObject = UI("ShareScreenshotPopup", canvas, 900, 1200);
        ShareScreenshotPopup sharePopup = shareObject.AddComponent<ShareScreenshotPopup>();
        sharePopup.type = PopupType.ShareScreenshot;
        sharePopup.animatorInfo = new AnimatorInfo { anim = shareObject.AddComponent<Animator>() };
        sharePopup.screenshot = Picture(shareObject.transform, "Screenshot");
        sharePopup.title = Label(shareObject.transform, "Title", string.Empty);
        sharePopup.message = Label(shareObject.transform, "Message", string.Empty);
        AddButton(shareObject, "PopupFacebook", sharePopup.ShareOnFacebook);
        AddButton(shareObject, "PopupTwitter", sharePopup.ShareOnTwitter);
        AddButton(shareObject, "PopupInstagram", sharePopup.ShareOnInstagram);

        GameObject webTutorial = UI("TutorialPanel", canvas, 900, 300);
        ((RectTransform)webTutorial.transform).anchoredPosition = new Vector2(0, -200);
        TutorialPopupWebGL webGL = webTutorial.AddComponent<TutorialPopupWebGL>();
        AddButton(webTutorial, "TutorialShow", webGL.Show);
        AddButton(webTutorial, "TutorialHide", webGL.Hide);

        // Buttons raising EventManager's and UIEventManager's events
        GameObject eventPanel = UI("Events", canvas, 1080, 200);
        AddButton(eventPanel, "StartGame", events.StartGame);
        AddButton(eventPanel, "PauseGame", events.PauseGame);
        AddButton(eventPanel, "Revive", events.Revive);
        AddButton(eventPanel, "BuyItem", events.BuyItem);
        AddButton(eventPanel, "AddCoin", () => events.AddCoin(10));
        AddButton(eventPanel, "RewardedCoin", () => events.TakeRawardedCoin(50));
        AddButton(eventPanel, "AddScore", () => events.AddScore(1));
        AddButton(eventPanel, "UpdateScore", () => events.UpdateScore(100));
        AddButton(eventPanel, "WatchAd", () => events.EndOfWatchAd("reward", true));
        for (int i = 0; i < 7; i++)
        {
            // The copy gives each lambda its own value. Capturing the loop variable directly would
            // make every button pass 7, the value the loop ends on.
            int direction = i;
            AddButton(eventPanel, "Direction" + i, () => uiEvents.ClickDirectionButton(direction));
        }
        AddButton(eventPanel, "Reload", uiEvents.Reload);

        // Sound
        SoundManager sounds = Obj("SoundManager", null).AddComponent<SoundManager>();
        // Creates one clip per AudioClipType value, in the order Enum.GetValues returns them.
        Array types = Enum.GetValues(typeof(AudioClipType));
        sounds.soundClips = new TypedAudioClip[types.Length];
        for (int i = 0; i < types.Length; i++)
        {
            AudioClipType type = (AudioClipType)types.GetValue(i);
            // Each clip is 22050 samples, mono, at 44100 Hz and not streamed, which makes 22050 /
            // 44100 = 0.5 seconds of silence.
            sounds.soundClips[i] = new TypedAudioClip { type = type, source = AudioClip.Create(type.ToString(), 22050, 1, 44100, false) };
        }
        sounds.soundSources = new AudioSource[3];
        // The three sources are children of the SoundManager object.
        for (int i = 0; i < sounds.soundSources.Length; i++) sounds.soundSources[i] = Obj("Source" + i, sounds.transform).AddComponent<AudioSource>();
        sounds.musicSource = Obj("Music", sounds.transform).AddComponent<AudioSource>();
        // This is the Sound button made in the main menu. GetComponent<Image> finds the image
        // AddButton put on the button object, not anything on its label.
        sounds.soundButton = sound.GetComponent<Button>();
        sounds.buttonIconImage = sound.GetComponent<Image>();
        sounds.onIcon = Blank("sound_on", 8, 8);
        sounds.offIcon = Blank("sound_off", 8, 8);

        // Screenshots with the logo
        CaptureScreenshot capture = Obj("CaptureScreenshot", null).AddComponent<CaptureScreenshot>();
        capture.cs = scaler;
        capture.controller = sticks;
        capture.paddingX = 20;
        capture.paddingY = 20;
        // The logo is made procedurally by Logo below.
        capture.iconTexture = Logo();
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the object's local position, rotation and
    /// scale as they are. A null parent leaves the object at the root.
    /// </summary>
    static GameObject Obj(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    static GameObject UI(string name, Transform parent, float width, float height)
    {
        // The RectTransform is requested at creation, so the cast on the next line is valid even
        // when there is no parent, as with the skin prefab.
        GameObject go = new GameObject(name, typeof(RectTransform));
        if (parent != null) go.transform.SetParent(parent, false);
        ((RectTransform)go.transform).sizeDelta = new Vector2(width, height);
        return go;
    }

    static GameObject AddScreen(string name, Transform canvas, UIScreenType type)
    {
        // Every screen is full canvas size and gets its own Animator, with animSpeed set to 1.
        GameObject go = UI(name, canvas, 1080, 1920);
        UIScreen screen = go.AddComponent<UIScreen>();
        screen.type = type;
        screen.screenAnim = go.AddComponent<Animator>();
        screen.animSpeed = 1;
        return go;
    }

    static Text Label(Transform parent, string name, string text)
    {
        // Every label is 400×80 with 40-point white text, whatever its parent's size.
        Text label = UI(name, parent, 400, 80).AddComponent<Text>();
        label.text = text;
        label.fontSize = 40;
        label.color = Color.white;
        return label;
    }

    static Image Picture(Transform parent, string name)
    {
        return UI(name, parent, 200, 200).AddComponent<Image>();
    }

    static GameObject AddButton(GameObject parent, string name, UnityAction onClick)
    {
        // The Image is added before the Button, so the button has a graphic on its own object. Its
        // label is a child named "Text" that shows the button's name.
        GameObject go = UI(name, parent.transform, 300, 120);
        go.AddComponent<Image>();
        Button button = go.AddComponent<Button>();
        // Passing null gives a button with no listener; its owner wires it later from the returned
        // object.
        if (onClick != null) button.onClick.AddListener(onClick);
        Label(go.transform, "Text", name);
        // The GameObject is returned instead of the Button, so callers can fetch the Button, Image
        // or Text they need.
        return go;
    }

    static Toggle AddToggle(Transform parent, string name, ToggleGroup group, out Text title)
    {
        GameObject go = UI(name, parent, 250, 250);
        go.AddComponent<Image>();
        Toggle toggle = go.AddComponent<Toggle>();
        toggle.group = group;
        title = Label(go.transform, "Title", string.Empty);
        title.color = new Color(1f, 1f, 1f, 0.5f);
        ((RectTransform)title.transform).anchoredPosition = new Vector2(0, -150);
        return toggle;
    }

    static RankListItem Row(Transform parent, string name)
    {
        RankListItem row = UI(name, parent, 500, 60).AddComponent<RankListItem>();
        row.nameText = Label(row.transform, "Name", string.Empty);
        row.scoreText = Label(row.transform, "Score", string.Empty);
        row.color = Color.white;
        row.HideItem();
        return row;
    }

    static void Stick(Transform parent, string name, AnalogType type, float x)
    {
        // The background is the parent and the knob is its child, so the knob moves within the
        // background's local space.
        GameObject background = UI(name + "Background", parent, 300, 300);
        ((RectTransform)background.transform).anchoredPosition = new Vector2(x, 0);
        Image backgroundImage = background.AddComponent<Image>();
        backgroundImage.sprite = Blank("stick_background", 8, 8);
        GameObject knob = UI(name, background.transform, 120, 120);
        AnalogController stick = knob.AddComponent<AnalogController>();
        // The three AnalogController fields are set by name through Set. Each string must match a
        // field declared on AnalogController, or GetField returns null and SetValue throws.
        Set(stick, "jsBackground", backgroundImage);
        Image knobImage = knob.AddComponent<Image>();
        knobImage.sprite = Blank("stick", 8, 8);
        Set(stick, "analogstick", knobImage);
        Set(stick, "analogType", type);
    }

    static Squarecik SquarePrefab()
    {
        GameObject go = Obj("Square", null);
        // MakeAsset is called on the new object before any components are added to it.
        StandIn.Host.MakeAsset(go);
        Squarecik square = go.AddComponent<Squarecik>();
        square.spriteRenderer = go.AddComponent<SpriteRenderer>();
        square.spriteRenderer.sprite = Blank("square", 4, 4);
        CircleCollider2D collider = go.AddComponent<CircleCollider2D>();
        // The square's collider is a trigger, so touching it raises OnTriggerEnter2D instead of a
        // physical collision.
        collider.isTrigger = true;
        collider.radius = 1f;
        return square;
    }

    /// <summary>The unit: the "Hero" object (AIHero and PlayerHero, the one in use enabled), the "Hammer" on its chain and the AI's square collector.</summary>
    static Transform UnitPrefab()
    {
        GameObject unit = Obj("Unit", null);
        StandIn.Host.MakeAsset(unit);

        GameObject hammerObject = Obj("Hammer", unit.transform);
        Hammer hammer = hammerObject.AddComponent<Hammer>();
        hammer.spriteRenderer = hammerObject.AddComponent<SpriteRenderer>();
        hammer.spriteRenderer.sprite = Blank("hammer", 4, 4);
        CircleCollider2D hammerCollider = hammerObject.AddComponent<CircleCollider2D>();
        hammerCollider.isTrigger = true;
        // The hammer's trigger radius of 2.5 is a hit area of its own; it is separate from the
        // chain length set below.
        hammerCollider.radius = 2.5f;
        hammer.collider = hammerCollider;
        hammer.rigidbody = hammerObject.AddComponent<Rigidbody2D>();
        // The hammer is a dynamic body with drag 1, so the velocity from Attack's AddForce dies
        // away over time.
        hammer.rigidbody.drag = 1;

        GameObject heroObject = Obj("Hero", unit.transform);
        // The Hero is created after the Hammer, so without this call it would be the second child;
        // this moves it to the front of the Unit's children.
        heroObject.transform.SetAsFirstSibling();
        SpriteRenderer body = heroObject.AddComponent<SpriteRenderer>();
        CircleCollider2D bodyCollider = heroObject.AddComponent<CircleCollider2D>();
        bodyCollider.isTrigger = true;
        bodyCollider.radius = 0.6f;
        Rigidbody2D heroBody = heroObject.AddComponent<Rigidbody2D>();
        // The hero's body is kinematic: PlayerHero moves it by setting the position directly, and
        // the joint only pulls the hammer.
        heroBody.isKinematic = true;
        DistanceJoint2D chain = heroObject.AddComponent<DistanceJoint2D>();
        chain.connectedBody = hammer.rigidbody;
        chain.distance = 2.5f;
        // maxDistanceOnly makes the joint act like a rope. The hammer can come closer than 2.5 but
        // never farther.
        chain.maxDistanceOnly = true;
        GameObject addon = Obj("Addon2", heroObject.transform);
        addon.AddComponent<SpriteRenderer>().sprite = Blank("leader_crown", 4, 4);
        // The crown starts hidden; Hero.PlayAddon2 switches it on and off.
        addon.SetActive(false);

        GameObject collectorObject = Obj("Collector", unit.transform);
        SquarecikCollector collector = collectorObject.AddComponent<SquarecikCollector>();
        CircleCollider2D reach = collectorObject.AddComponent<CircleCollider2D>();
        reach.isTrigger = true;
        // The collector's reach of 6 is wider than both the body's 0.6 and the hammer's 2.5.
        reach.radius = 6f;
        // A kinematic Rigidbody2D lets the collector's trigger take part in trigger events without
        // physics moving it.
        collectorObject.AddComponent<Rigidbody2D>().isKinematic = true;

        AIHero ai = heroObject.AddComponent<AIHero>();
        ai.squarecikCollector = collector;
        PlayerHero player = heroObject.AddComponent<PlayerHero>();
        foreach (Hero hero in new Hero[] { ai, player })
        {
            // Both heroes start disabled and share the same hammer, joint, body and crown. A
            // disabled Hero ignores trigger messages in OnTriggerEnter2D.
            hero.enabled = false;
            hero.hammer = hammer;
            hero.distanceJoint = chain;
            hero.body = body;
            hero.addonTwo = addon;
        }
        return unit.transform;
    }

    static SkinItemView SkinItemPrefab()
    {
        GameObject go = UI("Skin", null, 200, 200);
        StandIn.Host.MakeAsset(go);
        SkinItemView item = go.AddComponent<SkinItemView>();
        item.skinImage = go.AddComponent<Image>();
        item.selectButton = go.AddComponent<Button>();
        item.selected = UI("Selected", go.transform, 200, 200);
        item.selected.AddComponent<Image>();
        // The "Selected" overlay starts inactive, so a new item looks unselected.
        item.selected.SetActive(false);
        return item;
    }

    static Sprite Blank(string name, int width, int height)
    {
        Texture2D texture = new Texture2D(width, height) { name = name };
        // The pivot is at the centre. With Sprite.Create's default of 100 pixels per unit, an 8×8
        // blank is 0.08 world units wide.
        Sprite sprite = Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
        sprite.name = name;
        return sprite;
    }

    /// <summary>The game's icon for the shared picture: a plain orange square, opaque inside a clear border.</summary>
    static Texture2D Logo()
    {
        Texture2D logo = new Texture2D(64, 64, TextureFormat.ARGB32, false) { name = "logo" };
        for (int x = 0; x < 64; x++)
            for (int y = 0; y < 64; y++)
                logo.SetPixel(x, y, x < 4 || y < 4 || x > 59 || y > 59 ? Color.clear : new Color(1f, 0.6f, 0f, 1f));
        // Apply uploads the SetPixel changes; without it the texture would keep its initial
        // contents.
        logo.Apply();
        return logo;
    }

    /// <summary>Sets an inspector field that the component keeps private ([SerializeField]).</summary>
    static void Set(object target, string field, object value)
    {
        // The flags find public and non-public instance fields declared on the target's own type.
        // Private fields declared only on a base class are not found, and GetField returns null.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }
}
