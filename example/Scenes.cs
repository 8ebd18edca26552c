// The host's part of the three scenes: builds in code what the engine would load (0 main menu, 1 race,
// 2 garage), attaches the game's scripts and fills their fields as a scene would.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene builder makes objects with Make and scripts with Add, then ends with Fill, which
/// reads and clears the two lists below, so anything that needs those lists must run before Fill.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Holds the first object made under each name; later objects with the same name (the several
	/// "Audio", "explotion" and "Main Camera3") are not recorded, so Fill and the shieldEffects
	/// lookups in Race find the first one.
	/// </summary>
	static Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
	/// <summary>
	/// Scripts added since the last Fill, in the order they were added; only these get their unset
	/// fields filled.
	/// </summary>
	static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	/// <summary>
	/// Index 0 is the main menu that the host loads first; Engine.Load runs the builder registered
	/// under the index it is given.
	/// </summary>
	public static void Register()
	{
		Engine.Register(0, Menu);
		Engine.Register(1, Race);
		Engine.Register(2, Garage);
	}

	/// <summary>
	/// The parent is set before the position is given, and the tag defaults to "Untagged", the
	/// value the scripts see when nothing else is set.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject(name) { tag = tag, activeSelf = active };
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		if (!made.ContainsKey(name)) made[name] = go;
		return go;
	}

	/// <summary>
	/// Components that are MonoBehaviours are recorded for Fill; other components, such as Collider
	/// or AudioSource, are not filled.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		if (c is MonoBehaviour) scripts.Add(c as MonoBehaviour);
		return c;
	}

	/// <summary>
	/// A text object carries both the GUIText that holds the string and the game's FontScript.
	/// </summary>
	static GameObject Text(string name)
	{
		GameObject go = Make(name);
		Add<GUIText>(go);
		Add<FontScript>(go);
		return go;
	}

	/// <summary>
	/// The box is twice as long on z as it is wide: a size of 0.5 gives (0.5, 0.5, 1).
	/// </summary>
	static GameObject Prefab(string name, float size, string tag = "Untagged")
	{
		GameObject go = Make(name, tag: tag);
		Add<Collider>(go).size = new Vector3(size, size, size * 2);
		return go;
	}

	// Gives each unset field of the scene's scripts the scene object named like the field, made on first use.
	static void Fill(params string[] inactive)
	{
		foreach (MonoBehaviour b in scripts)
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// Skips fields the builder already set, and any field that is not a GameObject, a
				// Component type or an AudioClip.
				if (f.GetValue(b) != null || !(f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf(typeof(Component)) || f.FieldType == typeof(AudioClip)))
					continue;
				// A clip is a fresh AudioClip named after the field; it is not registered as a
				// scene object.
				if (f.FieldType == typeof(AudioClip)) { f.SetValue(b, new AudioClip { name = f.Name }); continue; }
				// An existing object is reused, so two scripts whose fields share a name get the
				// same object; a new one is active unless its name is passed in.
				GameObject go = made.ContainsKey(f.Name) ? made[f.Name] : Make(f.Name, active: Array.IndexOf(inactive, f.Name) < 0);
				object value = go;
				// The component type is known only at run time, so AddComponent<T> is made generic
				// and called through reflection when the object has no such component yet.
				if (f.FieldType != typeof(GameObject))
					value = go.GetComponent(f.FieldType) ?? typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(go, null);
				f.SetValue(b, value);
			}
		// Clearing both lists means the next scene starts with no names or scripts left over from
		// this one.
		made.Clear();
		scripts.Clear();
	}

	static void Menu()
	{
		Add<bmm>(Make("Menu"));
		GameObject car = Make("PlayerCar");
		Add<AudioSource>(Make("Audio", parent: car));
		Add<PlayerCarMoving>(car).playerCar = car;
		GameObject enemy = Make("EnemyCar", z: 35);
		Add<AudioSource>(Make("Audio", parent: enemy));
		EnemyCarMoving enemyMoving = Add<EnemyCarMoving>(enemy);
		enemyMoving.enemyCar = enemy;
		enemyMoving.playerCar = car;
		// Two road pieces, at z 0 and z 352.
		for (int i = 0; i < 2; i++) Add<trackShifting_Menu>(Make("Road" + i, z: 352 * i)).car = car.transform;
		GameObject ads = Make("Ads");
		Add<AdsInitializer>(ads);
		Add<Ads_Menu>(ads);
		// The menu camera is a child of the player car, so it moves with the car.
		GameObject cam = Make("cam", 0, 5, -12, car);
		Add<Camera>(cam);
		Add<AudioSource>(cam);
		Add<AudioControlMenu>(cam);
		Add<audioCntrolPlayCam2>(cam);
		Add<CamRotate>(cam).playerCar = car;
		GameObject quit = Make("quitButton");
		Add<Animation>(quit);
		Add<Anim_BtExit>(quit);
		GameObject soundInit = Make("SoundInit");
		Add<Animation>(soundInit);
		Add<AudioSource>(soundInit);
		Add<AminationControl>(soundInit);
		GameObject record = Make("HeighScore"), coins = Make("GemScore");
		Add<HeighScore>(record).highScore = Add<TextMesh>(record);
		Add<GemScore>(coins).TouT = Add<TextMesh>(coins);
		Text("Title");
		MainMenu old = Add<MainMenu>(Make("OldMenu"));
		old.gameLabel = new Texture2D(256, 64);
		// The chained assignment gives all four buttons one shared texture.
		old.play = old.exit = old.moregames = old.soundon = new Texture2D(128, 128);
		// Four empty custom styles, one for each entry the old menu reads.
		old.skin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle() } };
		// These five objects start inactive, since the menu shows them only on demand.
		Fill("loadingbarGameobject", "loadingScreen", "quitGameScreen", "yesButton", "noButton");
	}

	static void Garage()
	{
		Add<Shop>(Make("Garage"));
		Make("car1");
		// Only the first car starts active; the other two stay hidden until they are chosen.
		Make("car2", active: false);
		Make("car3", active: false);
		Make("upgradePannel", y: 1720);
		// Makes 16 bars, speedFilled1 through shieldLifeFilled4, all starting inactive.
		foreach (string stat in new[] { "speed", "handling", "carLife", "shieldLife" })
			for (int i = 1; i <= 4; i++) Make(stat + "Filled" + i, active: false);
		Text("Gems");
		Fill("car2Specs", "car3Specs", "cannotBuy", "lowGems", "btnBack2");
	}

	static void Race()
	{
		GameObject game = Make("Game");
		Add<ActiveCars>(game);
		LifesScript lifes = Add<LifesScript>(game);
		EnemyCarControll control = Add<EnemyCarControll>(game);
		Add<particaleffects>(game);
		Button_PlayScreen hud = Add<Button_PlayScreen>(Make("HUD"));

		// The coin is tagged "car" and is the only prefab made a trigger, so its contacts arrive
		// as OnTriggerEnter rather than OnCollisionEnter.
		GameObject rocket = Prefab("Rocket", 0.5f), bullet = Prefab("Bullet", 0.3f), coin = Prefab("Coin", 1, "car");
		GameObject missile = Prefab("Missle", 1), bomb = Prefab("HeliBomb", 1), target = Prefab("HeliTarget", 1, "HeliMissle1");
		Add<RocketDestroy>(rocket);
		Add<BulletFire>(bullet);
		Add<CoinDestroy>(coin);
		coin.GetComponent<Collider>().isTrigger = true;
		// Both explosions are named "explotion", so only the missile's copy is recorded in made.
		Add<Missle>(missile).explotion = Make("explotion", parent: missile, active: false);
		Add<HeliMissle1>(bomb).explotion = Make("explotion", parent: bomb, active: false);
		Add<TargetDestroy>(target);

		GameObject shieldButton = Make("shield_Button"), startCount = Text("Start_Count");
		Text("Score");
		Text("Gems");
		GameObject[] cars = new GameObject[3];
		for (int n = 0; n < 3; n++)
		{
			// All three cars are tagged "maincar", which the bullet and rocket check, but only
			// car1 starts active.
			GameObject car = cars[n] = Make("car" + (n + 1), tag: "maincar", active: n == 0);
			Add<Collider>(car).size = new Vector3(2, 3, 5);
			Add<Rigidbody>(car);
			Add<AudioSource>(Make("Audio", parent: car));
			// Each car gets its own inactive chase camera, though made keeps only car1's.
			GameObject cam3 = Make("Main Camera3", 0, 3, -8, car, active: false);
			Add<Camera>(cam3);
			Add<AudioSource>(cam3);
			Add<audioCntrolPlayCam2>(cam3);
			GameObject explosion = Make("WFXMR_ExplosiveSmoke Big", parent: car);
			Add<AudioSource>(explosion);
			Add<CarWheelRotation>(Make("Wheel", 1, 0, 1.5f, car));
			// These names are unique, so the three shield effects can be looked up by name after
			// the loop.
			Make("shieldEffects" + (n + 1), parent: car, active: false);
			translate drive = Add<translate>(car);
			drive.carBody = Make("Body", parent: car);
			drive.car = car;
			drive.shieldButton = shieldButton;
			Add<CarSpeed>(car);
			Add<Score>(car);
			CoinCollector coins = Add<CoinCollector>(car);
			coins.Coins = coin;
			coins.car = car;
			Add<Sounds>(car).explotionSound = explosion;
			Add<CarSound>(car);
			Add<CarDamage>(car);
			Add<CarStaerControl>(car);
			MissleFire missiles = Add<MissleFire>(car);
			missiles.car = car;
			missiles.misslePrefab = missile;
		}
		control.shieldCar1 = made["shieldEffects1"];
		control.shieldCar2 = made["shieldEffects2"];
		control.shieldCar3 = made["shieldEffects3"];
		// A second pass is needed because each car must point at all three, which exist only once
		// the first loop is done.
		foreach (GameObject car in cars)
		{
			translate drive = car.GetComponent<translate>();
			drive.activeCar1 = cars[0];
			drive.activeCar2 = cars[1];
			drive.activeCar3 = cars[2];
		}

		GameObject enemy = Make("EnemyCar", 0, 0, 100, tag: "enemy");
		Add<Collider>(enemy).size = new Vector3(2, 2, 4);
		GameObject launcher = Make("Launcher", 0, 1.5f, 0, enemy);
		Add<Shooting>(launcher).rocket = rocket;
		// The gun fires straight back down the enemy's lane; the launcher aims its rockets at the car.
		GameObject gun = Make("Gun", 0, 0, -2.5f, enemy);
		gun.transform.localRotation = Quaternion.Euler(0, 180, 0);
		Add<BulletShooting>(gun).bullet = bullet;
		Add<EnemyCar_WheelRotation>(Make("EnemyWheel", 1, 0, 1.5f, enemy));
		GameObject enemy2 = Make("EnemyCar2", 3, 0, 300, tag: "enemy");
		Add<Collider>(enemy2).size = new Vector3(2, 2, 4);
		Add<EmenyCar2Movement>(enemy2).emenyCar1 = enemy;
		// The shooter runs before the movement on the same object, so a new pass first lets the old target go.
		GameObject heli = Make("Heli", 0, 20, 400);
		HeliMissleShooting1 heliShooting = Add<HeliMissleShooting1>(heli);
		heliShooting.rocket1 = bomb;
		heliShooting.target = target;
		Add<HeliMovement>(heli).enemyJeep = enemy;
		Add<BladeRotation>(Make("Blades", 0, 2, 0, heli));
		// The jet is given only the first car.
		Add<F16Movement>(Make("F16", 0, 40, -200)).car = cars[0];
		for (int i = 0; i < 2; i++) Add<TrackShifting>(Make("Road" + i, z: 352 * i));

		// The second camera starts inactive, and only the first one follows the car.
		GameObject camera1 = Make("camera1", 0, 5, -12), camera2 = Make("camera2", 0, 10, -20, active: false);
		foreach (GameObject cam in new[] { camera1, camera2 })
		{
			Add<Camera>(cam);
			Add<AudioSource>(cam);
			Add<audioCntrolPlayCam2>(cam);
			Add<AudioControl>(cam);
		}
		Add<CamSmoothFollow>(camera1);
		hud.cam = camera1;
		control.cam1 = camera1.GetComponent<Camera>();
		control.cam2 = camera2.GetComponent<Camera>();
		// The control script and the HUD share the same end screen, and the same shield button on
		// the next line.
		control.endGameScreen = hud.gameEndScreen = Make("gameEndScreen", active: false);
		control.shieldButton = hud.shield_Button = shieldButton;
		control.startCounter = startCount;
		control.rocket = rocket;
		control.enemyCar = enemy;
		Fill("pausedScreen", "continueButton", "restartButton", "menuButton", "gamveOver_RestartButton", "gameOver_MenuButton", "shieldOn",
			"shieldOnEffectCam1", "shieldOnEffectCam2", "shieldNotification", "particle", "particleRocket", "cam_Rotation");
		// The prefabs' scripts are filled like the others first; then the six objects and their
		// children leave the scene list, so they run only as copies.
		foreach (GameObject prefab in new[] { rocket, bullet, coin, missile, bomb, target }) Engine.Prefab(prefab);
	}
}
