// The engine stand-in's scene manager (see UnityEngine.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public struct Scene { public string name; public int buildIndex; }

public static class SceneManager
{
    // The build order; the example sets it.
    public static string[] scenesInBuild = { };

    // The loaded scene's objects; the example drops them when it builds the next scene.
    public static readonly List<GameObject> objects = new List<GameObject>();
    static Scene active;

    public static Scene GetActiveScene() => active;
    public static void LoadScene(int sceneBuildIndex) => LoadScene(scenesInBuild[sceneBuildIndex]);
    public static void LoadScene(string sceneName) =>
        active = new Scene { name = sceneName, buildIndex = Array.IndexOf(scenesInBuild, sceneName) };
}
