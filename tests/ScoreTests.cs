/*
 * Fills the ten saved high-score slots in prefs, sets the player's name and score statics, and
 * boots the high-score scenes. It then checks the saved slots, the shown table text and the
 * leaderboard calls. The tests cover insertion order, ties, a full table, signing in, clearing,
 * leaving the scene, and name entry from both the keyboard scene and the race's prompt.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTests : GameTest
{
    /// <summary>
    /// Writes slots from 1 upward under the leaderboardN and leaderboardScoreN keys; slots past the
    /// table's length are left untouched.
    /// </summary>
    static void Saved(params (string name, int score)[] table)
    {
        for (int i = 0; i < table.Length; i++)
        {
            PlayerPrefs.SetString("leaderboard" + (i + 1), table[i].name);
            PlayerPrefs.SetInt("leaderboardScore" + (i + 1), table[i].score);
        }
    }

    /// <summary>
    /// Reads all ten slots, so empty slots appear in the results too.
    /// </summary>
    static string[] Names() => Enumerable.Range(1, 10).Select(i => PlayerPrefs.GetString("leaderboard" + i)).ToArray();

    static int[] Scores() => Enumerable.Range(1, 10).Select(i => PlayerPrefs.GetInt("leaderboardScore" + i)).ToArray();

    /// <summary>
    /// HighScore2 picks up these two statics on load, places the score in the table and sends it,
    /// as the tests below show.
    /// </summary>
    static void Submit(string name, float score)
    {
        HighScoreStore1.playerName = name;
        TimerControlScript.score = score;
        Boot("HighScore2");
    }

    [Fact]
    public void The_score_goes_into_the_table_the_prefs_and_the_difficultys_leaderboard()
    {
        Saved(("Zed", 900), ("Amy", 500));
        Submit("Ann", 700.8f);
        Assert.Equal(new[] { "Zed", "Ann", "Amy" }, Names().Take(3));
        // Scores are saved as whole numbers, so 700.8 is stored as 700 while the leaderboard
        // receives 700.8; the empty fourth slot reads 0.
        Assert.Equal(new[] { 900, 700, 500, 0 }, Scores().Take(4));
        Assert.True(Shows("1. Zed\n2. Ann\n3. Amy\n4. \n"));
        Assert.True(Shows("900\n700\n500\n0\n"));
        Assert.Equal(new[] { new System.Collections.Generic.KeyValuePair<string, float>("LEADERBOARD_ID_MEDIUM", 700.8f) }, callcs.scores);
    }

    [Fact]
    public void Ties_go_above_and_a_score_below_a_full_table_is_left_out()
    {
        Saved(("A", 90), ("B", 80), ("C", 70));
        // An equal score goes above the one already saved, so N at 80 lands ahead of B.
        Submit("N", 80);
        Assert.Equal(new[] { "A", "N", "B", "C" }, Names().Take(4));
        // Ten scores from 100 down to 91 fill the table; 50 is below the last one, so the table is
        // unchanged.
        Saved(Enumerable.Range(0, 10).Select(i => ("P" + i, 100 - i)).ToArray());
        Submit("Low", 50);
        Assert.DoesNotContain("Low", Names());
        Assert.Equal(91, Scores()[9]);
    }

    [Fact]
    public void Signed_out_players_send_no_score_and_the_leaderboard_button_signs_in()
    {
        Submit("Ann", 10);
        // Signing out after the scene is up makes the leaderboard button at 570, 260 sign in, and
        // once signed in it opens the dashboard. Reloading HighScore2 then sends one score when
        // signed in and none when signed out.
        callcs.signedIn = false;
        Run("wait 0.1");
        Run("tap 570 260");
        Assert.True(callcs.signedIn);
        Run("tap 570 260");
        Assert.Equal(1, callcs.dashboardOpened);
        callcs.scores.Clear();
        Load("HighScore2");
        Assert.Single(callcs.scores);
        callcs.signedIn = false;
        Load("HighScore2");
        Assert.Single(callcs.scores);
    }

    [Fact]
    public void Clear_asks_first_no_keeps_the_table_and_yes_deletes_it()
    {
        Saved(("Zed", 900));
        Submit("Ann", 10);
        // Clear at 230, 385 asks first. No at 480, 290 keeps the prefs; Yes at 320, 290 deletes
        // every slot, and the table then shows empty numbered rows and zeros. Once the table is
        // empty, a further Clear tap shows no prompt.
        Run("tap 230 385");
        Assert.True(Shows("\nThis will delete all local scores."));
        Run("tap 480 290");
        Assert.True(PlayerPrefs.HasKey("leaderboard1"));
        Run("tap 230 385", "tap 320 290");
        Assert.False(PlayerPrefs.HasKey("leaderboard1") || PlayerPrefs.HasKey("leaderboardScore10"));
        Assert.True(Shows("1.\n2.\n"));
        Assert.True(Shows("0 \n0 \n"));
        Run("tap 230 385");
        Assert.False(Shows("\nThis will delete all local scores."));
    }

    [Fact]
    public void Play_again_races_and_main_menu_shows_the_loading_window_then_the_menu()
    {
        Submit("Ann", 10);
        // Play again at 400, 385 loads the race; main menu at 570, 385 shows the loading window
        // before the menu.
        Run("tap 400 385");
        Assert.Equal("mainScene", Engine.SceneName);
        Load("HighScore2");
        Run("tap 570 385");
        Assert.True(Shows("guiLoading"));
        Assert.Equal("showlogo", Engine.SceneName);
    }

    [Theory]
    [InlineData("", "Unknown")]
    [InlineData("Bartholomew", "Bartholome...")]
    [InlineData("Maximilian", "Maximilian")]
    public void Keyboard_name_entry_names_the_score_then_shows_the_table(string typed, string stored)
    {
        TimerControlScript.score = 100;
        Boot("HighScore");
        Run("type " + typed, "wait 0.1");
        Assert.Equal(stored, HighScoreStore1.playerName);
        Assert.Equal("HighScore2", Engine.SceneName);
        Assert.Equal(stored, PlayerPrefs.GetString("leaderboard1"));
    }

    [Fact]
    public void The_race_name_prompt_keeps_fifteen_characters_and_cancel_closes_it()
    {
        Race();
        TimerControlScript.seconds = 1;
        // The race prompt keeps the first fifteen characters typed. Cancel at 480, 290 closes it,
        // and the text is still there when the prompt is reopened and confirmed.
        Run("wait 0.1", "tap 290 340", "type Alexander The Great Esquire");
        Assert.True(Shows("Alexander The G"));
        Run("tap 480 290");
        Assert.False(Shows("\nPlease enter your name"));
        Run("tap 290 340", "tap 320 290");
        Assert.Equal("Alexander The G", HighScoreStore1.playerName);
    }
}
