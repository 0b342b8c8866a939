using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Cuts the log at a mark taken earlier from Printed.Length, so only lines printed since then
    /// are searched; with a mark of 120 the text from character 120 on is returned.
    /// </summary>
    string Since(int mark) { return Printed.Substring(mark); }

    [Fact]
    public void SettingsChooseTheStickAndKeepTheChoice()
    {
        Do("click Settings");
        SettingsScreen settings = SettingsScreen.instance;
        Assert.Equal(UIScreenType.Settings, UIScreenController.instance.CurrentScreenType);
        // A fresh device starts on the right stick, and the titles and the 270-unit cells give the
        // settings screen's layout.
        Assert.True(settings.dpadRightToggle.isOn);
        Assert.Equal(new[] { "Swipe", "Left stick", "Right stick" },
            new[] { settings.swipeToggleTitle.text, settings.dpadLeftTitle.text, settings.dpadRightTitle.text });
        Assert.Equal(new Vector2(270, 270), settings.grid.cellSize);
        Assert.Equal(43, settings.dpadRightTitle.fontSize);

        // Turning the left toggle on must switch the right one off. OK then leaves the settings
        // for the main screen.
        Do("toggle LeftToggle", "click OK", "wait 0.1");
        Assert.False(settings.dpadRightToggle.isOn);
        Assert.Equal(ControllerType.DPadLeft, settings.CurrentController);
        Assert.Equal(UIScreenType.Main, UIScreenController.instance.CurrentScreenType);

        // The data folder is kept, so the left-stick choice seen after the relaunch was read back
        // from what the game stored.
        Relaunch();
        Do("click Settings");
        Assert.True(SettingsScreen.instance.dpadLeftToggle.isOn);
        Assert.False(SettingsScreen.instance.dpadRightToggle.isOn);
    }

    [Fact]
    public void AMissingStickChoiceInALaterSessionBecomesSwipe()
    {
        // A fresh device starts on the right stick and is still marked to be asked for a
        // controller.
        Assert.Equal(ControllerType.DPadRight, SettingsScreen.instance.CurrentController);
        Assert.True(SettingsScreen.instance.showChooseController);
        PlayerPrefs.DeleteKey("ControllerType");
        Do("wait 0.1");

        // The relaunch is the second session. With the stored key gone, the choice reads back as
        // Swipe, and the settings show the swipe toggle on.
        Relaunch();
        Assert.Equal(2, UIScreenController.instance.SessionCount);
        Assert.Equal("Swipe", PlayerPrefs.GetString("ControllerType"));
        Do("click Settings");
        Assert.True(SettingsScreen.instance.swipeToggle.isOn);
    }

    [Fact]
    public void HiddenScreensTakeNoTouch()
    {
        int color = Values.instance.SelectedColorIndex;
        // On the main menu the Select button is not shown, so the host refuses that click with an
        // error, and neither the colour nor the screen changes.
        Do("click Next", "click Select", "click Pause");
        Assert.Contains("[error] nothing named Select with a Button is on screen", Printed);
        Assert.Equal(color, Values.instance.SelectedColorIndex);
        Assert.Equal(UIScreenType.Main, UIScreenController.instance.CurrentScreenType);

        Vector3 at = Play().transform.position;
        // Pause hides the game screen, so the stick cannot be dragged and the player stays where
        // it was over the whole second.
        Do("click Pause", "drag RightStick 100 0", "wait 1");
        Assert.Contains("[error] nothing named RightStick is on screen", Printed);
        Assert.Equal(at, Player.transform.position);
    }

    [Fact]
    public void SharingInTheShopUnlocksTheColoursForGood()
    {
        Do("click Shop");
        ShopScreen shop = Object.FindObjectOfType<ShopScreen>();
        Assert.Equal(UIScreenType.Shop, UIScreenController.instance.CurrentScreenType);
        // Before any share the shop offers the share panel and keeps the colours hidden.
        Assert.True(shop.shareForSkinsPanel.activeSelf);
        Assert.False(shop.colorsPanel.activeSelf);

        // The colours appear between 2.9 and 3.1 seconds after the share, so the first check falls
        // just before that moment and the second just after it.
        Do("click ShopTwitter", "wait 2.9");
        Assert.Contains("[share] Twitter: Come and play with me! http://play.google.com/store/apps/details?id=com.example.arena", Printed);
        Assert.False(shop.colorsPanel.activeSelf);
        Do("wait 0.2");
        Assert.True(shop.colorsPanel.activeSelf);
        Assert.False(shop.shareForSkinsPanel.activeSelf);

        // The unlock outlives a relaunch, and the shop opens straight on the colours.
        Relaunch();
        Do("click Shop");
        Assert.True(Object.FindObjectOfType<ShopScreen>().colorsPanel.activeSelf);
    }

    [Fact]
    public void ShopColoursWrapBothWaysAndTheSelectedOneDressesThePlayer()
    {
        // The wait runs past the same three-second mark before the colour controls are read.
        Do("click Shop", "click PlatformPage", "wait 3.1");
        ShopScreen shop = Object.FindObjectOfType<ShopScreen>();
        List<Color> colors = Values.instance.Colors;
        int selected = Values.instance.SelectedColorIndex;
        Assert.Equal(colors[selected], shop.circle.color);
        Assert.Equal("selected", shop.selectText.text);

        // Clicking Next colors.Count - selected times wraps round to index 0. With 28 colours and
        // index 5 selected, 23 clicks pass 6 to 27 and land on 0, which is not the selected
        // colour, so the label reads select.
        Do(Enumerable.Repeat("click Next", colors.Count - selected).ToArray());
        Assert.Equal(colors[0], shop.square.color);
        Assert.Equal("select", shop.selectText.text);
        // Previous from index 0 wraps back round to the last colour.
        Do("click Previous");
        Assert.Equal(colors[colors.Count - 1], shop.line.color);

        // The chosen last colour becomes the selection and dresses the player in the next game.
        Do("click Select", "click ShopBack");
        Assert.Equal("selected", shop.selectText.text);
        Assert.Equal(colors[colors.Count - 1], Play().Color);
    }

    [Fact]
    public void ATappedSkinIsSelectedUnlockedKeptAndWorn()
    {
        SkinListView list = Object.FindObjectOfType<SkinListView>();
        Assert.Equal(SkinHandler.instance.Skins.Length, list.skinItemViewList.Count);
        // The list holds one cell per skin, 11 in all, and the default body comes first and is
        // selected.
        Assert.Equal(11, list.skinItemViewList.Count);
        Assert.Equal("body_default", list.skinItemViewList[0].skinImage.sprite.name);
        Assert.True(list.skinItemViewList[0].selected.activeSelf);

        // Skin(Clone) 3 picks the fourth cloned cell. CenterSkins then slides the list to that
        // cell.
        Do("click Skin(Clone) 3", "click CenterSkins", "wait 0.1");
        string skin = list.skinItemViewList[3].skinImage.sprite.name;
        Assert.NotEqual("body_default", skin);
        Assert.Equal(skin, SkinHandler.instance.SelectedSkin);
        Assert.Contains(skin, SkinHandler.instance.OpenedSkins);
        Assert.True(list.skinItemViewList[3].selected.activeSelf);
        Assert.False(list.skinItemViewList[0].selected.activeSelf);
        // The cell's x is nonzero because it is not first in its row. The list is moved so the
        // cell lands at 540 - 100: a cell at x 1200 puts the list at -1200 + 540 - 100 = -760.
        float cellX = ((RectTransform)list.skinItemViewList[3].transform).anchoredPosition.x;
        Assert.NotEqual(0f, cellX);
        Assert.Equal(-cellX + 540 - 100, ((RectTransform)list.transform).anchoredPosition.x);

        // The selection, the unlock and the worn body sprite all carry over to the next launch.
        Relaunch();
        list = Object.FindObjectOfType<SkinListView>();
        Assert.True(list.skinItemViewList[3].selected.activeSelf);
        Assert.Contains(skin, SkinHandler.instance.OpenedSkins);
        Assert.Equal(skin, Play().body.sprite.name);
    }

    [Fact]
    public void AddonsClearTheSkinChoiceAndStayUnlocked()
    {
        SkinListView list = Object.FindObjectOfType<SkinListView>();
        string skin = list.skinItemViewList[3].skinImage.sprite.name;
        // Picking a skin and then the first addon clears the skin choice. The second click leaves
        // the second addon unselected while still unlocking it, as the relaunch shows.
        Do("click Skin(Clone) 3", "click AddonOne", "click AddonTwo");
        Assert.Equal(string.Empty, SkinHandler.instance.SelectedSkin);
        Assert.Equal("addon_crown", SkinHandler.instance.SelectedAddonOne);
        Assert.Equal(string.Empty, SkinHandler.instance.SelectedAddonTwo);
        Assert.False(list.skinItemViewList[3].selected.activeSelf);

        Do("wait 0.1");
        Relaunch();
        // After the relaunch, each addon kind lists the one addon opened, the skin stays opened,
        // and no cell is selected because the skin choice is empty.
        Assert.Equal(new[] { "addon_crown" }, SkinHandler.instance.OpenedAddonOnes);
        Assert.Equal(new[] { "addon_wings" }, SkinHandler.instance.OpenedAddonTwos);
        Assert.Contains(skin, SkinHandler.instance.OpenedSkins);
        Assert.DoesNotContain(Object.FindObjectOfType<SkinListView>().skinItemViewList, cell => cell.selected.activeSelf);
    }

    [Fact]
    public void SoundsTakeFreeSourcesAndTheSoundButtonMutesForGood()
    {
        SoundManager sounds = SoundManager.instance;
        // Each sound takes a free source in turn, Coin the first and Score the second.
        Do("click AddCoin", "click AddScore");
        Assert.Equal("Coin", sounds.soundSources[0].clip.name);
        Assert.Equal("Score", sounds.soundSources[1].clip.name);
        Assert.Contains("[sound] Score", Printed);

        // Muting sets the listener volume to 0 and swaps the icon, and a coin after that prints no
        // sound line.
        Do("click Sound", "wait 1");
        Assert.Equal("sound_off", sounds.buttonIconImage.sprite.name);
        Assert.Equal(0f, AudioListener.volume);
        int mark = Printed.Length;
        Do("click AddCoin");
        Assert.DoesNotContain("[sound]", Since(mark));

        // The mute is kept across the relaunch. Unmuting restores volume 1, and the next coin is
        // heard again.
        Relaunch();
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("sound_off", SoundManager.instance.buttonIconImage.sprite.name);
        Do("click Sound", "click AddCoin");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("sound_on", SoundManager.instance.buttonIconImage.sprite.name);
        Assert.Contains("[sound] Coin", Since(mark));
    }

    [Fact]
    public void TheTutorialShowsOnTheFirstGameOnlyAndCloses()
    {
        TutorialPopup tutorial = Object.FindObjectOfType<TutorialPopup>();
        // The tutorial is hidden on the menu and opens with its animation and both messages on the
        // first game.
        Assert.False(tutorial.animatorInfo.isShowed);
        Play();
        Assert.True(tutorial.animatorInfo.isShowed);
        Assert.True(tutorial.tutorialAnimation.isPlaying);
        Assert.Equal("Drag the stick to move and swing your hammer", tutorial.message_one.text);
        Assert.Equal("Hit other players to knock them out and collect their squares", tutorial.message_two.text);

        // Close hides the popup and stops the animation.
        Do("click Close");
        Assert.False(tutorial.animatorInfo.isShowed);
        Assert.False(tutorial.tutorialAnimation.isPlaying);

        // A second game on the same device does not show the tutorial again.
        Relaunch();
        Play();
        Assert.False(Object.FindObjectOfType<TutorialPopup>().animatorInfo.isShowed);
    }

    [Fact]
    public void TheTutorialPanelSlidesToTheLastRequest()
    {
        RectTransform panel = (RectTransform)TutorialPopupWebGL.Instance.transform;
        Do("click TutorialShow", "wait 2");
        // Two seconds after a show, the panel sits at y 200, checked within 0.1.
        Assert.InRange(panel.anchoredPosition.y, 199.9f, 200.1f);

        // After a quick show, hide, show, hide, the panel ends near -200, so only the last request
        // counts. Its x stays 0 throughout.
        Do("click TutorialHide", "wait 0.2", "click TutorialShow", "wait 0.2", "click TutorialHide", "wait 2");
        Assert.InRange(panel.anchoredPosition.y, -200.1f, -199.9f);
        Assert.Equal(0f, panel.anchoredPosition.x);
    }

    [Fact]
    public void TheFrameRateIsDrawnOnScreen()
    {
        Do("wait 2", "show");
        // After two seconds the label shows 33.3 ms and 30 fps, which fit each other because 1000
        // / 30 ≈ 33.3.
        Assert.Contains("GUI label: 33.3 ms (30 fps)", Printed);
    }
}
