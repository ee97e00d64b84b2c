/*
 * Runs a settings screen where choices live in shared statics rather than in this component. Start
 * finds five glow textures by name, places them at fixed pixel insets and hides the loading
 * overlay. OnGUI draws buttons that write the control mode and sound flag into showLogo and the
 * difficulty into GlobalDefinitions, then calls setGUI. setGUI reads those statics back to light
 * one glow per setting. One button raises the overlay and loads the "showlogo" scene.
 */
using UnityEngine;

[System.Serializable]
public class settings : MonoBehaviour {
    /// <summary>
    /// Anchor for the bottom row: the middle button sits at x 300+120=420 with width 50+130=180,
    /// the right one at x 680.
    /// </summary>
    Rect btnPosition = new Rect(300, 405, 50, 50);
    /// <summary>
    /// Anchor for the settings grid: columns at x 500 and 720, rows at y 110 and 210, and a
    /// difficulty row at y 300 whose buttons are 90-30=60 wide.
    /// </summary>
    Rect btnSettings = new Rect(500, 110, 90, 70);
    /// <summary>
    /// Start fills these five from GameObject.Find, which returns null when no object has that
    /// name, so each named object must exist in the scene before the pixelInset and color accesses
    /// that follow.
    /// </summary>
    GameObject cont_accel_glow;
    GameObject cont_button_glow;
    GameObject soundon_glow;
    GameObject soundoff_glow;
    GameObject diff_glow;
    /// <summary>
    /// Overlay kept transparent on this screen and raised to half alpha only when leaving for
    /// showlogo.
    /// </summary>
    GameObject goGuiLoading;
	public settings() {
		{
		}
	}
	public virtual void Start() {
        cont_accel_glow = GameObject.Find("cont_accel_glow");
        cont_button_glow = GameObject.Find("cont_button_glow");
        soundon_glow = GameObject.Find("soundon_glow");
        soundoff_glow = GameObject.Find("soundoff_glow");
        diff_glow = GameObject.Find("diff_glow");

        // pixelInset is a Rect struct returned by value, so each coordinate is read into a local,
        // changed and written back; editing the local alone would not move the texture.
        float x_accel = -40;
        Rect r_accel = cont_accel_glow.guiTexture.pixelInset;
        r_accel.x = x_accel;
        cont_accel_glow.guiTexture.pixelInset = r_accel;
        float y_accel = 186;
        r_accel = cont_accel_glow.guiTexture.pixelInset;
        r_accel.y = y_accel;
        cont_accel_glow.guiTexture.pixelInset = r_accel;

        float x_button = 197;
        Rect r_button = cont_button_glow.guiTexture.pixelInset;
        r_button.x = x_button;
        cont_button_glow.guiTexture.pixelInset = r_button;
        float y_button = 189;
        r_button = cont_button_glow.guiTexture.pixelInset;
        r_button.y = y_button;
        cont_button_glow.guiTexture.pixelInset = r_button;

        float x_son = -16;
        Rect r_son = soundon_glow.guiTexture.pixelInset;
        r_son.x = x_son;
        soundon_glow.guiTexture.pixelInset = r_son;
        float y_son = 89;
        r_son = soundon_glow.guiTexture.pixelInset;
        r_son.y = y_son;
        soundon_glow.guiTexture.pixelInset = r_son;

        float x_soff = 216;
        Rect r_soff = soundoff_glow.guiTexture.pixelInset;
        r_soff.x = x_soff;
        soundoff_glow.guiTexture.pixelInset = r_soff;
        float y_soff = 80;
        r_soff = soundoff_glow.guiTexture.pixelInset;
        r_soff.y = y_soff;
        soundoff_glow.guiTexture.pixelInset = r_soff;

        // diff_glow is placed three times in a row, so only the last pair (241, 46) remains after
        // Start; setGUI then moves it to the x for the stored difficulty during the first GUI
        // pass.
        float x_diff = 1;
        Rect r_diff = diff_glow.guiTexture.pixelInset;
        r_diff.x = x_diff;
        diff_glow.guiTexture.pixelInset = r_diff;
        float y_diff = 46;
        r_diff = diff_glow.guiTexture.pixelInset;
        r_diff.y = y_diff;
        diff_glow.guiTexture.pixelInset = r_diff;
        
        float x_diff1 = 122;
        Rect r_diff1 = diff_glow.guiTexture.pixelInset;
        r_diff1.x = x_diff1;
        diff_glow.guiTexture.pixelInset = r_diff1;
        float y_diff1 = 46;
        r_diff1 = diff_glow.guiTexture.pixelInset;
        r_diff1.y = y_diff1;
        diff_glow.guiTexture.pixelInset = r_diff1;

        float x_diff2 = 241;
        Rect r_diff2 = diff_glow.guiTexture.pixelInset;
        r_diff2.x = x_diff2;
        diff_glow.guiTexture.pixelInset = r_diff2;
        float y_diff2 = 46;
        r_diff2 = diff_glow.guiTexture.pixelInset;
        r_diff2.y = y_diff2;
        diff_glow.guiTexture.pixelInset = r_diff2;

        goGuiLoading = GameObject.Find("guiLoading");
        
        // Alpha 0 hides the overlay; only its alpha channel changes, keeping the texture's color.
        float guiAlpha = 0;
        Color colAlpha = goGuiLoading.guiTexture.color;
        colAlpha.a = guiAlpha;
        goGuiLoading.guiTexture.color = colAlpha;
	}
    /// <summary>
    /// Shows one glow per setting from showLogo and GlobalDefinitions. Control values other than
    /// "acceleration" or "buttons", sound values other than 0 or 1, and difficulty values other than
    /// 0 to 2 leave the glows as they were.
    /// </summary>
    public virtual void setGUI()
    {
        // Control and sound use two glows each, set to alpha 1 and 0 as a pair, so one glow of
        // each pair shows when the stored value is recognised.
        string cont = showLogo.playControl;
        if (cont == "acceleration")
        {
            float ga = 1;
            Color ca = cont_accel_glow.guiTexture.color;
            ca.a = ga;
            cont_accel_glow.guiTexture.color = ca;
            float ga1 = 0;
            Color ca1 = cont_button_glow.guiTexture.color;
            ca1.a = ga1;
            cont_button_glow.guiTexture.color = ca1;
        }
        else if (cont == "buttons")
        {
            float ga = 0;
            Color ca = cont_accel_glow.guiTexture.color;
            ca.a = ga;
            cont_accel_glow.guiTexture.color = ca;
            float ga1 = 1;
            Color ca1 = cont_button_glow.guiTexture.color;
            ca1.a = ga1;
            cont_button_glow.guiTexture.color = ca1;
        }
        // The sound flag is an int, not a bool: 1 lights soundon_glow, 0 lights soundoff_glow.
        int son = showLogo.soundOnOff;
        if (son == 1)
        {
            float son_ga = 1;
            Color son_c = soundon_glow.guiTexture.color;
            son_c.a = son_ga;
            soundon_glow.guiTexture.color = son_c;
            float soff_ga = 0;
            Color soff_c = soundoff_glow.guiTexture.color;
            soff_c.a = soff_ga;
            soundoff_glow.guiTexture.color = soff_c;
        }
        else if (son == 0)
        {
            float son_ga = 0;
            Color son_c = soundon_glow.guiTexture.color;
            son_c.a = son_ga;
            soundon_glow.guiTexture.color = son_c;
            float soff_ga = 1;
            Color soff_c = soundoff_glow.guiTexture.color;
            soff_c.a = soff_ga;
            soundoff_glow.guiTexture.color = soff_c;
        }
        // Difficulty uses one glow that moves instead of fading: x 1, 122 or 241 for 0, 1 or 2,
        // with y held at 46, so it sits under the matching button.
        int diff = GlobalDefinitions.Difficulty;
        if (diff == 0)
        {
            float x_diff = 1;
            Rect r_diff = diff_glow.guiTexture.pixelInset;
            r_diff.x = x_diff;
            diff_glow.guiTexture.pixelInset = r_diff;
            float y_diff = 46;
            r_diff = diff_glow.guiTexture.pixelInset;
            r_diff.y = y_diff;
            diff_glow.guiTexture.pixelInset = r_diff;
        }
        else if (diff == 1)
        {
            float x_diff1 = 122;
            Rect r_diff1 = diff_glow.guiTexture.pixelInset;
            r_diff1.x = x_diff1;
            diff_glow.guiTexture.pixelInset = r_diff1;
            float y_diff1 = 46;
            r_diff1 = diff_glow.guiTexture.pixelInset;
            r_diff1.y = y_diff1;
            diff_glow.guiTexture.pixelInset = r_diff1;
        }
        else if (diff == 2)
        {
            float x_diff2 = 241;
            Rect r_diff2 = diff_glow.guiTexture.pixelInset;
            r_diff2.x = x_diff2;
            diff_glow.guiTexture.pixelInset = r_diff2;
            float y_diff2 = 46;
            r_diff2 = diff_glow.guiTexture.pixelInset;
            r_diff2.y = y_diff2;
            diff_glow.guiTexture.pixelInset = r_diff2;
        }
    }
	public virtual void OnGUI() {
		// Buttons carry no text, so their rectangles must line up with the glow insets from Start
		// and setGUI; moving a button means moving its glow too.
		if (GUI.Button(btnPosition, "", "")) { }
		if (GUI.Button(new Rect(btnPosition.x + 120, btnPosition.y, btnPosition.width + 130, btnPosition.height), "", "")) {
            // The overlay goes to alpha 0.5 before LoadLevel is called, so the scene change starts
            // with it raised.
            float guiAlpha = 0.5f;
            Color colAlpha = goGuiLoading.guiTexture.color;
            colAlpha.a = guiAlpha;
            goGuiLoading.guiTexture.color = colAlpha;
            Application.LoadLevel("showlogo");
		}
		if (GUI.Button(new Rect(btnPosition.x + 380, btnPosition.y, btnPosition.width, btnPosition.height), "", "")) { }
		// A press only writes the shared static; the glow catches up through the setGUI call at
		// the end of this same pass.
		if (GUI.Button(btnSettings, "", "")) showLogo.playControl = "acceleration";
		if (GUI.Button(new Rect(btnSettings.x + 220, btnSettings.y, btnSettings.width, btnSettings.height), "", "")) showLogo.playControl = "buttons";
		if (GUI.Button(new Rect(btnSettings.x, btnSettings.y + 100, btnSettings.width, btnSettings.height), "", "")) showLogo.soundOnOff = 1;
		if (GUI.Button(new Rect(btnSettings.x + 220, btnSettings.y + 100, btnSettings.width, btnSettings.height), "", "")) showLogo.soundOnOff = 0;
		// The three difficulty buttons sit at x 505, 625 and 745, y 300, matching the glow x
		// values 1, 122 and 241 used by setGUI.
		if (GUI.Button(new Rect(btnSettings.x + 5, btnSettings.y + 190, btnSettings.width - 30, btnSettings.height), "", "")) GlobalDefinitions.Difficulty = 0;
		if (GUI.Button(new Rect(btnSettings.x + 125, btnSettings.y + 190, btnSettings.width - 30, btnSettings.height), "", "")) GlobalDefinitions.Difficulty = 1;
		if (GUI.Button(new Rect(btnSettings.x + 245, btnSettings.y + 190, btnSettings.width - 30, btnSettings.height), "", "")) GlobalDefinitions.Difficulty = 2;
        // Called on every GUI event, so the glows always follow the stored choices, even if another
        // script changes the settings.
        setGUI();
	}

	public virtual void Main() {
	}
}
