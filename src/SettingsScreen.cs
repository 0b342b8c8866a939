/*
 * Saves and shows the player's controller choice (swipe, left pad or right pad) through three
 * grouped toggles. On first run with no saved choice, Start picks a default from the session count
 * and raises showChooseController. Start then wires toggle listeners that save the choice and dim
 * unselected titles, turns on the saved toggle, and scales the grid cells and titles to fit the
 * panel width. Each time the Settings screen is entered, the handler syncs the toggles to the
 * saved value again.
 */
using UnityEngine;
using UnityEngine.UI;

public enum ControllerType
{
    Swipe, DPadLeft, DPadRight, None
}

public class SettingsScreen : MonoBehaviour 
{
    /// <summary>
    /// The first instance to wake claims this; any later one destroys its own GameObject.
    /// </summary>
    public static SettingsScreen instance = null;

    public bool showChooseController = false;

    public ControllerType CurrentController
    {
        // Stored as the enum member's name under "ControllerType", with DPadRight when no key
        // exists; Enum.Parse throws if the stored text is not a member name.
        get { return (ControllerType)System.Enum.Parse(typeof(ControllerType), PlayerPrefs.GetString("ControllerType", ControllerType.DPadRight.ToString()));}
        set { PlayerPrefs.SetString("ControllerType",value.ToString()); }
    }

    #region Settings
    public ToggleGroup controllerTypeToggleGroup;
    public Toggle swipeToggle;
    public Text swipeToggleTitle;
    public Toggle dpadLeftToggle;
    public Text dpadLeftTitle;
    public Toggle dpadRightToggle;
    public Text dpadRightTitle;

    //For grid layout count resizing
    public GridLayoutGroup grid;
    #endregion

    //For Strings
    public Text okButtonText;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void OnEnable()
    {
        UIScreenController.OnScreenChanged += Handle_OnScreenChange;
    }
    
    void OnDisable()
    {
        UIScreenController.OnScreenChanged -= Handle_OnScreenChange;
    }

    void Handle_OnScreenChange(UIScreenType current, UIScreenType previous)
    {
        if (current == UIScreenType.Settings)
        {
            showChooseController = false;

            // Entering Settings marks the controller choice as seen and clears the first-run flag.
            PopupController.instance.ChangeControllerShowed = true;
            
            // None has no case, so with None saved no toggle is switched on.
            switch (instance.CurrentController)
            {
                case ControllerType.DPadLeft:
                    dpadLeftToggle.isOn = true;
                    break;
                case ControllerType.DPadRight:
                    dpadRightToggle.isOn = true;
                    break;
                case ControllerType.Swipe:
                    swipeToggle.isOn = true;
                    break;
            }
        }
    }

    void Start()
    {

        showChooseController = false;

        // Only a missing key counts as first run; later runs keep whatever a toggle last saved.
        if (!PlayerPrefs.HasKey("ControllerType"))
        {
            showChooseController = true;

            // A session count of 0 or 1 defaults to the right pad; any higher count defaults to
            // swipe.
            if (UIScreenController.instance.SessionCount <= 1)
            {
                CurrentController = ControllerType.DPadRight;
            }
            else
            {
                CurrentController = ControllerType.Swipe;
            }
        }

        // Read before the listeners exist, so the value turned on below is the saved one.
        ControllerType controllerType = CurrentController;
        // Set localized titles
        swipeToggleTitle.text = LanguageHandler.language.settings.swipe;
        dpadLeftTitle.text = LanguageHandler.language.settings.leftDPad;
        dpadRightTitle.text = LanguageHandler.language.settings.rightDPad;
        #region Setting toggle events
        // Each listener saves its type when turned on and sets its title to half alpha when turned
        // off; the group turning the other toggles off is what dims them.
        dpadLeftToggle.onValueChanged.AddListener(delegate (bool isOn)
        {
            Color c = dpadLeftTitle.color;

            if (isOn)
            {
                c.a = 1;
                CurrentController = ControllerType.DPadLeft;
            }
            else
            {
                c.a = 0.5f;
            }

            dpadLeftTitle.color = c;
        });

        dpadRightToggle.onValueChanged.AddListener(delegate (bool isOn)
        {
            Color c = dpadRightTitle.color;

            if (isOn)
            {
                c.a = 1;
                CurrentController = ControllerType.DPadRight;
            }
            else
            {
                c.a = 0.5f;
            }

            dpadRightTitle.color = c;
        });

        swipeToggle.onValueChanged.AddListener(delegate (bool isOn)
        {
            Color c = swipeToggleTitle.color;

            if (isOn)
            {
                c.a = 1;
                CurrentController = ControllerType.Swipe;
            }
            else
            {
                c.a = 0.5f;
            }

            swipeToggleTitle.color = c;
        });
        #endregion

        // Done after the listeners are added so the callback runs and the titles get their alpha;
        // a toggle that is already on raises no change, and its title keeps its current alpha.
        switch(controllerType)
        {
            case ControllerType.DPadLeft:
                dpadLeftToggle.isOn = true;
                break;
            case ControllerType.DPadRight:
                dpadRightToggle.isOn = true;
                break;
            case ControllerType.Swipe:
                swipeToggle.isOn = true;
                break;
        }

        // Adjust grid layout size
        RectTransform parent = (RectTransform)grid.transform;
        // Every child of the grid counts as one cell.
        int itemCount = parent.childCount;
        // Width left after spacing is shared equally: a 900-wide panel, 3 children and spacing 30
        // give (900 - 90) / 3 = 270.
        float newX = (parent.rect.width - (itemCount * grid.spacing.x)) / itemCount;
        // Ratio of new to old cell width, e.g. 270 / 300 = 0.9, used to scale title offsets and
        // fonts.
        float newFontRatio = (newX / grid.cellSize.x);

        // Cells stay square, so height follows the new width.
        grid.cellSize = new Vector2(newX, newX);

        Vector3 anchoredPosition = swipeToggleTitle.transform.GetComponent<RectTransform>().anchoredPosition;
        // The title's vertical offset from its toggle shrinks or grows with the cells.
        anchoredPosition.y *= newFontRatio;

        // 1. Adjust title distance to toggle
        swipeToggleTitle.transform.GetComponent<RectTransform>().anchoredPosition = anchoredPosition;

        // 2. Adjust font sizes
        swipeToggleTitle.fontSize = (int)(swipeToggleTitle.fontSize * newFontRatio);

        // The swipe title's scaled offset is reused, so all three titles end up with the same
        // offset.
        dpadLeftTitle.transform.GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
        // The int cast truncates: font size 40 at ratio 0.9 becomes 36.
        dpadLeftTitle.fontSize = (int)(dpadLeftTitle.fontSize * newFontRatio);

        dpadRightTitle.transform.GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
        dpadRightTitle.fontSize = (int)(dpadRightTitle.fontSize * newFontRatio);
        
        //Set string translation
        okButtonText.text = LanguageHandler.language.settings.ok;
    }
}
