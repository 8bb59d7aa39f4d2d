/*
 * Drives the scene as a user would, through commands and the SceneTest helpers, and checks panel
 * activity, printed sound, ad and wheel lines, animator speeds and returned values. The wheel
 * tests unload the app's scene and build the wheel's in its place.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the program, from the start as a user drives it.</summary>
public class JobTests : SceneTest
{
    /// <summary>
    /// Checks the state right after load, with no command run.
    /// </summary>
    [Fact]
    public void Start_shows_the_main_screen_with_the_system_language_and_music()
    {
        Assert.True(Gui.MainObject.activeSelf && Gui.MainCanvas.activeSelf);
        Assert.False(Gui.ListObject.activeSelf);
        Assert.True(Gui.EngObject.activeSelf);
        Assert.True(SoundManager.instance.soundAudioSource.isPlaying);
    }

    [Fact]
    public void Category_picker_shows_a_banner_and_the_active_language_button()
    {
        Run("click GUIManager.onListObject");
        Assert.True(Gui.ListObject.activeSelf && Gui.ButtonCanvas.activeSelf);
        Assert.False(Gui.MainObject.activeSelf);
        Assert.True(Gui.EngObjectBtn.activeInHierarchy);
        Assert.Contains("ad: banner shown", Printed());
    }

    [Fact]
    public void Category_list_opens_a_tenth_of_a_second_later()
    {
        // The category name reaches ObjectView as a string argument.
        Run("click GUIManager.onListObject", "click ListManager.ObjectView Instrument");
        Assert.False(Gui.InstrumentList.activeSelf);
        // Five frames of 0.02 s, enough for a call due a tenth of a second after the click.
        Run("wait 0.1");
        Assert.True(Gui.InstrumentList.activeSelf);
        Assert.False(Gui.ListObject.activeSelf);
    }

    [Fact]
    public void Tapping_a_thumbnail_opens_just_that_item()
    {
        Open("Animal", 3);
        Assert.True(Gui.AnimalView.activeSelf && Gui.ObjectsButton.activeSelf);
        Assert.False(Gui.AnimalList.activeSelf);
        // Only item 3 is showing; the other 14 stay hidden.
        Assert.Equal(new[] { 3 }, Visible("Animal"));
        Assert.False(SoundManager.instance.soundAudioSource.isPlaying);
    }

    [Fact]
    public void Tapping_a_figure_moves_it_with_a_sound_and_a_second_tap_stops_both()
    {
        foreach (var category in AppScene.Categories)
        {
            Open(category, 3);
            // The clip is drawn at random, so a few rounds: the stop names the clip that played.
            for (int round = 0; round < 3; round++)
            {
                // Drops what was printed so far, so the next read holds only this tap's output.
                Printed();
                Run("tap Object3");
                Assert.Equal(1, Figure(category, 3).speed);
                var played = Printed().Trim();
                Assert.StartsWith("sound: objAudioSource plays " + category + "3_", played);
                Run("tap Object3");
                Assert.Equal(0, Figure(category, 3).speed);
                Assert.False(SoundManager.instance.objAudioSource.isPlaying);
                // The stop leaves on the source the same clip that the tap played.
                Assert.EndsWith(" " + SoundManager.instance.objAudioSource.clip.name, played);
            }
        }
    }

    [Fact]
    public void Pages_turn_with_buttons_and_swipes_and_wrap_around()
    {
        Open("Transport", 15);
        // From the last page, "right" wraps to page 1.
        Run("click ObjectMove.ObjectsMove right");
        Assert.Equal(new[] { 1 }, Visible("Transport"));
        Run("swipe SwipeArea 2");
        Assert.Equal(new[] { 15 }, Visible("Transport"));
        // A short drag of -0.3 still turns the page forward, from 15 to 1.
        Run("swipe SwipeArea -0.3");
        Assert.Equal(new[] { 1 }, Visible("Transport"));
        Run("click ObjectMove.ObjectsMove left");
        Assert.Equal(new[] { 15 }, Visible("Transport"));
    }

    [Fact]
    public void The_answer_panel_shows_the_name_and_closes()
    {
        Open("Animal", 3);
        Run("click ObjectMove.OnAnswerCanvas");
        Assert.True(Gui.AnswerCanvas.activeSelf);
        // Chicken is the name shown for Animal item 3.
        Assert.Equal("Chicken", Gui.AnswerCanvas.transform.Find("AnswerText").GetComponent<Text>().text);
        Run("click ObjectMove.CloseAnswerCanvas");
        Assert.False(Gui.AnswerCanvas.activeSelf);
    }

    [Fact]
    public void The_spoken_name_plays_in_the_active_language()
    {
        Open("Thing", 7);
        Run("click ObjectSound.GetWord");
        Assert.Contains("sound: wordAudioSource plays Thing7_en", Printed());
    }

    [Fact]
    public void Choosing_a_language_switches_marker_and_button()
    {
        // "ko" selects the Kor marker and its button, as the languages map pairs them.
        Run("click GUIManager.onListObject", "click GUIManager.OnLanguage ko");
        Assert.True(Gui.KorObject.activeSelf && Gui.KorObjectBtn.activeInHierarchy);
        Assert.False(Gui.EngObject.activeSelf || Gui.EngObjectBtn.activeSelf);
    }

    [Fact]
    public void The_popup_opens_only_on_the_category_picker_and_closes()
    {
        // On the main screen the popup stays closed.
        Run("click GUIManager.OnPopupCanvas");
        Assert.False(Gui.PopupCanvas.activeSelf);
        Run("click GUIManager.onListObject", "click GUIManager.OnPopupCanvas");
        Assert.True(Gui.PopupCanvas.activeSelf);
        Run("click GUIManager.ClosePopupCanvas");
        Assert.False(Gui.PopupCanvas.activeSelf);
    }

    [Fact]
    public void Back_links_lead_from_item_to_list_to_picker_to_main()
    {
        Open("Animal", 2);
        Run("click GUIManager.onViewBackLink");
        Assert.True(Gui.AnimalList.activeSelf && Gui.ButtonCanvas.activeSelf);
        Assert.False(Gui.AnimalView.activeSelf);
        Assert.True(SoundManager.instance.soundAudioSource.isPlaying);
        Run("click GUIManager.onBackLink");
        Assert.True(Gui.ListObject.activeSelf);
        // The picker's back link waits, so ListObject is still shown until the 0.1 s wait.
        Run("click GUIManager.onBackLink");
        Assert.True(Gui.ListObject.activeSelf);
        Run("wait 0.1");
        Assert.True(Gui.MainObject.activeSelf);
        Assert.False(Gui.ListObject.activeSelf);
        Assert.Contains("ad: interstitial shown", Printed());
    }

    [Fact]
    public void Music_and_effects_switches_show_their_off_image_and_are_kept()
    {
        Run("click SoundManager.ChangeSoundOptions", "click SoundManager.ChangeFxOptions");
        var sound = SoundManager.instance;
        Assert.False(sound.soundAudioSource.isPlaying);
        Assert.True(sound.soundOffImage.activeSelf && sound.fxOffImage.activeSelf);
        // PlayerPrefs keeps both switches in a file, so the fresh SoundManager starts with both
        // off.
        Start("en_US.UTF-8");
        sound = SoundManager.instance;
        Assert.False(sound.SoundIsOn || sound.FxIsOn || sound.soundAudioSource.isPlaying);
        Assert.True(sound.soundOffImage.activeSelf && sound.fxOffImage.activeSelf);
        Run("click SoundManager.ChangeSoundOptions");
        Assert.True(sound.soundAudioSource.isPlaying);
        Assert.False(sound.soundOffImage.activeSelf);
    }

    [Theory]
    [InlineData(1080, 1920, 9, 16)]
    [InlineData(2560, 1600, 8, 5)]
    public void Screen_ratio_divides_the_sides_by_their_greatest_common_divisor(int width, int height, int ratioWidth, int ratioHeight)
    {
        Screen.SetResolution(width, height, true);
        Assert.Equal(new[] { ratioWidth, ratioHeight }, (int[])Run("click GUIManager.ScreenRatio"));
    }

    void StartWheel()
    {
        // Destroys the app's objects and resets time, then loads the wheel's scene.
        PlayerLoop.Unload();
        AppScene.BuildWheel();
        PlayerLoop.Load();
        // Drops the output of building.
        Printed();
    }

    [Fact]
    public void The_scrollbar_follows_the_wheel()
    {
        StartWheel();
        // Press at x=0, release at x=2: the controller adds the 2 to its offset.
        Run("swipe Wheel 2");
        Assert.Equal("wheel: offset 2, scrollbar 0.6", AppScene.DescribeWheel());
    }

    [Fact]
    public void A_click_released_on_a_wheel_item_fires_its_action()
    {
        StartWheel();
        // Item1 sits at x=4 with half-size 0.5; a release at 4.2 is still on it, so it counts as a
        // click.
        Run("tap Item2", "swipe Item1 0.2");
        Assert.Equal("wheel: Item2 chosen\nwheel: Item1 chosen\n", Printed().Replace("\r", ""));
        // Released at x=-6, over no collider, so no item is chosen and nothing is printed.
        Run("swipe Item1 -10");
        Assert.Equal("", Printed());
    }
}
