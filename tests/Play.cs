/*
 * Tests share the static Engine and static hit flags, so parallel runs are switched off and the
 * constructor clears the flags for each new instance that xUnit makes per test. Obj gives null for
 * an unknown name, and On then throws.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh engine with the example's scene builders, as the host does.
public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		Scenes.Register();
		RocketDestroy.hit = false;
		BulletFire.bulletHit = false;
	}

	protected static void Load(int level)
	{
		Engine.Load(level);
		// The frame lets the new scene run once before any check.
		Engine.Frame();
	}

	protected static GameObject Obj(string name) { return Engine.objects.Find(o => o.name == name); }
	protected static T Script<T>() where T : Component { return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).First(c => c != null); }
	protected static bool On(string name) { return Obj(name).activeInHierarchy; }
	protected static void Send(string name, string method) { Engine.Send(name, method); }
	protected static void Wait(float seconds) { Engine.Run(seconds); }
	protected static void Key() { Engine.Press(KeyCode.Escape); Engine.Frame(); }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
}
