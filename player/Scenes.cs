// The player's scene table: each scene holds, as blank placeholders, the objects its scripts find by
// name or the inspector would hand them. Screen textures sit at viewport points; a box that the
// camera's rays pick sits at its screen pixels; the level's world lies below y -90, out of the rays' way.
using System;
using System.IO;
using UnityEngine;

public static class Scenes {

	public static void Register () {
		Host.scenes["Menu"] = Menu;
		// Two scene names share one builder here, and two more on the next line.
		Host.scenes["MenuNew"] = Host.scenes["bikeselection"] = BikeSelection;
		Host.scenes["LEVELS"] = Host.scenes["StuntLevelselection"] = LevelSelection;
		Host.scenes["LoadingScene"] = LoadingScene;
		Host.scenes["Settings"] = Settings;
		Host.scenes["Store"] = Store;
		Host.scenes["LevelComplete"] = LevelCompleteScene;
		// Each closure captures its own copy n; the loop's i is one variable shared by all the
		// closures and would read 16 when they run.
		for (int i = 1; i <= 15; i++) {
			int n = i;
			Host.scenes["MR3DLevel-" + n] = () => Level(n);
		}
		for (int i = 1; i <= 8; i++) {
			int n = i;
			// The bikes are prefabs, so Bike(n) runs again for each copy that is instantiated.
			Host.prefabs["Playerbike" + n] = Host.Prefab("Playerbike" + n, () => Bike(n));
		}
	}

	static GameObject Obj (string name, GameObject parent = null) {
		GameObject g = new GameObject(name);
		if (parent != null) {
			g.transform.parent = parent.transform;
		}
		return g;
	}

	static GameObject At (string name, float x, float y, float z, GameObject parent = null) {
		GameObject g = Obj(name, parent);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// A screen texture at a viewport point, 100x50 pixels unless a script sizes it.
	static GameObject Tex (string name, float x, float y, GameObject parent = null) {
		GameObject g = At(name, x, y, 0, parent);
		GUITexture t = g.AddComponent<GUITexture>();
		t.pixelInset = new Rect(0, 0, 100, 50);
		t.texture = Image(name);
		return g;
	}

	static Texture2D Image (string name) {
		// A named 100x50 texture with no pixel data.
		return new Texture2D(100, 50) { name = name };
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	// A box whose middle is at the world point (x, y, z).
	static Collider Box (GameObject g, float x, float y, float z, float w, float h, float d) {
		Collider c = g.AddComponent<Collider>();
		// The center is kept relative to the transform: a save point at (40, -100, 0) with a box
		// at (40, -99, 0) gets center (0, 1, 0). Collider.min and max pass the center through
		// TransformPoint, so the box lands on the world point only while the transform is
		// unrotated and unscaled or the center is zero.
		c.center = new Vector3(x, y, z) - g.transform.position;
		c.size = new Vector3(w, h, d);
		return c;
	}

	// A box that the camera's rays pick at the screen pixels (x, y) to (x + w, y + h).
	static void Pick (GameObject g, float x, float y, float w, float h) {
		// The box is 1 deep around z 10, in front of a camera at z 0 or -10. For example,
		// Pick(bike, 20, 300, 100, 100) gives a box centered at (70, 350, 10) that covers pixels x
		// 20 to 120 and y 300 to 400.
		Box(g, x + w / 2, y + h / 2, 10, w, h, 1);
	}

	static GameObject Button (string name, float x, float y, float w, float h) {
		GameObject g = Tex(name, x, y);
		// The viewport point is scaled to pixels, so the pick box starts at the texture's lower
		// left corner. Its size is w by h, not the texture's 100x50.
		Pick(g, x * Screen.width, y * Screen.height, w, h);
		return g;
	}

	static GameObject MainCamera () {
		GameObject g = Obj("MainCamera");
		// Camera.main finds the camera by this tag.
		g.tag = "MainCamera";
		g.AddComponent<Camera>();
		return g;
	}

	static void Menu () {
		Obj("start").AddComponent<start>();
		Obj("sounds").AddComponent<sounds>().SoundClip = Clip("music");
		mute icon = Tex("mute", 0.85f, 0.85f).AddComponent<mute>();
		icon.muteTex = Image("muteTex");
		icon.unMuteTex = Image("unMuteTex");
		Tex("promo", 0.02f, 0.02f).AddComponent<promoAllignment>();
		// gameImg is a path to blank.png beside the running program.
		Tex("imageComp", 0.6f, 0.45f).AddComponent<mGamesStrip>().gameImg = Path.Combine(AppContext.BaseDirectory, "blank.png");
		Obj("savedata").AddComponent<savedata>();
	}

	static void BikeSelection () {
		MainCamera();
		Obj("selectedBikeData").AddComponent<selectedBikeData>();
		// These are the hints for bikes 3 to 8, read as hints[i - 3].
		string[] hints = { "5Unlock", "7Unlock", "8Unlock", "9Unlock", "10Unlock", "11Unlock" };
		for (int i = 1; i <= 8; i++) {
			GameObject bike = Obj("bike" + i);
			// The bikes sit 115 pixels apart: bike 1 covers x 20 to 120 and bike 8 covers x 825 to
			// 925.
			Pick(bike, 20 + (i - 1) * 115, 300, 100, 100);
			if (i > 1) {
				// Bike 1 gets no lock or play child; bikes 2 to 8 get both.
				Obj("lock" + i, bike);
				Obj("play" + i, bike);
			}
			if (i > 2) {
				Obj(hints[i - 3], bike);
			}
		}
		Obj("FbSharetoUnlock", GameObject.Find("bike2"));
	}

	// Three levels a page; a page is the 325 units that Levels moves the strip by.
	static void LevelSelection () {
		MainCamera();
		Obj("selectedLevelData").AddComponent<selectedLevelData>();
		GameObject strip = Obj("levels");
		for (int i = 1; i <= 15; i++) {
			GameObject level = Obj("level" + i, strip);
			// Index (i - 1) / 3 is the page and (i - 1) % 3 the slot. Level 1 starts at x 100,
			// level 3 at 310, and level 4 begins page 2 at 425; level 5 gives 100 + 325 + 105 =
			// 530.
			Pick(level, 100 + (i - 1) / 3 * 325 + (i - 1) % 3 * 105, 250, 100, 100);
			if (i > 1) {
				Obj("lock" + i, level);
			}
		}
		Tex("back", 0.02f, 0.85f);
		Tex("MGames", 0.85f, 0.85f);
		Tex("levelTitle", 0.35f, 0.75f);
		Obj("Levels").AddComponent<Levels>().levels = strip;
	}

	static void LoadingScene () {
		Loading loading = Tex("Loading", 0, 0).AddComponent<Loading>();
		loading.flashing_Label = Tex("LoadingText", 0.4f, 0.1f);
		loading.interval = 0.5f;
		loadRotater spinner = Obj("loadRotater").AddComponent<loadRotater>();
		// The spinner's bg is the object of the Loading texture.
		spinner.bg = loading.gameObject;
		spinner.loadingTxt = Obj("loadingTxt").AddComponent<TextMesh>();
	}

	static void Settings () {
		Tex("settingsBG", 0, 0).AddComponent<MenuPage>();
		string[] names = { "production", "Mgames", "settingsTitle", "timuzlogo", "stuntmania", "G+", "web", "mute", "copyright", "reset", "FB", "home", "twitter" };
		// at holds one x, y pair for each name in order, 26 values for 13 names: production sits
		// at (0.75, 0.75) and Mgames at (0.64, 0.13).
		float[] at = { 0.75f, 0.75f, 0.64f, 0.13f, 0.35f, 0.68f, 0.7f, 0.55f, 0.45f, 0.25f, 0.21f, 0.55f, 0.75f, 0.3f, 0.4f, 0.13f, 0.02f, 0.02f, 0.28f, 0.13f, 0.21f, 0.63f, 0.52f, 0.13f, 0.21f, 0.47f };
		for (int i = 0; i < names.Length; i++) {
			Tex(names[i], at[2 * i], at[2 * i + 1]);
		}
		// This finds the mute texture made in the loop above.
		muteop icon = GameObject.Find("mute").AddComponent<muteop>();
		icon.muteTex = Image("muteTex");
		icon.unMuteTex = Image("unMuteTex");
		Obj("settings").AddComponent<settingsAllign>().shareSuccess = Image("shareSuccess");
	}

	static void Store () {
		Obj("store").AddComponent<store>();
		for (int i = 1; i <= 3; i++) {
			// The three textures sit at x 0.1, 0.4 and 0.7.
			Tex("Storerebuy" + i, 0.3f * i - 0.2f, 0.5f);
		}
	}

	// The bike rests at playerPoint with only its wheel boxes in the ground; the loop's box reaches the
	// wheels alone, and the truck carrier's top is level with the ground.
	static void Level (int n) {
		GameObject cam = MainCamera();
		// The camera sits at y -95 among the level's world, and at z -10 in front of the pick
		// boxes at z 10.
		cam.transform.position = new Vector3(0, -95, -10);
		cam.AddComponent<AudioSource>();
		camer follow = cam.AddComponent<camer>();
		// Only level 1 has isLevelStart set.
		follow.isLevelStart = n == 1;
		follow.levelFailSound = Clip("levelFail");
		follow.playAreaSound = Clip("playArea");
		cam.AddComponent<CameraAnimScript>();
		GameObject pause = Tex("pauseScreen", 0.25f, 0.2f);
		pause.AddComponent<pauseScreen>();
		// These buttons are children of pauseScreen, so they follow its active state.
		Tex("reset", 0.3f, 0.25f, pause);
		Tex("home", 0.45f, 0.25f, pause);
		Tex("Tgame", 0.6f, 0.25f, pause);
		Tex("closebutton", 0.6f, 0.7f, pause);
		GameObject fail = Tex("TryAgainScreen", 0.3f, 0.3f);
		fail.AddComponent<TryAgainPop>();
		foreach (string name in new[] { "blk", "reset", "Tgame", "home" }) {
			Tex(name, 0, 0, fail);
		}
		Tex("StuntFail", 0.4f, 0.6f, fail);
		GameObject drive = Tex("Acceleration", 0.38f, 0.02f);
		GameObject back = Button("back", 0.26f, 0.02f, 70, 70);
		back.AddComponent<stop>();
		GameObject left = Button("tiltleft", 0.02f, 0.02f, 70, 70);
		left.AddComponent<tiltleft>();
		GameObject right = Button("tiltright", 0.14f, 0.02f, 70, 70);
		right.AddComponent<tiltrigth>();
		// multitouchdemo gets the GUITextures of all four controls; Acceleration has no pick box,
		// but the other three are Buttons and have one.
		multitouchdemo controls = drive.AddComponent<multitouchdemo>();
		controls.buttonDrive = drive.guiTexture;
		controls.buttonDriveBackwards = back.guiTexture;
		controls.buttonTurnLeft = left.guiTexture;
		controls.buttonTurnRight = right.guiTexture;
		Button("Accelarate", 0.26f, 0.85f, 100, 50).AddComponent<multipletouch>();
		// These two pick boxes have no texture: Left covers pixels x 19.2 to 119.2 and y 510 to
		// 560.
		Pick(Obj("Left"), 19.2f, 510, 100, 50);
		Pick(Obj("Right"), 134.4f, 510, 100, 50);
		AudioSource engine = Obj("BikeMoving").AddComponent<AudioSource>();
		engine.clip = Clip("BikeMoving");
		engine.loop = true;
		engine.Play();
		// The ground's top is at -100. With the bike's root here, its wheel boxes span y -100.05
		// to -99.25 and so dip 0.05 into the ground, while the body box starts at -99.05, above
		// it.
		At("playerPoint", 0, -100.05f, 0);
		for (int i = 1; i <= 2; i++) {
			GameObject save = At("SavePoint" + i, 40 * i, -100, 0);
			// The trigger spans x 40i ± 1 and y -100 to -98.
			Box(save, 40 * i, -99, 0, 2, 2, 6).isTrigger = true;
			save.AddComponent<savePointCheck>();
		}
		// The ground covers x -100 to 300, y -110 to -100 and z -10 to 10.
		Box(Obj("ground"), 100, -105, 0, 400, 10, 20);
		GameObject finish = Obj("finish");
		// The finish trigger covers x 198 to 202 and y -101 to -95.
		Box(finish, 200, -98, 0, 4, 6, 6).isTrigger = true;
		finish.AddComponent<destinationCheck>();
		GameObject loop = Obj("camTrigger");
		// The loop spans y -100.4 to -99.6. That reaches the wheel boxes (up to -99.25) but stays
		// under the body box (from -99.05).
		Box(loop, 60, -100, 0, 4, 0.8f, 6);
		loop.AddComponent<camTrigger>();
		GameObject truck = At("truckCarrier", 120, -100.5f, 0);
		// The box's center is zero, so the rotation does not move it. It spans y -101 to -100,
		// with its top level with the ground.
		truck.transform.rotation = Quaternion.Euler(90, 0, 0);
		Box(truck, 120, -100.5f, 0, 6, 1, 6);
		truckCarrierVerticle carrier = truck.AddComponent<truckCarrierVerticle>();
		carrier.backGate = At("backGate", 117, -99, 0);
		carrier.frontGate = At("frontGate", 123, -99, 0);
		carrier.targetObj = At("target", 120, -100, 0);
		carrier.posToIncrease = 1;
		// Only level 1 shows the help screen.
		if (n == 1) {
			Tex("helpScreen", 0, 0);
			Tex("helpClose", 0.8f, 0.8f);
		}
	}

	// Bike 2 rides with newbike, bike 3 with newbikecopy, the others with newbike1.
	static GameObject Bike (int n) {
		GameObject root = Obj("Playerbike" + n);
		// The Rigidbody on the root puts all the bike's boxes under one body, so Host's contact
		// check never pairs them with each other.
		root.AddComponent<Rigidbody>();
		GameObject body = At("body", 0, 1.3f, 0, root);
		// The body box spans 1.0 to 1.6 above the root.
		Box(body, 0, 1.3f, 0, 1.6f, 0.6f, 0.4f);
		body.AddComponent<Motorcycle_Controller>();
		WheelCollider front = Wheel("front wheel", 0.8f, root), rear = Wheel("rear wheel", -0.8f, root);
		front.gameObject.AddComponent<tireCamSwitch>();
		// The order of parts matches the field names in Ride: CoM, WheelF, WheelR, WFmesh, WRmesh.
		object[] parts = { At("CoM", 0, 0.3f, 0, root).transform, front, rear, Mesh(front), Mesh(rear) };
		if (n == 2) {
			Ride<newbike>(root, parts);
		} else if (n == 3) {
			Ride<newbikecopy>(root, parts);
		} else {
			Ride<newbike1>(root, parts);
		}
		return root;
	}

	static WheelCollider Wheel (string name, float x, GameObject root) {
		GameObject g = At(name, x, 0.4f, 0, root);
		Box(g, x, 0.4f, 0, 0.8f, 0.8f, 0.3f);
		// The wheel object carries two colliders. The box takes part in contacts; the wheel
		// collider does not. isGrounded casts radius plus suspension, 0.6, down from the wheel's
		// center and passes over the wheel's own box, which holds the ray's origin. At playerPoint
		// the center is at -99.65, and the ray meets the ground top at -100 after 0.35.
		WheelCollider wheel = g.AddComponent<WheelCollider>();
		wheel.radius = 0.4f;
		wheel.suspensionDistance = 0.2f;
		return wheel;
	}

	static Transform Mesh (WheelCollider wheel) {
		// The mesh sits at the wheel's x and height under the same root, and wheelalignment is
		// given the wheel it follows.
		GameObject g = At(wheel.name + " mesh", wheel.transform.position.x, 0.4f, 0, wheel.transform.parent.gameObject);
		g.AddComponent<wheelalignment>().corresponding = wheel;
		return g.transform;
	}

	// Hands a script its parts by field name, as the inspector does.
	static void Hand (MonoBehaviour script, string[] fields, object[] parts) {
		for (int i = 0; i < fields.Length; i++) {
			// A name the script lacks makes GetField return null, so this throws.
			script.GetType().GetField(fields[i]).SetValue(script, parts[i]);
		}
	}

	static void Ride<T> (GameObject root, object[] parts) where T : MonoBehaviour {
		Hand(root.AddComponent<T>(), new[] { "CoM", "WheelF", "WheelR", "WFmesh", "WRmesh" }, parts);
	}

	static void LevelCompleteScene () {
		GameObject screen = Obj("LevelComplete");
		Tex("bg", 0.5f, 0.5f, screen).tag = "bg";
		GameObject panel = Obj("lvlcomplete", screen);
		string[] names = { "Ugblk1", "Ugselect", "Ugbike", "lvlcomscorebox", "Lvlcompleteovrscore", "Lvlcompletestuntcore", "Lvlcompletemgbtn", "Lvlcompletemenubtn", "Lvlcompletetrybtn", "Lvlcompletenextbtn", "Lvlcompletefb", "TEX_EMPTYSTAR", "Tex_Star1", "Tex_Star2", "Tex_Star3", "Tex_Star4", "Tex_Star5" };
		for (int i = 0; i < names.Length; i++) {
			// Six per row: i = 7 gives column 1 and row 1, so (0.25, 0.6).
			Tex(names[i], 0.1f + i % 6 * 0.15f, 0.9f - i / 6 * 0.3f, panel);
		}
		LevelComplete complete = screen.AddComponent<LevelComplete>();
		complete.lvlcomplete = panel;
		// Each copy of the firework prefab is a new empty object named firework.
		complete.firework = Host.Prefab("firework", () => Obj("firework"));
		string[] stars = { "starTex1", "starTex2", "starTex3", "starTex4", "starTex5" };
		// Fields starTex1 to starTex5 get textures of the same names.
		Hand(complete, stars, Array.ConvertAll(stars, Image));
	}
}
