// The host's part on the stand-in engine of stubs/UnityEngine: it builds each scene's objects as the
// Unity editor held them, feeds the player's input from standard input and runs the frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // With no gravity a jump lifts the player for good, so the level's boxes reach up to meet it;
    // only the Ground and the killzones stay low.
    const float Tall = 1000;
    static readonly Dictionary<int, LoadOnClick> buttons = new Dictionary<int, LoadOnClick>();
    static int frames;

    // The build order.
    public static readonly (string name, Action build)[] scenes =
    {
        Scene("StartScreen", () => { Button("Play", 1); Button("Quit", 4); }),
        Scene("Level", Level),
        Scene("EndscreenWin", Endscreen),
        Scene("EndscreenLose", Endscreen),
        Scene("CloseGame", () => Make("CloseGame", 0).AddComponent<CloseGame>()),
    };

    /// <summary>
    /// Each line of input is "seconds action": let that much game time pass, then press Jump or Escape,
    /// or click the button that loads scene n.
    /// </summary>
    public static void Main()
    {
        Engine.Start(scenes);
        string line;
        while ((line = Console.ReadLine()) != null && !Engine.quit)
        {
            var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
            {
                continue;
            }
            Run(float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture));
            if (int.TryParse(parts[1], out int level))
            {
                Click(level);
            }
            else
            {
                Engine.Press(parts[1]);
            }
        }
        Run(60);
    }

    /// <summary>
    /// Clicks the button on the current screen that loads scene n; a number no button there loads does
    /// nothing.
    /// </summary>
    public static void Click(int level)
    {
        if (buttons.TryGetValue(level, out var button))
        {
            button.LoadScene(level);
        }
    }

    static void Run(float seconds)
    {
        for (int end = frames + (int)Math.Round(seconds / Engine.step); frames < end && !Engine.quit;)
        {
            Engine.Frame();
            if (++frames % 50 == 0 && Engine.scene == "Level")
            {
                var at = GameObject.Find("Player").transform.position;
                Console.WriteLine(FormattableString.Invariant($"{frames / 50}s Player at ({at.x:0.0}, {at.y:0.0})"));
            }
        }
    }

    // Prints each scene's name as it loads.
    static (string, Action) Scene(string name, Action build) =>
        (name, () => { Console.WriteLine(name); buttons.Clear(); build(); });

    static GameObject Make(string name, float x, float y = 0)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector2(x, y);
        return made;
    }

    public static GameObject Box(string name, float x, float width = 1, float height = Tall, bool trigger = true, float y = 0)
    {
        var made = Make(name, x, y);
        var box = made.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return made;
    }

    static Sprite Art(string name) => new Sprite { name = name };

    static void Button(string name, int level) => buttons[level] = Make(name, 0, -2).AddComponent<LoadOnClick>();

    static void Level()
    {
        var player = Box("Player", 0, 1, 1, false);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        var walk = player.AddComponent<WalkScript>();
        walk.moveSpeed = 6;
        walk.jump = 250;
        player.AddComponent<DontFlipPls>();
        Box("Ground", 100, 200, 2, y: -1).tag = "Ground";
        var tutorial = Make("Tutorial", 2, 3);
        tutorial.AddComponent<SpriteRenderer>().sprite = Art("tutorial");
        tutorial.AddComponent<Tutorila>();
        foreach (float x in new float[] { 3, 4, 5, 74, 75, 76 })
        {
            var bambus = Box("Bambus", x);
            bambus.AddComponent<Animation>();
            bambus.AddComponent<AudioSource>();
            bambus.AddComponent<EatThatBamboo>();
        }
        var star = Box("Stern", 8);
        star.AddComponent<SpriteRenderer>();
        star.AddComponent<PowerUpSpeed>();
        Box("Stacheln", 12).AddComponent<HindernisSpikes>();
        var heart = Box("Herz", 16);
        heart.AddComponent<SpriteRenderer>();
        heart.AddComponent<PowerUpLeben>();
        Box("Crate", 20, trigger: false).AddComponent<Crate_Explode>();
        Make("Crate Teile", 20).AddComponent<Animation>();
        Make("staubwolke", 20, 1).AddComponent<Animation>();
        // An enemy's own box reaches higher than its killzone, which is wider, so a run on the ground
        // meets the killzone first and a jump meets the enemy.
        Box("PandaTrigger", 26).AddComponent<EnemyPandaTrigger>();
        var panda = Box("PowerPanda", 40);
        panda.AddComponent<Rigidbody2D>();
        panda.AddComponent<EnemyPanda>();
        Box("Killzone", 40, 2, 1).AddComponent<EnemyPandaKillzone>();
        Box("CatTrigger", 50).AddComponent<CatTrigger>();
        Box("Katze", 56).AddComponent<CatScript>();
        Box("KillzoneCat", 56, 2, 1).AddComponent<CatKillzone>();
        Make("Shoot", 62).AddComponent<ShootKitty>();
        var bullet = Box("Bullet", -100, 0.5f, 0.5f);
        bullet.tag = "Bullet";
        bullet.AddComponent<Rigidbody2D>();
        Box("Kiste", 70).AddComponent<HindernisKiste>();
        Box("Trampolin", 80).AddComponent<PowerUpTrampolin>().trampolinPower = 500;
        Box("SpeedyBoi", 86).AddComponent<SpeedyBoi>();
        var goal = Box("GameManager", 100);
        goal.AddComponent<SpriteRenderer>();
        var hearts = goal.AddComponent<GameManager>();
        hearts.dreiHerz = Art("dreiHerz");
        hearts.zweiHerz = Art("zweiHerz");
        hearts.einHerz = Art("einHerz");
        hearts.keinHerz = Art("keinHerz");
    }

    static void Endscreen()
    {
        var score = Make("Score", 0, 2);
        score.AddComponent<Text>();
        score.AddComponent<ShowText>().name = "Bambus";
        var panda = Make("Panda", 0);
        panda.AddComponent<SpriteRenderer>();
        var mood = panda.AddComponent<ScaleWithScore>();
        mood.sadPanda = Art("sadPanda");
        mood.normalPanda = Art("normalPanda");
        mood.happyPanda = Art("happyPanda");
        panda.AddComponent<SaveManager>();
        Button("Back", 0);
    }
}
