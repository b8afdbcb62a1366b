// The two scenes of the game, built in code as the Unity editor's scenes would hold them.
// Objects are named as the fields they fill; a SpriteRenderer's colour stands for its art.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each new GameObject adds itself to Engine.objects, which Program.Command searches by name,
	/// so these names are also command arguments.
	/// </summary>
	static GameObject Make(string name, float x, float y, bool active = true)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.SetActive(active);
		return o;
	}

	static SpriteRenderer Sprite(GameObject o, Color color)
	{
		var sprite = o.AddComponent<SpriteRenderer>();
		sprite.color = color;
		return sprite;
	}

	/// <summary>
	/// Starts fully transparent black; its ScreenFader raises alpha only after RihtPlus is called.
	/// </summary>
	static GameObject Fader()
	{
		var fonBlack = Make("FonBlack", 0, 0);
		Sprite(fonBlack, new Color(0, 0, 0, 0));
		fonBlack.AddComponent<ScreenFader>();
		return fonBlack;
	}

	public static void Menu()
	{
		var logo = Make("Logo", -4, 0.01f);
		var play = Make("Play", 4, 0);
		var effects = Make("Effects", -2, 2);
		var sounds = Make("Sounds", 0, 2);
		var exits = Make("Exits", 2, 2);
		var assess = Make("Assess", 0, 10);
		var levelPack = Make("LevelPack_1", 0, 10);
		var globalNext = Make("GlobalNext", 6, 3);
		var fonBlack = Fader();

		// Every MenuPlay shares the same menu references through this local function; each caller
		// then sets the one flag that picks that button's action.
		MenuPlay Wire(GameObject o)
		{
			var menuPlay = o.AddComponent<MenuPlay>();
			menuPlay.Logo = logo;
			menuPlay.Play = play;
			menuPlay.Effects = effects;
			menuPlay.Sounds = sounds;
			menuPlay.Exits = exits;
			menuPlay.LevelPack_1 = levelPack;
			menuPlay.GlobalNext = globalNext;
			return menuPlay;
		}
		Wire(play).GoMenuPack = true;
		Wire(Make("Back", -7, 14)).GoMenuMain = true;
		var nextLevels = Wire(Make("NextLevels", 7, 8));
		nextLevels.GoNextLevels = true;
		nextLevels.Dopusk = 11;
		Wire(Make("BackLevels", 5, 8)).GoBackLevels = true;
		// Only these four buttons get DragTap, with InMenu_Tap set.
		foreach (var button in new[] { play, effects, sounds, exits })
			button.AddComponent<DragTap>().InMenu_Tap = true;

		var menuEffects = effects.AddComponent<MenuEffects>();
		// EffectsYes and EffectsNo sit at the same spot as Effects, and SoundsYes and SoundsNo at
		// the same spot as Sounds.
		menuEffects.EffectsYes = Make("EffectsYes", -2, 2);
		menuEffects.EffectsNo = Make("EffectsNo", -2, 2);
		menuEffects.EffectsNaw = Make("EffectsNaw", 0, 0);
		var menuSound = sounds.AddComponent<MenuSound>();
		menuSound.SoundsYes = Make("SoundsYes", 0, 2);
		menuSound.SoundsNo = Make("SoundsNo", 0, 2);

		var menuExit = exits.AddComponent<MenuExit>();
		menuExit.Effects = effects;
		menuExit.Sounds = sounds;
		menuExit.Exits = exits;
		menuExit.Play = play;
		menuExit.Assess = assess;
		menuExit.GlobalNext = globalNext;
		Make("AssessYes", -1, 10).AddComponent<MenuAssess>().Yes = true;
		Make("AssessNo", 1, 10).AddComponent<MenuAssess>().No = true;

		// Twenty icons in four rows; each LevelPackMenu knows its own number and colours all twenty.
		var icons = new SpriteRenderer[21];
		// Index 0 stays unused so level numbers index the array directly. Icons fill five columns
		// by four rows: n=1 sits at (-6, 13), n=5 at (6, 13), n=6 at (-6, 11.5) and n=20 at (6,
		// 8.5).
		for (int n = 1; n <= 20; n++)
			icons[n] = Sprite(Make("LevelIcon" + n, -6 + 3 * ((n - 1) % 5), 13 - 1.5f * ((n - 1) / 5)), new Color(1, 1, 1));
		for (int n = 1; n <= 20; n++)
		{
			var levelPackMenu = icons[n].gameObject.AddComponent<LevelPackMenu>();
			levelPackMenu.RisingPack = levelPack;
			levelPackMenu.FonBlack = fonBlack;
			// The field is looked up by name; if no such field exists, GetField returns null and
			// SetValue throws.
			typeof(LevelPackMenu).GetField("LevelSelectable" + n).SetValue(levelPackMenu, true);
			// Every icon's component gets references to all twenty icons, not just its own.
			for (int i = 1; i <= 20; i++)
				typeof(LevelPackMenu).GetField("LevelIcon" + i).SetValue(levelPackMenu, icons[i]);
		}

		// TapNext starts inactive, and SendMessage ignores inactive objects, so tapping it does
		// nothing until it is activated.
		var tapNext = Make("TapNext", 6, 3, false);
		var no = tapNext.AddComponent<No>();
		no.RendFuture = Sprite(Make("Future", 6, 2), new Color(1, 1, 1, 0));
		no.RendNext = Sprite(tapNext, new Color(1, 1, 1));
		globalNext.AddComponent<Next>().TapNext = tapNext;

		// DelayedObject starts inactive.
		Make("Add", 0, 0).AddComponent<Add>().DelayedObject = Make("DelayedObject", 0, -3, false);
	}

	public static void Level()
	{
		var mainCamera = Make("Main Camera", 0, 0);
		// The Camera and its CameraSize share one object, and the Camera starts at the default
		// orthographic size of 5.
		mainCamera.AddComponent<CameraSize>().TargetCamera = mainCamera.AddComponent<Camera>();
		Make("Border", 0, 0).AddComponent<ControlBorder>().Construction = Make("Construction", 0, 0);
		var player = Make("Player", 0, 3);
		// Program.Command finds this tag and sends this object's Collider2D with every message.
		player.tag = "Player";
		player.AddComponent<Collider2D>();
		var effectsPack = Make("EffectsPack", 0, 0);
		effectsPack.AddComponent<Effects>().EffectsPack = effectsPack;
		var fonBlack = Fader();
		// The Menu and Reset bars share this scene's fader.
		var menu = Make("Menu", -7, 4.5f).AddComponent<Bar>();
		menu.ThisMenu = true;
		menu.FonScript = fonBlack;
		var reset = Make("Reset", -6, 4.5f).AddComponent<Bar>();
		reset.ThisReset = true;
		reset.FonScript = fonBlack;

		var turntable = Make("Turntable", 0, 0);
		var turntableControl = turntable.AddComponent<TurntableControl>();
		turntableControl.Rotator = true;
		turntableControl.Bask_Forvard = true;
		turntableControl.GoPlayerT = true;
		turntableControl.speed = 1;
		// Both StopShips buttons act on the same turntable.
		FloorButton("StopShipsSame", -1, turntable).StopShipsSame = true;
		FloorButton("StopShipsPlay", 1, turntable).StopShipsPlay = true;
		// This button's target is a separate Wall at x 4, not the turntable.
		var transformObject = FloorButton("TransformObject", 3, Make("Wall", 4, 0));
		transformObject.TransformObject = true;
		transformObject.Zapas = 2;
		transformObject.speed = 0.25f;
		transformObject.MoveDirection = new Vector2(1, 0);
	}

	/// <summary>
	/// Each button sits at (x, -2). Its passive marker starts visible and its active marker starts
	/// hidden at the same spot.
	/// </summary>
	static Button FloorButton(string name, float x, GameObject gameObj)
	{
		var button = Make(name, x, -2).AddComponent<Button>();
		button.ButtonPassive = Make(name + "Passive", x, -2);
		button.ButtonActive = Make(name + "Active", x, -2, false);
		button.GameObj = gameObj;
		return button;
	}
}
