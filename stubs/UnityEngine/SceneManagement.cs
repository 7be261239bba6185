// Stand-in for Unity's scene loading: the host registers how each scene is built.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public enum LoadSceneMode { Single }

public static class SceneManager
{
	public static readonly Dictionary<string, Func<GameObject[]>> builders = new();
	public static event Action<Scene, LoadSceneMode> sceneLoaded;

	/// <summary>
	/// Loads within this call, while Unity finishes a LoadScene in the next frame.
	/// </summary>
	public static void LoadScene(string name)
	{
		foreach (var g in Engine.objects.Where(g => !g.kept)) Object.Destroy(g);
		Engine.objects.RemoveAll(g => g.gone);
		foreach (var g in builders[name]()) Engine.Add(g);
		sceneLoaded?.Invoke(new Scene(name), LoadSceneMode.Single);
	}
}
