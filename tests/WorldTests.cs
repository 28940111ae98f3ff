/*
 * Exercises the game's world scripts in a simulated engine that is stepped frame by frame. Each
 * test builds objects with helpers inherited from Play, advances time with Engine.Frame or Frames,
 * fires trigger contacts, and then asserts on lives, scores, spawn counts, saved high scores and
 * the loaded level. Several tests call Reset between cases inside one method. Static flags such as
 * Findepartie and Twister are set before the object under test runs its first frame. Timing checks
 * bracket each expected moment by asserting just before it and just after it.
 */
using System;
using UnityEngine;
using Xunit;

public class WorldTests : Play {
	
	[Fact]
	public void MonsterContactTakesOneLifeOnTheNextUpdate() {
		Vieetscores v = Player("Monde1");
		v.Bruitagelooseonelife = new AudioClip();
		// A frame runs before the contact. The asserts below show that the life drops from 3 to 2
		// only on the next frame, and that the lives label updates one frame after that.
		Engine.Frame(0.1f);
		GameObject monster = new GameObject("monster");
		monster.tag = "Monstres";
		v.gameObject.SendMessage("OnTriggerEnter", monster.AddComponent<Collider>());
		Assert.Null(GameObject.Find("monster"));
		Assert.Equal(new[] { v.Bruitagelooseonelife }, v.audio.played);
		Assert.Equal(3, v.Vie);
		Engine.Frame(0.1f);
		Assert.Equal(2, v.Vie);
		Engine.Frame(0.1f);
		Assert.Equal("2", v.livetxt.text);
		Assert.Equal("0", v.scoretxt.text);
	}
	
	/// <summary>
	/// Puts the player on its last life with the given score, touches a monster, and steps one
	/// frame so the lost life ends the game.
	/// </summary>
	static Vieetscores LastLife(string level, int score) {
		Vieetscores v = Player(level);
		v.Vie = 1;
		v.playerScore = score;
		Contact(v, "Monstres");
		Engine.Frame(0.1f);
		return v;
	}
	
	[Fact]
	public void GameOverShowsTheWorldsMessage() {
		// Each score picks a message. 150 expects the unlock text, 120 the praise, and 50 plain
		// game over, so the thresholds fall between these values.
		foreach (var (score, message) in new[] { (150, "LVL2 UNBLOCKED"), (120, "NICE SCORE!"), (50, "GAME OVER") }) {
			Reset();
			Vieetscores v = LastLife("Monde1", score);
			Assert.Equal(message, v.gameOver.text);
			Assert.Equal("YOUR SCORE", v.gameOverYourscore.text);
			Assert.Equal("" + score, v.gameOverScore.text);
			Assert.True(v.gameOverScreen.enabled);
			Assert.True(Vieetscores.PermanentVariables.Findepartie);
		}
	}
	
	[Fact]
	public void GameOverSavesTheBestUnderTheWorldsKeyThenLoadsMenu() {
		for (int n = 1; n <= 4; n++) {
			Reset();
			LastLife("Monde" + n, 10 * n);
			// After 3.5 seconds the world is still loaded, and by 4.5 seconds the menu is loaded.
			// At that point the score is stored under lvl<n>higscore, so for example lvl3higscore
			// holds 30.
			Frames(3.5f);
			Assert.Equal("Monde" + n, Application.loadedLevelName);
			Frames(1);
			Assert.Equal("Menu", Application.loadedLevelName);
			Assert.Equal(10 * n, PlayerPrefs.GetInt("lvl" + n + "higscore"));
			Assert.Empty(Engine.Objects);
		}
		// The stored 500 is higher than the new 120, so the key must keep 500.
		Reset();
		PlayerPrefs.SetInt("lvl2higscore", 500);
		LastLife("Monde2", 120);
		Frames(5);
		Assert.Equal(500, PlayerPrefs.GetInt("lvl2higscore"));
	}
	
	[Fact]
	public void MonsterClosesInAndGivesTenPointsWhenShot() {
		Vieetscores v = Player("Monde1");
		MortMonstre m = Add<MortMonstre>("monster");
		m.target = v.transform;
		m.moveSpeed = 1;
		m.Explo1 = Engine.Prefab("explosion");
		m.transform.position = new Vector3(0, 0, 5);
		Frames(1);
		// With speed 1 over one second, the monster starting at z=5 moves one unit toward the
		// player at the origin and ends up facing -z.
		Near(new Vector3(0, 0, 4), m.transform.position);
		Near(new Vector3(0, 0, -1), m.transform.forward);
		Contact(m, "Plasma");
		Assert.Equal(10, v.playerScore);
		Near(new Vector3(0, 0, 4), GameObject.Find("explosion").transform.position);
		Assert.Null(GameObject.Find("monster"));
	}
	
	/// <summary>
	/// Makes two copies of the item. One is shot after a second, and the other is left alone so the
	/// test can check that it still exists at 5.8 seconds and is gone at 6 seconds.
	/// </summary>
	static void Item<T>(int score, int lives) where T : MonoBehaviour, new() {
		Reset();
		Vieetscores v = Player("Monde1");
		dynamic shot = Add<T>("shot"), missed = Add<T>("missed");
		shot.target = missed.target = v.transform;
		shot.moveSpeed = 1f;
		shot.ExplosionBonusMalus = Engine.Prefab("explosion");
		shot.transform.position = new Vector3(3, 0, 4);
		Frames(1);
		// The start (3,0,4) is five units from the player at the origin. One unit of travel leaves
		// four fifths of that position, which is (2.4,0,3.2).
		Near(new Vector3(2.4f, 0, 3.2f), shot.transform.position);
		Contact(shot, "Plasma");
		Assert.Equal(score, v.playerScore);
		// The lives argument is an offset from the starting 3 lives.
		Assert.Equal(3 + lives, v.Vie);
		Assert.Equal(1, Count("explosion"));
		Assert.Null(GameObject.Find("shot"));
		Frames(4.8f);
		Assert.NotNull(GameObject.Find("missed"));
		Frames(0.2f);
		Assert.Null(GameObject.Find("missed"));
	}
	
	[Fact]
	public void ItemsCloseInChangeScoreOrLivesWhenShotAndGoAfterSixSeconds() {
		Item<Bonus50>(50, 0);
		Item<BonusVIe>(0, 1);
		Item<Malus50>(-50, 0);
		Item<MalusVie>(0, -1);
	}
	
	/// <summary>
	/// Sets the mode flag before the generator is added. It then checks that nothing spawns until
	/// 0.1 seconds before first and that exactly one spawn exists 0.1 seconds after, and returns
	/// that spawn.
	/// </summary>
	static GameObject FirstSpawn(Action<GameObject> generator, float first, bool twister = true) {
		Reset();
		Twisters.PermanentVariables.Twister = twister;
		GameObject prefab = Engine.Prefab("spawn");
		generator(prefab);
		Frames(first - 0.1f);
		Assert.Equal(0, Count("spawn"));
		Frames(0.2f);
		Assert.Equal(1, Count("spawn"));
		return GameObject.Find("spawn");
	}
	
	[Fact]
	public void MonsterWavesSpawnOnTheirTimersAtHeightOneOnTheModesSide() {
		FirstSpawn(p => Add<GenerateurAleatoire>().M1 = p, 5.5f);
		FirstSpawn(p => Add<GenerateurAleatoire2>().M2 = p, 5.3f);
		FirstSpawn(p => Add<GenerateurAleatoire4>().M4 = p, 5.3f);
		Vector3 at = FirstSpawn(p => Add<GenerateurAleatoire3>().M3 = p, 3.3f).transform.position;
		// In twister mode the third generator spawns at x=-2 and height 1, with z between -2.5 and
		// -2.
		Assert.Equal(new Vector3(-2, 1, at.z), at);
		Assert.InRange(at.z, -2.5f, -2f);
		Frames(7.6f);
		Assert.Equal(6, Count("spawn"));
		// With the mode off, the same generator spawns on the positive z side, with x anywhere
		// from -2 to 2.
		at = FirstSpawn(p => Add<GenerateurAleatoire3>().M3 = p, 3.3f, false).transform.position;
		Assert.InRange(at.x, -2f, 2f);
		Assert.Equal(1, at.y);
		Assert.InRange(at.z, 2f, 2.5f);
	}
	
	[Fact]
	public void ItemWavesSpawnEachKindAtItsTime() {
		Genebonusvie g = Add<Genebonusvie>();
		g.Malusscore = Engine.Prefab("Malusscore");
		g.Bonusscore = Engine.Prefab("Bonusscore");
		g.Malusvie = Engine.Prefab("Malusvie");
		g.Bonusvie = Engine.Prefab("Bonusvie");
		float played = 0;
		foreach (var (kind, at) in new[] { ("Malusscore", 20f), ("Bonusscore", 25f), ("Malusvie", 35f), ("Bonusvie", 50f) }) {
			// played holds the time already stepped, so each wait lands 0.1 seconds before the
			// next kind's time. For example, after Malusscore is checked at 20.1 seconds,
			// Bonusscore waits 25 - 0.1 - 20.1 = 4.8 seconds.
			Frames(at - 0.1f - played);
			Assert.Equal(0, Count(kind));
			Frames(0.2f);
			played = at + 0.1f;
			Assert.Equal(1, Count(kind));
			Assert.Equal(1, GameObject.Find(kind).transform.position.y);
		}
		Assert.InRange(GameObject.Find("Malusscore").transform.position.x, -2f, -1.5f);
		Assert.InRange(GameObject.Find("Bonusscore").transform.position.x, -1.7f, 1.7f);
		Assert.InRange(GameObject.Find("Bonusscore").transform.position.z, -2f, -1.5f);
	}
	
	[Fact]
	public void GazeBlasterFiresOnceThenWaitsForAMonster() {
		ShotScript s = Add<ShotScript>();
		s.gameObject.AddComponent<AudioSource>();
		s.BBlaseter = new AudioClip();
		s.Arme2 = Add<Animator>();
		s.LaserPrefab = Engine.Prefab("laser").AddComponent<Rigidbody>();
		s.barrelEndG = Add<Transform>();
		s.barrelEndG.position = new Vector3(0, 1, 0);
		s.barrelEndG.LookAt(new Vector3(3, 1, 4));
		Engine.Frame(0.1f);
		Near(s.barrelEndG.position, GameObject.Find("laser").transform.position);
		// Aiming from (0,1,0) toward (3,1,4) gives the forward vector (0.6,0,0.8), and the
		// expected force (240,0,320) is that direction scaled by 400.
		Near(new Vector3(240, 0, 320), GameObject.Find("laser").GetComponent<Rigidbody>().force);
		Assert.Single(s.audio.played);
		Assert.True(s.Arme2.GetBool("AnimBlasterIsFire"));
		Frames(1);
		Assert.False(s.Arme2.GetBool("AnimBlasterIsFire"));
		Assert.Equal(1, Count("laser"));
		// Touching a monster makes the blaster fire one more laser within 0.3 seconds.
		Contact(s, "Monstres");
		Frames(0.3f);
		Assert.Equal(2, Count("laser"));
		// Once the game-over flag is set, monster contact no longer fires.
		Vieetscores.PermanentVariables.Findepartie = true;
		Contact(s, "Monstres");
		Frames(1);
		Assert.Equal(2, Count("laser"));
	}
	
	[Fact]
	public void AutomaticFireShootsEveryReloadWhileOn() {
		Fire f = Add<Fire>();
		f.projectil = Engine.Prefab("shot").AddComponent<Rigidbody>();
		f.origine = Add<Transform>();
		f.origine.LookAt(new Vector3(1, 0, 0));
		f.retourtempsdecharge = 0.5f;
		// Steps in 0.25-second frames with a 0.5-second reload. No shot exists after 0.75 seconds,
		// and three exist by 2 seconds, each pushed with force 50 along the +x aim.
		Frames(0.75f, 0.25f);
		Assert.Equal(0, Count("shot"));
		Frames(1.25f, 0.25f);
		Assert.Equal(3, Count("shot"));
		Near(new Vector3(50, 0, 0), GameObject.Find("shot").GetComponent<Rigidbody>().force);
		// With tutiremaintenant off, two more seconds add no shots.
		f.tutiremaintenant = false;
		Frames(2, 0.25f);
		Assert.Equal(3, Count("shot"));
	}
	
	[Fact]
	public void LeavingAWorldSavesItsBestAndLoadsMenu() {
		for (int n = 1; n <= 4; n++) {
			Reset();
			// lvl1higscore is preset to 500, so world 1 keeps 500 over its 101, while worlds 2 to
			// 4 store 100+n.
			PlayerPrefs.SetInt("lvl1higscore", 500);
			Vieetscores v = Player("Monde" + n);
			v.gameObject.AddComponent<Laser>().Vieetscores = v;
			v.playerScore = 100 + n;
			Contact(v, "Laser");
			Assert.Equal("Menu", Application.loadedLevelName);
			Assert.Equal(n == 1 ? 500 : 100 + n, PlayerPrefs.GetInt("lvl" + n + "higscore"));
		}
		Reset();
		// From a level that is not a world, the contact still loads the menu, but lvl1higscore
		// reads 0 afterwards.
		Application.LoadLevel("HELPMENU");
		Laser l = Add<Laser>();
		Contact(l, "Laser");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("lvl1higscore"));
	}
	
	/// <summary>
	/// Stepping in 0.05-second frames, checks that the object is present 0.05 seconds before its
	/// lifetime ends and gone 0.05 seconds after.
	/// </summary>
	static void Lifetime<T>(float seconds) where T : MonoBehaviour, new() {
		Add<T>("short");
		Frames(seconds - 0.05f, 0.05f);
		Assert.Equal(1, Count("short"));
		Frames(0.1f, 0.05f);
		Assert.Equal(0, Count("short"));
	}
	
	[Fact]
	public void ShortLivedObjectsGoAfterTheirTime() {
		Lifetime<autodestruct>(0.15f);
		Lifetime<LaserDestruction>(1.5f);
		Lifetime<DestrucionExplo>(0.25f);
		Lifetime<Destructionexplosionbonusmalus>(1.1f);
		autodestruct laser = Add<autodestruct>("short");
		Engine.Frame(0.01f);
		// Touching Sky removes the autodestruct object at once, well before its 0.15-second
		// lifetime runs out.
		Contact(laser, "Sky");
		Assert.Equal(0, Count("short"));
	}
	
	[Fact]
	public void ItemSoundsPlayOnceWhenTheyAppear() {
		GameObject bonus = Engine.Prefab("bonus"), malus = Engine.Prefab("malus");
		bonus.AddComponent<AudioSource>();
		malus.AddComponent<AudioSource>();
		AudioClip up = bonus.AddComponent<BruitageBonus>().Bruitagevie50Bonus = new AudioClip();
		AudioClip down = malus.AddComponent<BruitageMalus>().Bruitagevie50Malus = new AudioClip();
		// Each instantiated copy must play only its own clip, exactly once, within the first
		// second.
		GameObject b = (GameObject)UnityEngine.Object.Instantiate(bonus, new Vector3(), Quaternion.identity);
		GameObject m = (GameObject)UnityEngine.Object.Instantiate(malus, new Vector3(), Quaternion.identity);
		Frames(1);
		Assert.Equal(new[] { up }, b.GetComponent<AudioSource>().played);
		Assert.Equal(new[] { down }, m.GetComponent<AudioSource>().played);
	}
	
	[Fact]
	public void RadarShowsTheModeAtStart() {
		// Each mode must show its own radar sprite after the first frame.
		foreach (bool twister in new[] { true, false }) {
			Reset();
			Twisters.PermanentVariables.Twister = twister;
			Spritetwister s = Add<Spritetwister>();
			s.Radar = Add<SpriteRenderer>().gameObject;
			s.Radartwister = new Sprite();
			s.Radarnotwister = new Sprite();
			Engine.Frame(0.1f);
			Assert.Same(twister ? s.Radartwister : s.Radarnotwister, s.Radar.GetComponent<SpriteRenderer>().sprite);
		}
	}
}
