// The build list, as the designer laid out the scenes in Unity: each scene's objects by the names the scripts
// look up, their components and inspector fields. Art and sound are blank placeholders named after their field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Zombies per level of the GamePlay scene: Level k+1 gets targets[k].
	/// </summary>
	static readonly int[] targets = { 8, 12, 16, 20, 24, 28, 32, 40 };
	static readonly string[] kinds = { "FemaleZombie", "FatZombiePrefab", "FemaleZombiePrefab", "MaleZombiePrefab" };
	/// <summary>
	/// GamePlay sets these and Zombie reads them, so a scene must build its GamePlay rig before any
	/// zombie; Level calls GamePlay first for that.
	/// </summary>
	static GameObject player, deadBody;

	public static void Register()
	{
		Engine.Scene(0, "MenuScene", () =>
		{
			Add<MainMenu>(O("Main Menu"));
			var music = O("Music");
			music.tag = "MusicManager";
			Add<AMusicManagers>(music);
		});
		for (int k = 1; k <= 4; k++)
		{
			// A copy per pass: the lambdas run later, and capturing k itself would give every
			// level scene the final value 5.
			int level = k;
			Engine.Scene(k, "Level" + k, () => Level(level));
		}
		Engine.Scene(5, "LevelSelection", () => Add<GamePlay>(O("Level Selection")));
		Engine.Scene(6, "MainMenu", MainMenu);
		Engine.Scene(7, "MapView", () =>
		{
			var select = O("Level Selection");
			// Eight buttons start locked. Each listener passes its own number from 1 to 8, and the
			// host presses one as Level Button N.
			Add<LevelSelection>(select, s => s.levelButton = Enumerable.Range(1, 8).Select(i =>
			{
				var b = Add<Button>(O("Level Button " + i, select), b => b.interactable = false);
				b.onClick.AddListener(() => s.SettingLevels(i));
				return b;
			}).ToArray());
			Add<GoogleMobileAdsDemoScript>(O("Admob"));
		});
		// This build asks for GamePlay while EndFrame is already handling a load, so scene 9 loads
		// at the end of the next frame.
		Engine.Scene(8, "LoadingScene5", () => Application.LoadLevel("GamePlay"));
		Engine.Scene(9, "GamePlay", () => GamePlay(true));
		Engine.Scene(10, "lvelno_1", () => { });
		Engine.Scene(11, "lvelno_2", () => { });
		Engine.Scene(12, "Gallary", () => { });
	}

	/// <summary>
	/// Every object joins Engine.objects at once. Its parent and active flag are set before Awake,
	/// which waits for the build to end.
	/// </summary>
	static GameObject O(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		g.SetActive(active);
		return g;
	}

	// Adds a component; a script's unset textures, styles and clips get placeholders named after the field.
	static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
	{
		var c = g.AddComponent<T>();
		// Only public instance fields still null on a script are filled, so initialised fields
		// keep their values and engine components such as AudioSource are skipped. A texture array
		// gets five entries: replay_tex0 to replay_tex4 for replay_tex.
		foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => c is MonoBehaviour && f.GetValue(c) == null))
		{
			var t = f.FieldType;
			if (t == typeof(GUIStyle)) f.SetValue(c, new GUIStyle(f.Name));
			else if (t == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
			else if (typeof(Texture).IsAssignableFrom(t)) f.SetValue(c, new Texture2D(f.Name));
			else if (t.IsArray && typeof(Texture).IsAssignableFrom(t.GetElementType()))
			{
				var art = Array.CreateInstance(t.GetElementType(), 5);
				for (int i = 0; i < 5; i++) art.SetValue(new Texture2D(f.Name + i), i);
				f.SetValue(c, art);
			}
		}
		// Every scene is built with Wake held back, so set has filled the fields before the
		// component's Awake runs.
		set?.Invoke(c);
		return c;
	}

	// A GUITexture button, 150x100, at X,Y from the top left.
	static GUITexture Element(GameObject parent, string name, float x, float y)
	{
		var g = O(name, parent);
		Add<AudioSource>(g);
		// The inset is measured from the bottom: x 100, y 400 gives a rect from 268 to 368 up,
		// which is 400 to 500 down from the top.
		return Add<GUITexture>(g, t => t.pixelInset = new Rect(x, Screen.height - y - 100, 150, 100));
	}

	static void MainMenu()
	{
		// The menu starts hidden. DialogueBoxesInteraction gets it as entry 4 and the slide show
		// as entry 6, with hidden screens for the rest.
		var menu = O("Menu", null, false);
		var show = O("SlideShow");
		Add<Frames>(show, f => f.cuttings = Enumerable.Range(1, 10).Select(i => O("Frame " + i, show, false)).ToArray());
		Add<DialogueBoxesInteraction>(O("Game Manager"), d => d.DialogsList =
			Enumerable.Range(0, 7).Select(i => i == 4 ? menu : i == 6 ? show : O("Screen " + i, null, false)).ToArray());
		var buttons = new[] { Main_Menu.MAINMENUBtn.PLAY, Main_Menu.MAINMENUBtn.RETRY, Main_Menu.MAINMENUBtn.NEXT, Main_Menu.MAINMENUBtn.HOME, Main_Menu.MAINMENUBtn.STORE };
		for (int i = 0; i < buttons.Length; i++)
		{
			var type = buttons[i];
			// Five buttons 170 apart, 400 down: x 100, 270, 440, 610 and 780.
			var b = Element(menu, type.ToString(), 100 + 170 * i, 400);
			// Each button shows the first of its five replay_tex pictures.
			Add<Main_Menu>(b.gameObject, m => { m.BtnType = type; m.replay = b; b.texture = m.replay_tex[0]; });
		}
		var click = Element(menu, "Button", 100, 600);
		Add<ButtonClick>(click.gameObject, c => { c.btn = click; click.texture = c.btn_tex[0]; });
		var music = Element(menu, "Music Button", 800, 600);
		Add<GameMusic>(music.gameObject, m => m.menumusic = music);
		var menuMusic = O("MenuMusic");
		Add<AudioSource>(menuMusic, a => { a.clip = new AudioClip("Menu Music"); a.loop = true; });
		Add<GameMusicONOFF>(menuMusic);
	}

	// Level K: the gameplay rig with its level objects empty, 2 x K zombies of its own far ahead, and the level's controller.
	static void Level(int k)
	{
		// The rig comes with no zombies in its eight level objects; level 3, for example, then
		// gets six loose zombies at z 40, 45 and so on up to 65.
		GamePlay(false);
		for (int j = 0; j < 2 * k; j++) Zombie(null, j, 40 + 5 * j);
		var controller = O("Level Controller");
		Add<Controllergame>(controller);
		Add<ZombieCount>(controller);
	}

	static void Zombie(GameObject level, int j, float z)
	{
		// Names cycle through kinds. The level is the parent, null for a loose zombie, so a zombie
		// inside a level stays inactive until its level object is activated.
		var g = O(kinds[j % 4], level);
		g.transform.position = new Vector3(0, 0, z);
		Add<NavMeshAgent>(g, a => { a.speed = 1.5f; a.stoppingDistance = 2; });
		Add<Animation>(g);
		Add<SphereCollider>(g);
		var bite = Add<AudioSource>(g, a => a.clip = new AudioClip("Zombie Attack"));
		Add<EnemyAI>(g, e => { e.myTransform = g.transform; e.Player = player.transform; e.deadBody = deadBody; e.attack = bite; });
	}

	static void GamePlay(bool zombies)
	{
		player = O("Player");
		Add<FPSController>(player);
		Add<GunHanddle>(player);
		var animator = Add<Animator>(player);
		var input = Add<FPSInputController>(player);
		var weapon = O("Weapons", player);
		Add<Gun>(O("MP5KA4", weapon), g => g.damage = 25);
		Add<Gun>(O("RPG", weapon), g => g.damage = 100);
		deadBody = O("DeadBody");
		deadBody.transform.position = new Vector3(0, -100, 0);
		var levels = new GameObject[8];
		for (int k = 0; k < 8; k++)
		{
			// PlayerPoint1 to PlayerPoint8 step back 10 each along z, from 0 to -70, and the eight
			// level objects start hidden.
			O("PlayerPoint" + (k + 1)).transform.position = new Vector3(0, 0, -10 * k);
			levels[k] = O("Level " + (k + 1), null, false);
			// With zombies, level k+1 gets targets[k] of them at z = 15 - 10k + 5j: Level 1 has 8
			// from 15 to 50, and Level 8 has 40 from -55 to 140.
			for (int j = 0; zombies && j < targets[k]; j++) Zombie(levels[k], j, 15 - 10 * k + 5 * j);
		}
		var hud = O("HUD");
		Text Label(string name, GameObject parent) => Add<Text>(O(name, parent));
		var health = Add<Slider>(O("Health", hud));
		var hint = O("Hint", null, false);
		var ui = Add<GamePlayUIController>(O("UI Controller"));
		// A hidden dialog with one child Button per name, wired to its action.
		GameObject Dialog(string name, params (string name, Action act)[] buttons)
		{
			var d = O(name, null, false);
			foreach (var b in buttons) Add<Button>(O(b.name, d)).onClick.AddListener(b.act);
			return d;
		}
		var manager = O("Game Manager");
		// Entries 0 to 2 are PauseMenu, GameOver and LevelComplete. Their button names repeat, and
		// only an open dialog's buttons can be found by name.
		ui.dialogManager = Add<DialogueBoxesInteraction>(manager, d => d.DialogsList = new[] {
			Dialog("PauseMenu", ("Resume", ui.Resume), ("Retry", ui.Retry), ("Main Menu", ui.MainMenu)),
			Dialog("GameOver", ("Retry", ui.Retry), ("Main Menu", ui.MainMenu)),
			Dialog("LevelComplete", ("Next", ui.NextLevel), ("Retry", ui.Retry), ("Main Menu", ui.MainMenu)) });
		Add<Manager>(manager, m =>
		{
			m.Player = player;
			m.Levels = levels;
			m.kills = Label("Kills", hud);
			m.target = Label("Target", hud);
			m.time = Label("Time", hud);
			m.scorePointsText = Label("Score", hud);
			m.hint = Label("Hint Text", hint);
			m.health = health;
			m.Hint = hint;
			m.Weapon = weapon;
			m.dialogManager = ui.dialogManager;
			m.animator = animator;
			m.MovementHint = O("Movement Hint", null, false);
			m.TouchHint = O("Touch Hint", null, false);
			// The hit sound sits on the manager object beside DialogueBoxesInteraction and
			// Manager.
			m.Attack = Add<AudioSource>(manager, a => a.clip = new AudioClip("Player Hit"));
			m.hit = Add<Image>(O("Hit"));
		});
		var joystick = Add<Image>(O("Joystick"));
		Add<HoodControl>(O("Hood Controller"), h => { h.GamePlay_Hood = hud; h.Joystick = joystick; });
		Add<GoogleMobileAdsDemoScript>(O("Admob"));
		Add<AudioSource>(O("GamePlay Music"), a => { a.clip = new AudioClip("GamePlay Music"); a.loop = true; });
		Add<HealthBar>(O("Health Bar"), h => h.normalhealth = 100);
		// Both sit under the HUD object, so Find reaches them only while it is active.
		Add<Button>(O("Pause", hud)).onClick.AddListener(ui.PauseGame);
		Add<Button>(O("Fire", hud)).onClick.AddListener(() => input.Is_shooitng(true));
	}
}
