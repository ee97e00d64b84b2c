/*
 * Drives the start menu, its settings, top-ten and help panels, the separate settings and
 * OpenFeint scenes, and the menu car's animation, using taps at fixed screen points and waits in
 * seconds through the base class's Run. Each test checks static choices, panel alphas, shown draws
 * and object states. The base class resets those statics before each test and fails it afterwards
 * if the engine logged errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// A panel's GUI texture alpha tells whether it is up: the tests expect 0.5 while it is open
    /// and 0 once it is closed.
    /// </summary>
    static float Alpha(string name) => Find(name).guiTexture.color.a;

    [Fact]
    public void Boot_goes_to_the_menu_which_signs_in()
    {
        Boot();
        Assert.Equal("showlogo", Engine.ShownScene);
        Assert.Equal(4, Engine.Shown.Count(d => d.kind == "button"));
        Assert.True(callcs.signedIn);
    }

    [Fact]
    public void Play_shows_the_loading_window_then_the_intro()
    {
        Boot();
        Run("tap 150 450");
        Assert.True(Shows("guiLoading"));
        Assert.Equal("SceneAnimation", Engine.SceneName);
    }

    [Fact]
    public void Settings_panel_sets_controls_sound_and_difficulty_and_its_glows_follow()
    {
        Boot();
        Run("tap 300 450");
        Assert.Equal(0.5f, Alpha("SettingTexture"));
        // Taps the right-hand choice in each row (controls, sound and difficulty); the taps at x
        // 410 later pick the first choice in each row.
        Run("tap 570 190", "tap 570 260", "tap 580 320");
        Assert.Equal("buttons", showLogo.playControl);
        Assert.Equal(0, showLogo.soundOnOff);
        Assert.Equal(2, GlobalDefinitions.Difficulty);
        Assert.True(Find("guiGlow_Control_Btn").active && !Find("guiGlow_Control_Acc").active);
        Assert.True(Find("guiGlow_Sound_Off").active && !Find("guiGlow_Sound_On").active);
        // For difficulty 2 the glow sits at the sum of three offsets, 160 + 277 + 197 = 634
        // pixels.
        Assert.Equal(160 + 277 + 197, Find("guiGlow_Difficulty").guiTexture.pixelInset.x);
        Run("tap 410 190", "tap 410 260", "tap 410 320");
        Assert.Equal("acceleration", showLogo.playControl);
        Assert.Equal(1, showLogo.soundOnOff);
        Assert.Equal(0, GlobalDefinitions.Difficulty);
        Run("tap 400 380");
        Assert.Equal(0, Alpha("SettingTexture"));
        Assert.Equal(0, Alpha("guiGlow_Difficulty"));
    }

    [Fact]
    public void Top_ten_lists_the_saved_scores_and_its_button_signs_in_or_opens_the_dashboard()
    {
        // Only slot one is saved, so the second row shows an empty name and a score of 0.
        PlayerPrefs.SetString("leaderboard1", "Zed");
        PlayerPrefs.SetInt("leaderboardScore1", 500);
        Boot();
        Run("tap 480 450");
        Assert.Equal(0.5f, Alpha("TopTenScore_MainMenu"));
        Assert.True(Shows("1. Zed\n2. \n"));
        Assert.True(Shows("500\n0\n"));
        Run("tap 570 260");
        Assert.Equal(1, callcs.dashboardOpened);
        // While signed out, the same button signs in instead of opening the dashboard, so the open
        // count stays at 1.
        callcs.signedIn = false;
        Run("tap 570 260");
        Assert.True(callcs.signedIn);
        Assert.Equal(1, callcs.dashboardOpened);
    }

    [Fact]
    public void Help_pages_go_forward_and_back_between_one_and_three_and_close()
    {
        Boot();
        Run("tap 640 450");
        Assert.True(Shows("helpImage1"));
        Assert.Equal(0, Alpha("main_button"));
        // Two forward taps reach page three, and a third forward tap stays there, as the next
        // assert shows.
        Run("tap 670 110", "tap 670 110");
        Assert.True(Shows("helpImage3"));
        Run("tap 670 110");
        Assert.True(Shows("helpImage3"));
        Run("tap 90 110");
        Assert.True(Shows("helpImage2"));
        Run("tap 390 440");
        Assert.False(Shows("helpImage2"));
        Assert.Equal(0.5f, Alpha("main_button"));
        Run("tap 640 450");
        Assert.True(Shows("helpImage1"));
    }

    [Fact]
    public void Settings_screen_choices_reach_the_race()
    {
        Boot("settings");
        // Uses the settings scene's own controls; the race's button UI, sound buttons and top
        // speed of 7.5 show that the choices carry over through statics.
        Run("tap 760 140", "tap 760 240", "tap 770 330");
        Assert.Equal(1, Alpha("cont_button_glow"));
        Assert.Equal(1, Alpha("soundoff_glow"));
        Assert.Equal(241, Find("diff_glow").guiTexture.pixelInset.x);
        Run("tap 500 430");
        Assert.Equal("showlogo", Engine.SceneName);
        Load("mainScene");
        Assert.False(Car.blnAcceleration);
        Assert.True(Shows("LeftUI") && Shows("RightUI"));
        Assert.True(Find("SoundOnBut").active && Find("pauseOnBut").active && !Find("pauseOffBut").active);
        Assert.Equal(7.5f, GlobalDefinitions.TopSpeed);
    }

    [Fact]
    public void OpenFeint_screen_signs_in_and_opens_the_dashboard()
    {
        Boot("openfeint");
        // Boot has already signed in through the menu, so signing out first lets the sign-in tap
        // be seen.
        callcs.signedIn = false;
        Run("tap 100 50");
        Assert.True(callcs.signedIn);
        Run("tap 100 150");
        Assert.Equal(1, callcs.dashboardOpened);
    }

    [Fact]
    public void Menu_car_gets_the_crash_texture_on_contact_and_the_normal_one_when_the_clip_replays()
    {
        Boot();
        Renderer car = Find("menu_car").renderer;
        // At 2.5 s the car still has its normal texture, at 3.5 s the crushed one, and at 4.1 s
        // the normal one again while the clip plays on.
        Run("wait 2.5");
        Assert.Equal("menu_car", car.material.mainTexture.name);
        Run("wait 1");
        Assert.Equal("menu_car_crushed", car.material.mainTexture.name);
        Run("wait 0.6");
        Assert.Equal("menu_car", car.material.mainTexture.name);
        Assert.True(Find("main_menu_animation").animation.isPlaying);
    }
}
