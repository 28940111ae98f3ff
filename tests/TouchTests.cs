/*
 * Tests the touch-screen buttons. Each button is a GUITexture placed by its pixel rectangle, and a
 * tap sets one touch and plays it as a 0.02 s frame. The tests check which level a tap loads, that
 * locked buttons refuse it, which textures open and locked buttons show, and the two static flags
 * that the mode and sound buttons flip. Saved bests are set before the first frame.
 */
using UnityEngine;
using Xunit;

public class TouchTests : Play {
	
	/// <summary>
	/// A button placed on the screen at the given column, 100 pixels square.
	/// </summary>
	static GUITexture Button(int column) {
		// Buttons sit side by side along the bottom edge; column 2 covers x 200 to 300 and y 0 to
		// 100.
		GUITexture b = Add<GUITexture>();
		b.pixelInset = new Rect(column * 100, 0, 100, 100);
		return b;
	}
	
	static void Tap(int column, TouchPhase phase = TouchPhase.Began) {
		// Taps the centre of a column, so column 2 touches (250, 50).
		Tap(column * 100 + 50, 50, phase);
	}
	
	[Fact]
	public void StartScreenLoadsTheTouchedButtonsLevel() {
		// Level names follow the order of the three buttons, columns 0 to 2.
		string[] levels = { "Menu", "HOLOCHOOSE", "HELPVR1" };
		for (int i = 0; i < 3; i++) {
			Reset();
			MenuVRHoloBouton m = Add<MenuVRHoloBouton>();
			m.VrGame = Button(0);
			m.Hologram = Button(1);
			m.HelpVR = Button(2);
			// A tap in column 3 hits no button, and a moved touch on a button loads nothing; only
			// a touch that begins on it does.
			Tap(3);
			Tap(i, TouchPhase.Moved);
			Assert.Equal("", Application.loadedLevelName);
			Tap(i);
			Assert.Equal(levels[i], Application.loadedLevelName);
		}
	}
	
	static GuiLocked Levels() {
		Reset();
		// Bests of 150, 199 and 300 open levels 2 and 4 and leave level 3 locked.
		PlayerPrefs.SetInt("lvl1higscore", 150);
		PlayerPrefs.SetInt("lvl2higscore", 199);
		PlayerPrefs.SetInt("lvl3higscore", 300);
		GuiLocked g = Add<GuiLocked>();
		g.Boutonlvl1 = Button(0);
		g.Boutonlvl2 = Button(1);
		g.Boutonlvl3 = Button(2);
		g.Boutonlvl4 = Button(3);
		g.Go = new Texture();
		g.level3_200 = new Texture();
		Engine.Frame(0.02f);
		return g;
	}
	
	[Fact]
	public void HologramLevelsOpenByTheBestScoreOfTheLevelBefore() {
		GuiLocked g = Levels();
		Assert.Same(g.Go, g.Boutonlvl2.texture);
		Assert.Same(g.level3_200, g.Boutonlvl3.texture);
		Assert.Same(g.Go, g.Boutonlvl4.texture);
		// Column 2 is the locked level 3, so the tap loads nothing.
		Tap(2);
		Assert.Equal("", Application.loadedLevelName);
		foreach (int i in new[] { 0, 1, 3 }) {
			// Each tap needs a fresh scene because a loaded level empties it.
			Levels();
			Tap(i);
			Assert.Equal("HOLO" + (i + 1), Application.loadedLevelName);
		}
	}
	
	[Fact]
	public void BonusHologramsOpenWhenAllFourBestsPassTheirThreshold() {
		// With every best at 250, holograms 1 to 3 open and the fourth stays locked.
		for (int n = 1; n <= 4; n++) PlayerPrefs.SetInt("lvl" + n + "higscore", 250);
		GuiLocked2 g = Add<GuiLocked2>();
		g.Boutonholo1 = Button(0);
		g.Boutonholo2 = Button(1);
		g.Boutonholo3 = Button(2);
		g.Boutonholo4 = Button(3);
		g.Go = new Texture();
		g.alllevels400 = new Texture();
		Engine.Frame(0.02f);
		Assert.Equal(new[] { g.Go, g.Go, g.Go, g.alllevels400 }, new[] { g.Boutonholo1.texture, g.Boutonholo2.texture, g.Boutonholo3.texture, g.Boutonholo4.texture });
		Tap(3);
		Assert.Equal("", Application.loadedLevelName);
		Tap(2);
		Assert.Equal("HOLOB50plus", Application.loadedLevelName);
	}
	
	[Fact]
	public void HologramModelsTakeTheirMaterialsWhenOpen() {
		for (int n = 1; n <= 4; n++) PlayerPrefs.SetInt("lvl" + n + "higscore", 150);
		bonumalusholocol b = Add<bonumalusholocol>();
		b.Couleurnoir = new Material();
		b.CouleurBox50Moin = new Material();
		b.CouleurBoxCoeurMoin = new Material();
		// The renderers that are not checked share one MeshRenderer.
		b.Mcol1 = b.Mcol11 = b.Mcol2 = b.Mcol222 = b.Mcol33 = b.Mcol44 = b.Mcol444 = Add<MeshRenderer>();
		b.Mcol22 = Add<MeshRenderer>();
		b.Mcol3 = Add<MeshRenderer>();
		b.Mcol4 = Add<MeshRenderer>();
		Engine.Frame(0.02f);
		Assert.Same(b.CouleurBoxCoeurMoin, b.Mcol22.material);
		Assert.Same(b.Couleurnoir, b.Mcol3.material);
		Assert.Same(b.Couleurnoir, b.Mcol4.material);
	}
	
	[Fact]
	public void HiddenLogoLoadsHoloLogo() {
		Add<HoloLogo>().LogoSecretButon = Button(2);
		Tap(2);
		Assert.Equal("HoloLogo", Application.loadedLevelName);
	}
	
	[Fact]
	public void BackLoadsTheLevelItNames() {
		Back b = Add<Back>();
		b.BackBouton = Button(1);
		b.chargeniveau = "MenuVRHolo";
		Tap(1);
		Assert.Equal("MenuVRHolo", Application.loadedLevelName);
	}
	
	[Fact]
	public void ModeButtonFlipsTheModeOncePerTap() {
		ModeGui m = Add<ModeGui>();
		m.BoutonMode = Button(0);
		m.Mode360 = new Texture();
		m.Mode180 = new Texture();
		Engine.Frame(0.02f);
		// Twister starts true after Reset, so the taps set it false and then true; the texture
		// changes only on the frame after the tap.
		foreach (bool twister in new[] { false, true }) {
			Tap(0);
			Assert.Equal(twister, Twisters.PermanentVariables.Twister);
			Engine.Frame(0.02f);
			Assert.Same(twister ? m.Mode360 : m.Mode180, m.BoutonMode.texture);
		}
	}
	
	[Fact]
	public void SoundButtonFlipsTheSoundOncePerTap() {
		SoundGui s = Add<SoundGui>();
		s.BoutonSon = Button(0);
		s.SoundOn = new Texture();
		s.SoundOff = new Texture();
		Engine.Frame(0.02f);
		// The sound starts on after Reset, so the taps turn it off and then on, and the texture
		// follows one frame later.
		foreach (bool on in new[] { false, true }) {
			Tap(0);
			Assert.Equal(on, Audio.PermanentVariables.AudioIsOn);
			Engine.Frame(0.02f);
			Assert.Same(on ? s.SoundOn : s.SoundOff, s.BoutonSon.texture);
		}
	}
	
	[Fact]
	public void ScaleFollowsTheScreensRatio() {
		Screen.width = 640;
		Screen.height = 480;
		GUIAspectRatioScale g = Add<GUIAspectRatioScale>();
		Engine.Frame(0.02f);
		// A 640 by 480 screen gives a y scale of 0.1333, which matches 0.1 × 640 / 480.
		Near(new Vector3(0.1f, 0.1333f, 1), g.transform.localScale);
	}
}
