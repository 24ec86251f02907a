using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes the way the game loads them, through the stand-in's frames.
/// </summary>
static class Game
{
    public static GameObject Player => GameObject.Find("Player");

    public static Rigidbody2D Body => Player.GetComponent<Rigidbody2D>();

    public static Color Red => new Color(1, 0, 0);

    public static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Engine.step); i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// Play on StartScreen, then the level's first frame.
    /// </summary>
    public static void Play()
    {
        Engine.Start(Program.scenes);
        Program.Click(1);
        Run(0.04f);
    }

    /// <summary>
    /// Loads a scene by name and runs its first frame.
    /// </summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Run(0.04f);
    }

    /// <summary>
    /// Places the player at an object, shifted by dx and dy, for one frame.
    /// </summary>
    public static void Put(string name, float dx = 0, float dy = 0)
    {
        var at = GameObject.Find(name).transform.position;
        Player.transform.position = new Vector2(at.x + dx, at.y + dy);
        Engine.Frame();
    }

    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
