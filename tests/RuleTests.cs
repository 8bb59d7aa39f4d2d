/*
 * Drives a scene rebuilt by SceneTest through text commands, then checks which objects are active,
 * which animator speeds are set and what was printed. Each test begins from the en_US scene and
 * the cleared PlayerPrefs that the base constructor prepares. A test needing another system
 * language calls Start again. Calls to Printed() before the action under test throw away earlier
 * output, so the later check sees only what that action printed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    /// <summary>
    /// Markers and Buttons share the order Kor, Eng, Ch, Jp, so the language number in the theory
    /// data is an index into both, e.g. zh_CN gives slot 2.
    /// </summary>
    static GameObject[] Markers => new[] { Gui.KorObject, Gui.EngObject, Gui.ChObject, Gui.JpObject };
    static GameObject[] Buttons => new[] { Gui.KorObjectBtn, Gui.EngObjectBtn, Gui.ChObjectBtn, Gui.JpObjectBtn };

    [Theory]
    [InlineData("ko_KR.UTF-8", 0)]
    [InlineData("zh_CN.UTF-8", 2)]
    [InlineData("ja_JP.UTF-8", 3)]
    [InlineData("fr_FR.UTF-8", 1)]
    public void The_system_language_picks_the_marker_and_the_picker_shows_only_its_button(string lang, int language)
    {
        Start(lang);
        // Filtering 0..3 by activeSelf yields the indices of active markers; comparing with a
        // one-element array proves exactly one is on.
        Assert.Equal(new[] { language }, Enumerable.Range(0, 4).Where(i => Markers[i].activeSelf));
        Run("click GUIManager.onListObject");
        // activeInHierarchy also needs every parent active, so a button only counts once the
        // picker opened by onListObject is showing.
        Assert.Equal(new[] { language }, Enumerable.Range(0, 4).Where(i => Buttons[i].activeInHierarchy));
    }

    [Fact]
    public void An_unknown_language_code_changes_nothing()
    {
        // The code "de" matches no language, so the English marker and button set by the
        // constructor's en_US stay the only ones on.
        Run("click GUIManager.onListObject", "click GUIManager.OnLanguage de");
        Assert.Equal(new[] { Gui.EngObject }, Markers.Where(m => m.activeSelf));
        Assert.Equal(new[] { Gui.EngObjectBtn }, Buttons.Where(b => b.activeInHierarchy));
    }

    [Fact]
    public void A_second_category_call_within_the_delay_wins()
    {
        // Both category calls come before the 0.1 s wait, so only the later one, Thing, ends up
        // open.
        Run("click GUIManager.onListObject", "click ListManager.ObjectView Animal", "click ListManager.ObjectView Thing", "wait 0.1");
        Assert.True(Gui.ThingList.activeSelf);
        Assert.False(Gui.AnimalList.activeSelf);
    }

    [Fact]
    public void No_category_opens_while_the_answer_panel_is_up()
    {
        Open("Animal", 3);
        // The answer panel is opened first, so the Thing request is dropped and the Animal view
        // remains.
        Run("click ObjectMove.OnAnswerCanvas", "click ListManager.ObjectView Thing", "wait 0.1");
        Assert.False(Gui.ThingList.activeSelf);
        Assert.True(Gui.AnimalView.activeSelf);
    }

    [Fact]
    public void Opening_another_item_hides_the_one_seen_before()
    {
        Open("Thing", 3);
        // Visible lists shown item numbers among 1 to 15; getting only 7 means item 3 was hidden.
        Run("click GUIManager.onViewBackLink", "tap Object7");
        Assert.Equal(new[] { 7 }, Visible("Thing"));
    }

    [Fact]
    public void Starting_one_figure_stops_the_others()
    {
        Open("Instrument", 3);
        Run("click InstrumentView.SetNowStage Object3", "click InstrumentView.SetNowStage Object5");
        // Speed 0 marks a stopped animator and 1 a running one.
        Assert.Equal(0, Figure("Instrument", 3).speed);
        Assert.Equal(1, Figure("Instrument", 5).speed);
    }

    [Fact]
    public void Short_drags_do_nothing_and_the_answer_panel_blocks_paging_and_taps()
    {
        Open("Animal", 5);
        // Drags of 0.29 either way leave item 5 as the only one shown.
        Run("swipe SwipeArea -0.29", "swipe SwipeArea 0.29");
        Assert.Equal(new[] { 5 }, Visible("Animal"));
        // With the panel up, a long swipe, the right button and a tap leave item 5 showing with
        // its animator still at speed 0.
        Run("click ObjectMove.OnAnswerCanvas", "swipe SwipeArea -2", "click ObjectMove.ObjectsMove right", "tap Object5");
        Assert.Equal(new[] { 5 }, Visible("Animal"));
        Assert.Equal(0, Figure("Animal", 5).speed);
    }

    [Theory]
    [InlineData("ko", "Instrument", 2, "실로폰", "Instrument2_ko")]
    [InlineData("eng", "Transport", 4, "Rocket", "Transport4_en")]
    [InlineData("ch", "Thing", 5, "铅笔", "Thing5_zh")]
    [InlineData("ch", "Animal", 2, "猴子", "Animal2_zh")]
    [InlineData("ch", "Animal", 12, "猫", "Animal12_zh")]
    [InlineData("jp", "Animal", 3, "ニワトリ", "Animal3_ja")]
    public void The_name_and_the_spoken_clip_follow_the_language(string code, string category, int item, string name, string clip)
    {
        Open(category, item);
        Run("click GUIManager.OnLanguage " + code, "click ObjectMove.OnAnswerCanvas");
        Assert.Equal(name, Gui.AnswerCanvas.transform.Find("AnswerText").GetComponent<Text>().text);
        Printed();
        Run("click ObjectSound.GetWord");
        // The clip name is category, item and a language suffix, e.g. Animal3 with _ja for jp.
        Assert.Contains("sound: wordAudioSource plays " + clip, Printed());
    }

    [Fact]
    public void No_word_is_spoken_with_effects_off()
    {
        Open("Animal", 1);
        Run("click SoundManager.ChangeFxOptions");
        Printed();
        Run("click ObjectSound.GetWord");
        Assert.DoesNotContain("wordAudioSource plays", Printed());
    }

    [Fact]
    public void GetBool_reads_one_and_zero_and_gives_the_default_otherwise()
    {
        Assert.True(PlayerPrefsExtensions.GetBool("missing", true));
        Assert.False(PlayerPrefsExtensions.GetBool("missing", false));
        // 7 is neither 1 nor 0, so GetBool returns whichever default it is given.
        PlayerPrefs.SetInt("odd", 7);
        Assert.True(PlayerPrefsExtensions.GetBool("odd", true));
        Assert.False(PlayerPrefsExtensions.GetBool("odd", false));
        PlayerPrefsExtensions.SetBool("flag", false);
        Assert.False(PlayerPrefsExtensions.GetBool("flag", true));
        PlayerPrefsExtensions.SetBool("flag", true);
        Assert.True(PlayerPrefsExtensions.GetBool("flag", false));
    }

    [Fact]
    public void The_back_key_leaves_view_list_picker_then_quits()
    {
        var quit = false;
        System.Action onQuit = () => quit = true;
        // The handler is removed in finally so later tests do not keep setting this local.
        Application.quitting += onQuit;
        try
        {
            Open("Transport", 2);
            // Each Escape steps back one level: view to list, list to picker, picker to main, and
            // only the fourth quits.
            Run("key Escape");
            Assert.True(Gui.TransportList.activeSelf && !Gui.TransportView.activeSelf);
            Run("key Escape");
            Assert.True(Gui.ListObject.activeSelf && !Gui.TransportList.activeSelf);
            Run("key Escape");
            Assert.True(Gui.MainObject.activeSelf && !Gui.ListObject.activeSelf);
            Assert.False(quit);
            Run("key Escape");
            Assert.True(quit);
        }
        finally
        {
            Application.quitting -= onQuit;
        }
    }

    [Fact]
    public void Leaving_a_view_shows_a_video_ad_about_one_time_in_four()
    {
        Printed();
        // At one in four, 400 calls give about 100 ads; the range 50 to 150 allows for random
        // spread.
        for (int i = 0; i < 400; i++) Gui.UnityAdsManagers();
        var ads = Printed().Split('\n').Count(l => l.Contains("ad: video shown"));
        Assert.InRange(ads, 50, 150);
    }
}
