// The host's part: builds the three scenes, starts at the main menu (index 0), keeps the prefs in prefs.txt
// in the folder it runs from, and plays the player's lines from standard input until they end or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

PlayerPrefs.Load("prefs.txt");
Scenes.Register();
Engine.Load(0);
Engine.Frame();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	string[] w = line.Trim().Split(' ');
	float number = w.Length > 1 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
	switch (w[0])
	{
		case "wait": Engine.Run(number); break;
		case "send": Engine.Send(string.Join(" ", w.Skip(1).Take(w.Length - 2)), w[w.Length - 1]); break;
		case "key": Engine.Press(Enum.Parse<KeyCode>(w[1])); Engine.Frame(); break;
		case "tilt": Input.acceleration = new Vector3(number, 0, 0); break;
		case "click": Engine.Click(number, float.Parse(w[2], CultureInfo.InvariantCulture)); Engine.Frame(); break;
		case "load": Engine.Load((int)number); Engine.Frame(); break;
		case "show":
			if (w.Length > 1)
			{
				GameObject go = Engine.objects.Find(o => o.name == string.Join(" ", w.Skip(1)));
				if (go == null) Console.WriteLine("no object " + string.Join(" ", w.Skip(1)));
				else Console.WriteLine(go.name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", x scale " + go.transform.localScale.x + ", text " + Shown(go));
				break;
			}
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && Shown(o) != null)) Console.WriteLine(o.name + ": " + Shown(o));
			Console.WriteLine("prefs: " + PlayerPrefs.Dump());
			break;
		default: Console.WriteLine("unknown line: " + line); break;
	}
}
PlayerPrefs.Save();

static string Shown(GameObject go)
{
	GUIText gui = go.GetComponent<GUIText>();
	TextMesh mesh = go.GetComponent<TextMesh>();
	Text text = go.GetComponent<Text>();
	return gui != null ? gui.text : mesh != null ? mesh.text : text != null ? text.text : null;
}
