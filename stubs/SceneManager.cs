// The engine stand-in's scene manager (see UnityEngine.cs): the build list, the loaded scene's
// objects and which scene is active.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public struct Scene { public string name; public int buildIndex; }

public static class SceneManager
{
    // The scenes in build order; the example sets it, as Build Settings would.
    public static string[] scenesInBuild = { };

    // The loaded scene's objects. As in the engine, the frame that loads a scene ends over
    // them; the example then drops them and builds the next scene.
    public static readonly List<GameObject> objects = new List<GameObject>();
    static Scene active;

    public static Scene GetActiveScene() => active;
    public static void LoadScene(int sceneBuildIndex) => LoadScene(scenesInBuild[sceneBuildIndex]);
    public static void LoadScene(string sceneName) =>
        active = new Scene { name = sceneName, buildIndex = Array.IndexOf(scenesInBuild, sceneName) };
}
