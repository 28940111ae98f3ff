/*
 * Tests the gaze menus and switches by delivering contacts tagged like the buttons and playing 0.1
 * s frames. After each step they check button colours, beeps, animator flags, saved-score texts
 * and the loaded level. A button's highlight is read from its renderer's material colour. The main
 * menu is rebuilt for each option because two of the options load a level. Reset sets back the
 * static flags that the scripts share before each test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	
	static Color black = Color.black, white = Color.white, green = Color.green, red = Color.red;
	
	static GameObject Text() {
		return Add<MeshRenderer>().gameObject;
	}
	
	static Color Shown(GameObject g) {
		return g.renderer.material.color;
	}
	
	/// <summary>
	/// Reset starts an empty scene, and one frame lets the menu's Start run before any gaze.
	/// </summary>
	static LaserMenu MainMenu() {
		Reset();
		LaserMenu m = Add<LaserMenu>();
		m.gameObject.AddComponent<AudioSource>();
		m.txtPlay = Text();
		m.txtHelp = Text();
		m.txtQuit = Text();
		m.txtOK = Text();
		m.RondOk1 = Add<SpriteRenderer>().gameObject;
		m.FondRond = Add<SpriteRenderer>().gameObject;
		m.anims = Add<Animator>();
		Engine.Frame(0.1f);
		return m;
	}
	
	/// <summary>
	/// Gazes at an option and, after a frame, checks that it alone is white, that the OK text and
	/// its background take ok, and that the ring stays white. It then gazes at OK and plays the
	/// frame in which OK acts.
	/// </summary>
	static void Choose(LaserMenu m, string option, GameObject lit, Color ok) {
		Contact(m, option);
		Engine.Frame(0.1f);
		foreach (GameObject text in new[] { m.txtPlay, m.txtHelp, m.txtQuit }) Assert.Equal(text == lit ? white : black, Shown(text));
		Assert.Equal(ok, Shown(m.txtOK));
		Assert.Equal(ok, m.FondRond.GetComponent<SpriteRenderer>().color);
		Assert.Equal(white, m.RondOk1.GetComponent<SpriteRenderer>().color);
		Contact(m, "OkTXT");
		Engine.Frame(0.1f);
	}
	
	[Fact]
	public void MainMenuSelectsAnOptionThenOkActsOnIt() {
		LaserMenu m = MainMenu();
		// OK with nothing chosen makes no sound and does not raise PlayOk.
		Contact(m, "OkTXT");
		Engine.Frame(0.1f);
		Assert.Empty(m.audio.played);
		Assert.False(m.anims.GetBool("PlayOk"));
		Choose(m, "PlayTXT", m.txtPlay, green);
		// Two gazes give two beeps: one for the choice and one for OK.
		Assert.Equal(2, m.audio.played.Count);
		Assert.True(m.anims.GetBool("PlayOk"));
		// Play only raises the animator's PlayOk flag; no level is loaded.
		Assert.Equal("", Application.loadedLevelName);
		m = MainMenu();
		Choose(m, "HelpTXT", m.txtHelp, green);
		Assert.Equal("HELPMENU", Application.loadedLevelName);
		m = MainMenu();
		Choose(m, "QuitTXT", m.txtQuit, red);
		Assert.Equal("MenuVRHolo", Application.loadedLevelName);
	}
	
	static TextMesh Label() {
		return Add<TextMesh>();
	}
	
	[Fact]
	public void WorldMenuOpensWorldsByTheBestScoresAndLoadsTheChosenOne() {
		// With bests of 150 and 199, world 2 opens and its lock and score texts become a space,
		// while world 3's lock text stays empty.
		PlayerPrefs.SetInt("lvl1higscore", 150);
		PlayerPrefs.SetInt("lvl2higscore", 199);
		LaserMenu2 m = Add<LaserMenu2>();
		m.gameObject.AddComponent<AudioSource>();
		m._scoresdanslemenu = Add<Scoresdanslemenu>();
		// The four score labels share one TextMesh, since only the lock texts are checked.
		m._scoresdanslemenu.Scoreslvl1txt = m._scoresdanslemenu.Scoreslvl2txt = m._scoresdanslemenu.Scoreslvl3txt = m._scoresdanslemenu.Scoreslvl4txt = Label();
		m.GMMonde1 = Text();
		m.GMMonde2 = Text();
		m.GMMonde3 = Text();
		m.GMMonde4 = Text();
		m.txtOK2 = Text();
		m.RondOk2 = Add<SpriteRenderer>().gameObject;
		m.FondRond2 = Add<SpriteRenderer>().gameObject;
		m.Rlvl2 = Label(); m.Rlvl3 = Label(); m.Rlvl4 = Label();
		m.sclvlr2 = Label(); m.sclvlr3 = Label(); m.sclvlr4 = Label();
		m.anims = Add<Animator>();
		// PlayOk starts raised so that BacktoTXT can be seen lowering it.
		m.anims.SetBool("PlayOk", true);
		Frames(0.2f);
		Assert.Equal(" ", m.Rlvl2.text);
		Assert.Equal(" ", m.sclvlr2.text);
		Assert.Equal("", m.Rlvl3.text);
		// The locked worlds 3 and 4 ignore the gaze, so no beep is played.
		Contact(m, "MONDE3");
		Contact(m, "MONDE4");
		Assert.Empty(m.audio.played);
		Contact(m, "MONDE2");
		Engine.Frame(0.1f);
		// Only the chosen world is white, and OK turns green.
		Assert.Equal(new[] { black, white, black, black }, new[] { Shown(m.GMMonde1), Shown(m.GMMonde2), Shown(m.GMMonde3), Shown(m.GMMonde4) });
		Assert.Equal(green, Shown(m.txtOK2));
		// BacktoTXT clears the world choice and PlayOk at once, without a frame being played.
		Contact(m, "BacktoTXT");
		Assert.False(m.Monde2);
		Assert.False(m.anims.GetBool("PlayOk"));
		Contact(m, "MONDE1");
		// Confirming world 1 loads Monde1 on the next frame.
		Contact(m, "OkTXT2");
		Engine.Frame(0.1f);
		Assert.Equal("Monde1", Application.loadedLevelName);
	}
	
	[Fact]
	public void MenuShowsTheBestScoreOfEachWorld() {
		// Worlds with no saved best show 0.
		PlayerPrefs.SetInt("lvl1higscore", 150);
		PlayerPrefs.SetInt("lvl3higscore", 7);
		Scoresdanslemenu s = Add<Scoresdanslemenu>();
		s.Scoreslvl1txt = Label();
		s.Scoreslvl2txt = Label();
		s.Scoreslvl3txt = Label();
		s.Scoreslvl4txt = Label();
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "150", "0", "7", "0" }, new[] { s.Scoreslvl1txt.text, s.Scoreslvl2txt.text, s.Scoreslvl3txt.text, s.Scoreslvl4txt.text });
	}
	
	[Fact]
	public void HelpScreenLightsTheOpenWorlds() {
		// Bests of 150, 199 and 300 light worlds 2 and 4 and leave world 3 black.
		PlayerPrefs.SetInt("lvl1higscore", 150);
		PlayerPrefs.SetInt("lvl2higscore", 199);
		PlayerPrefs.SetInt("lvl3higscore", 300);
		HelpMenuEnemies h = Add<HelpMenuEnemies>();
		h.Mcol2 = Add<MeshRenderer>();
		h.Mcol3 = Add<MeshRenderer>();
		h.Mcol4 = Add<MeshRenderer>();
		Engine.Frame(0.1f);
		Assert.Equal(new[] { white, black, white }, new[] { h.Mcol2.material.color, h.Mcol3.material.color, h.Mcol4.material.color });
	}
	
	/// <summary>
	/// A gaze switch: each contact sets the flag with a beep, and the lit button follows.
	/// </summary>
	static void Switch(Component s, string on, string off, System.Func<bool> flag, GameObject onButton, GameObject offButton) {
		// The AudioSource lets the beeps be counted. Off is gazed first, then on, and after each
		// frame the flag and both buttons must follow, one white and the other black.
		s.gameObject.AddComponent<AudioSource>();
		foreach (string tag in new[] { off, on }) {
			Contact(s, tag);
			Engine.Frame(0.1f);
			Assert.Equal(tag == on, flag());
			Assert.Equal(tag == on ? white : black, Shown(onButton));
			Assert.Equal(tag == on ? black : white, Shown(offButton));
		}
		Assert.Equal(2, s.audio.played.Count);
	}
	
	[Fact]
	public void GazeSoundSwitchSetsTheSound() {
		Audio a = Add<Audio>();
		a.AudioOn = Text();
		a.AudioOff = Text();
		Switch(a, "AudioOn", "AudioOff", () => Audio.PermanentVariables.AudioIsOn, a.AudioOn, a.AudioOff);
	}
	
	[Fact]
	public void SoundIsAppliedToASourceFromTheNextFrame() {
		AudioOnorOff s = Add<AudioOnorOff>();
		s._audiosorce = s.gameObject.AddComponent<AudioSource>();
		s.volumedusonmax = 0.7f;
		// The volume follows the static sound flag only once a frame runs: off gives 0, and on
		// gives volumedusonmax.
		Audio.PermanentVariables.AudioIsOn = false;
		Engine.Frame(0.1f);
		Assert.Equal(0, s._audiosorce.volume);
		Audio.PermanentVariables.AudioIsOn = true;
		Engine.Frame(0.1f);
		Assert.Equal(0.7f, s._audiosorce.volume);
	}
	
	[Fact]
	public void GazeModeSwitchSetsTheMode() {
		// Bouton360 sets Twister true and Bouton180 sets it false.
		Twisters t = Add<Twisters>();
		t.Bouton360 = Text();
		t.Bouton180 = Text();
		Switch(t, "Bouton360", "Bouton180", () => Twisters.PermanentVariables.Twister, t.Bouton360, t.Bouton180);
	}
}
