// The engine's part: the prefabs, the two scenes and a frame for each key.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds both scenes in code, then runs one engine frame per key and prints the camera and every
/// body.
/// </summary>
public static class Example
{
	/// <summary>
	/// Once LoadScene destroys the object, the stub's == makes these equal null, which the checks
	/// in Play rely on.
	/// </summary>
	static mainmenu menu;
	static UIController ui;

	public static void Main()
	{
		Scenes();
		SceneManager.LoadScene("main menu");
		Play(Console.In.ReadToEnd());
	}

	public static void Scenes()
	{
		// These prefabs are never passed to Engine.Add, so they run no frames themselves and every
		// load of a scene shares them.
		GameObject p1 = Body("p1", "Player"), p2 = Body("p2", "Player"), foe = Body("enemy", "enemy");
		SceneManager.builders["main menu"] = () =>
		{
			var manager = new GameObject("gamemanager");
			Set(manager.AddComponent<gamemanager>(), "characters", new[] { p1, p2 });
			menu = new GameObject("menu").AddComponent<mainmenu>();
			return [manager, menu.gameObject];
		};
		SceneManager.builders["gamePlay"] = () =>
		{
			var view = Place("camera", "MainCamera", 0, 1);
			view.AddComponent<camera>();
			ui = view.AddComponent<UIController>();
			var spawn = new GameObject("spawner").AddComponent<spawner>();
			Set(spawn, "refer", new[] { foe });
			Set(spawn, "left", Place("left", null, -30, 0.5f).transform);
			Set(spawn, "right", Place("right", null, 30, 0.5f).transform);
			// Centred at y -0.5 and 80 wide, the ground's top is y 0, so a 1-high body rests at
			// 0.5; it spans x -40 to 40, under the spawn points at -30 and 30 and the collectors
			// at -32 and 32.
			var ground = Place("ground", "ground", 0, -0.5f);
			ground.AddComponent<Collider2D>().size = new Vector2(80, 1);
			return [view, spawn.gameObject, ground, Collector(-32), Collector(32)];
		};
	}

	public static void Play(string keys)
	{
		// Newlines and other non-alphanumeric characters are skipped; each remaining key, known or
		// not, runs one frame.
		foreach (var key in keys.Where(char.IsLetterOrDigit))
		{
			// a button is clicked only while its scene is shown
			if (key is '1' or '2' && menu != null)
			{
				EventSystem.current.currentSelectedGameObject = new GameObject("p" + key);
				menu.PlayGame();
			}
			if (key == 'r' && ui != null) ui.restart();
			if (key == 'h' && ui != null) ui.home();
			// Frame clears Input.keys at its end, so each key acts for one frame only.
			if (key is 'a' or 'd') Input.keys["Horizontal"] = key == 'a' ? -1 : 1;
			if (key == 'w') Input.keys["Jump"] = 1;
			Engine.Frame();
			Console.WriteLine(string.Join("  ", Engine.objects
				.Where(g => g.CompareTag("MainCamera") || g.GetComponent<Rigidbody2D>() != null)
				.Select(g => $"{g.name} {g.transform.position.x:0.00},{g.transform.position.y:0.00}")));
		}
	}

	/// <summary>
	/// Finds only non-public instance fields; any other name leaves GetField null, and SetValue
	/// then throws.
	/// </summary>
	static void Set(object script, string field, object value) =>
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

	static GameObject Place(string name, string tag, float x, float y)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	// a prefab: a 1x1 box with a body, standing on the ground
	static GameObject Body(string name, string tag)
	{
		var body = Place(name, tag, 0, 0.5f);
		body.AddComponent<Collider2D>();
		body.AddComponent<Rigidbody2D>();
		if (tag == "enemy") body.AddComponent<enemy>();
		else
		{
			body.AddComponent<Animator>();
			body.AddComponent<SpriteRenderer>();
			body.AddComponent<player>();
		}
		return body;
	}

	static GameObject Collector(float x)
	{
		var end = Place("collector", null, x, 0.5f);
		end.AddComponent<Collider2D>().isTrigger = true;
		end.AddComponent<collector>();
		return end;
	}
}
