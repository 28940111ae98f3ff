/*
 * Builds the first world in code, plays it in 0.1 s frames, and acts for both the player's gaze
 * and the physics, then does the same for the world menu. In each frame, every scene object is
 * checked. A new tagged object is gazed at and becomes the aimed target, and the next new laser is
 * delivered to it as a hit. A monster close to the player is delivered to the player instead.
 * Every fifth monster is never aimed at, so it can walk on. The loop ends once the scripts load
 * another level, and then the saved best and the menu's results are printed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's host part: builds world 1 and the world menu in code, plays their frames,
/// delivers the contacts that the physics would, and prints what the scripts computed.
/// </summary>
public static class Program {
	
	/// <summary>
	/// Length of each played frame in seconds. time adds it up after every frame, apart from the
	/// engine's own clock, and is what Say prints.
	/// </summary>
	const float frame = 0.1f;
	static float time;
	
	static T Add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
	
	static void Say(string line) {
		// Prints the clock in seconds with one decimal, padded to five characters, so 3.2 becomes
		// " 03.2 s  ".
		System.Console.WriteLine(time.ToString("00.0").PadLeft(5) + " s  " + line);
	}
	
	static void Contact(GameObject target, GameObject other) {
		// Reuses the other object's Collider if it has one, else gives it one, then calls
		// OnTriggerEnter with it on every behaviour of the target.
		target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
	}
	
	/// <summary>
	/// A pickup prefab aimed at the player, with its explosion and the explosion's sound.
	/// </summary>
	static GameObject Item<T, S>(Transform player) where T : MonoBehaviour, new() where S : MonoBehaviour, new() {
		// A prefab stays out of the scene, so this script gets no Awake and no frames; only live
		// copies made from it play. The fields are set through dynamic because the four pickup
		// types are separate classes sharing these field names. A type lacking one of them throws
		// at run time.
		GameObject item = Engine.Prefab(typeof(T).Name);
		item.tag = "Monstres";
		dynamic pickup = item.AddComponent<T>();
		pickup.target = player;
		pickup.moveSpeed = 0.2f;
		pickup.ExplosionBonusMalus = Engine.Prefab("explosion");
		pickup.ExplosionBonusMalus.AddComponent<Destructionexplosionbonusmalus>();
		pickup.ExplosionBonusMalus.AddComponent<AudioSource>();
		pickup.ExplosionBonusMalus.AddComponent<S>();
		return item;
	}
	
	public static void Main() {
		// Loading between frames empties the scene at once and sets the level name that the loop
		// below watches.
		Application.LoadLevel("Monde1");
		Vieetscores player = Add<Vieetscores>("Dive FPS Player");
		player.transform.position = new Vector3(0, 1, 0);
		player.gameObject.AddComponent<AudioSource>();
		player.Bruitagelooseonelife = new AudioClip();
		player.scoretxt = Add<TextMesh>("Score");
		player.livetxt = Add<TextMesh>("Lives");
		player.gameOver = Add<TextMesh>("GameOver");
		player.gameOverYourscore = Add<TextMesh>("YourScore");
		player.gameOverScore = Add<TextMesh>("GameOverScore");
		player.gameOverScreen = Add<MeshRenderer>("GameOverScreen");
		player.gameOverScreen.enabled = false;
		
		GameObject monster = Engine.Prefab("Monster");
		// Copies of this prefab keep the name Monster and this tag, which the loop below matches
		// on.
		monster.tag = "Monstres";
		MortMonstre mort = monster.AddComponent<MortMonstre>();
		mort.target = player.transform;
		mort.moveSpeed = 0.4f;
		mort.Explo1 = Engine.Prefab("explosion");
		mort.Explo1.AddComponent<DestrucionExplo>();
		Add<GenerateurAleatoire>("Monsters").M1 = monster;
		
		ShotScript gaze = Add<ShotScript>("Gaze");
		gaze.gameObject.AddComponent<AudioSource>();
		gaze.BBlaseter = new AudioClip();
		gaze.Arme2 = Add<Animator>("Blaster");
		gaze.barrelEndG = gaze.Arme2.transform;
		// The laser prefab is named Laser, and its copies keep that name, which is how the loop
		// tells a fired shot.
		gaze.LaserPrefab = Engine.Prefab("Laser").AddComponent<Rigidbody>();
		gaze.LaserPrefab.gameObject.tag = "Plasma";
		gaze.LaserPrefab.gameObject.AddComponent<autodestruct>();
		
		Genebonusvie items = Add<Genebonusvie>("Items");
		items.Bonusscore = Item<Bonus50, BruitageBonus>(player.transform);
		items.Bonusvie = Item<BonusVIe, BruitageBonus>(player.transform);
		items.Malusscore = Item<Malus50, BruitageMalus>(player.transform);
		items.Malusvie = Item<MalusVie, BruitageMalus>(player.transform);
		
		Say("Monde1: " + player.Vie + " lives");
		HashSet<GameObject> seen = new HashSet<GameObject>();
		GameObject aimed = null;
		int lives = player.Vie, monsters = 0;
		bool over = false;
		while (Application.loadedLevelName == "Monde1") {
			Engine.Frame(frame);
			time += frame;
			// A level load during the frame has already emptied the scene, so leave before reading
			// its objects.
			if (Application.loadedLevelName != "Monde1") break;
			// Lives are compared with the previous frame, so each loss is reported once.
			if (player.Vie < lives) Say("a monster got through: " + player.Vie + " lives left");
			lives = player.Vie;
			// The end-of-game flag is static and stays raised, so over limits the message to one
			// print.
			if (Vieetscores.PermanentVariables.Findepartie && !over) {
				over = true;
				Say(player.gameOver.text + " - " + player.gameOverYourscore.text + " " + player.gameOverScore.text);
			}
			foreach (GameObject g in Engine.Objects) {
				// A laser counts once, and only while the aimed object is still in the scene. A
				// laser that appears after its target is gone is still marked seen and is never
				// used. lives is read before and after the hit, so a life changed by the shot is
				// not reported again by the check above.
				if (g.name == "Laser" && seen.Add(g) && System.Array.IndexOf(Engine.Objects, aimed) >= 0) {
					int score = player.playerScore;
					lives = player.Vie;
					Contact(aimed, g);
					Say(aimed.name + " shot: score " + score + " -> " + player.playerScore + ", lives " + lives + " -> " + player.Vie);
					lives = player.Vie;
					aimed = null;
				}
				else if (g.name == "Monster" && Vector3.Distance(g.transform.position, player.transform.position) < 0.3f) {
					Contact(player.gameObject, g);
				}
				else if (g.tag == "Monstres" && seen.Add(g) && (g.name != "Monster" || ++monsters % 5 != 0)) {
					aimed = g;
					Contact(gaze.gameObject, g);
				}
			}
		}
		// GetInt gives 0 for a key that was never saved.
		Say("best score saved under lvl1higscore: " + PlayerPrefs.GetInt("lvl1higscore"));
		Say("level loaded: " + Application.loadedLevelName);
		
		Scoresdanslemenu scores = Add<Scoresdanslemenu>("Scores");
		scores.Scoreslvl1txt = Add<TextMesh>("Best1");
		scores.Scoreslvl2txt = Add<TextMesh>("Best2");
		scores.Scoreslvl3txt = Add<TextMesh>("Best3");
		scores.Scoreslvl4txt = Add<TextMesh>("Best4");
		LaserMenu2 menu = Add<LaserMenu2>("Gaze");
		menu.gameObject.AddComponent<AudioSource>();
		menu._scoresdanslemenu = scores;
		menu.GMMonde1 = Add<MeshRenderer>("MONDE1").gameObject;
		menu.GMMonde2 = Add<MeshRenderer>("MONDE2").gameObject;
		menu.GMMonde3 = Add<MeshRenderer>("MONDE3").gameObject;
		menu.GMMonde4 = Add<MeshRenderer>("MONDE4").gameObject;
		menu.txtOK2 = Add<MeshRenderer>("OK").gameObject;
		menu.RondOk2 = Add<SpriteRenderer>("RondOk").gameObject;
		menu.FondRond2 = Add<SpriteRenderer>("FondRond").gameObject;
		// The lock text and the score text of each world share one TextMesh.
		menu.Rlvl2 = menu.sclvlr2 = Add<TextMesh>("Lock2");
		menu.Rlvl3 = menu.sclvlr3 = Add<TextMesh>("Lock3");
		menu.Rlvl4 = menu.sclvlr4 = Add<TextMesh>("Lock4");
		menu.anims = Add<Animator>("Menu");
		// One frame runs Start on the menu scripts before their texts are printed.
		Engine.Frame(frame);
		Say("Menu: best scores " + scores.Scoreslvl1txt.text + ", " + scores.Scoreslvl2txt.text + ", " + scores.Scoreslvl3txt.text + ", " + scores.Scoreslvl4txt.text);
		// The world is chosen first and then confirmed; each gaze is a fresh object tagged with
		// the button's name.
		foreach (string button in new[] { "MONDE1", "OkTXT2" }) {
			GameObject gazed = new GameObject(button);
			gazed.tag = button;
			Contact(menu.gameObject, gazed);
			Say("gaze meets " + button);
		}
		// The chosen level shows up only after one more frame.
		Engine.Frame(frame);
		Say("level loaded: " + Application.loadedLevelName);
	}
}
