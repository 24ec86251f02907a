/*
 * Each test starts a run from the StartScreen, mostly through Game.Play, then drives the level
 * with frames of 0.02 s or with Game.Put, which moves the player straight onto an object. The
 * assertions read the scripts' statics, their components and Engine.scene. A scene asked for is
 * loaded only at the end of a frame, so each click or scene change needs a frame before
 * Engine.scene shows it. Put moves the player without sweeping, so only what overlaps the new spot
 * is met.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// One test for each job of ../shared/jobs.md.
/// </summary>
public class JobTests
{
    [Fact]
    public void MenuButtonsLoadScenesByBuildIndex()
    {
        Engine.Start(Program.scenes);
        // Scene 4 is CloseGame in Program's build order; the load lands at the end of the next
        // frame, hence the Frame before the check.
        Program.Click(4);
        Engine.Frame();
        Assert.Equal("CloseGame", Engine.scene);
        Play();
        Assert.Equal("Level", Engine.scene);
        Load("EndscreenWin");
        // Each scene load clears the buttons and builds only its own, so on the end screen scene 0
        // is the Back button.
        Program.Click(0);
        Engine.Frame();
        Assert.Equal("StartScreen", Engine.scene);
    }

    [Fact]
    public void PlayerRunsRightAndJumpsWhenGrounded()
    {
        Play();
        // A second Ground tile, entered and left while the Ground still holds the player.
        Program.Box("Ground", 3, 1, 2, y: -1).tag = "Ground";
        float start = Player.transform.position.x;
        // Run(1) is 50 frames of 0.02 s, so at moveSpeed 6 the player ends 6 units on, crossing
        // the extra tile's span from x 2 to 4 on the way.
        Run(1);
        Assert.Equal(start + 6, Player.transform.position.x, 2);
        Engine.Press("Jump");
        Engine.Frame();
        // 250 times 0.02 gives 5, the change that AddForce with the jump value makes in one step
        // at mass 1.
        Assert.Equal(250 * Engine.step, Body.velocity.y, 3);
    }

    [Fact]
    public void LivesShowAsHeartsAndZeroLoses()
    {
        Play();
        Assert.Equal(3, GameManager.leben);
        Assert.Equal("dreiHerz", Find<SpriteRenderer>("GameManager").sprite.name);
        GameManager.leben = 0;
        // One frame is enough, because the lose scene asked for during it loads at its end.
        Engine.Frame();
        Assert.Equal("EndscreenLose", Engine.scene);
    }

    [Fact]
    public void ReachingTheGoalWins()
    {
        Play();
        Put("GameManager");
        Assert.Equal("EndscreenWin", Engine.scene);
    }

    [Fact]
    public void EscapeGoesBackToTheStartScreen()
    {
        Play();
        // A press lasts only for the next frame; Frame clears all presses at its end.
        Engine.Press("Escape");
        Engine.Frame();
        Assert.Equal("StartScreen", Engine.scene);
    }

    [Fact]
    public void BambooIsEatenCountedAndSaved()
    {
        Play();
        // Find takes the first active Bambus, the one at x 3, both for the Put and for the checks.
        Put("Bambus");
        Assert.True(Find<Animation>("Bambus").isPlaying);
        Assert.True(Find<AudioSource>("Bambus").isPlaying);
        Assert.Equal(1, GameManager.bambus);
        Assert.Equal(1, PlayerPrefs.GetInt("Bambus"));
    }

    [Fact]
    public void SpikesAndCratesCostALifeAndFlashRed()
    {
        Play();
        var look = Player.GetComponent<SpriteRenderer>();
        Put("Stacheln");
        Assert.Equal(2, GameManager.leben);
        Assert.Equal(Red, look.color);
        // 15 frames, 0.3 s, after the hit the flash has worn off.
        Run(0.3f);
        Assert.Equal(new Color(1, 1, 1), look.color);
        // The move from x 12 to 70 meets nothing in between, since only the overlaps at the
        // destination count.
        Put("Kiste");
        Assert.Equal(1, GameManager.leben);
        Assert.Equal(Red, look.color);
    }

    [Fact]
    public void CrateBreaksIntoPartsAndDust()
    {
        Play();
        // Neither the Crate nor the player is a trigger, so their meeting arrives as
        // OnCollisionEnter2D.
        Put("Crate");
        Assert.Null(GameObject.Find("Crate"));
        Assert.True(Find<Animation>("Crate Teile").isPlaying);
        Assert.True(Find<Animation>("staubwolke").isPlaying);
    }

    [Fact]
    public void ExtraLifeAddsOneAndHidesItsSprite()
    {
        Play();
        GameManager.leben = 1;
        Put("Herz");
        // At x 14 the player is 2 from the heart, which is not under (1 + 1) / 2 = 1, so the pair
        // ends and the next Put is a fresh entry; lives still end at 2, so the heart gives its
        // life once.
        Put("Herz", -2);
        Put("Herz");
        Assert.Equal(2, GameManager.leben);
        Assert.False(Find<SpriteRenderer>("Herz").enabled);
    }

    [Fact]
    public void SpeedPowerUpLastsFiveSecondsThenResetsOnce()
    {
        Play();
        var walk = Player.GetComponent<WalkScript>();
        Put("Stern");
        Assert.Equal(8, walk.moveSpeed);
        // Back behind the start, where nothing else is met.
        Player.transform.position = new Vector2(-50, 0);
        // The pickup frame plus 240 frames is 4.82 s, still boosted; 15 more make 5.12 s, past
        // five seconds. At speed 8 for 5 s from x -50 the player ends near -10, short of the
        // Ground's edge at -0.5.
        Run(4.8f);
        Assert.Equal(8, walk.moveSpeed);
        Run(0.3f);
        Assert.Equal(6, walk.moveSpeed);
        // A second touch of the used star leaves the hand-set 7 alone for a whole second.
        walk.moveSpeed = 7;
        Put("Stern");
        Run(1);
        Assert.Equal(7, walk.moveSpeed);
    }

    [Fact]
    public void TrampolineLiftsThePlayer()
    {
        Play();
        Put("Trampolin");
        // 500 times 0.02 gives 10, the trampoline's power applied for one step.
        Assert.Equal(500 * Engine.step, Body.velocity.y, 3);
    }

    [Fact]
    public void SpeedStripHoldsTheVelocityEvenAgainstAJump()
    {
        Play();
        Put("SpeedyBoi");
        Engine.Press("Jump");
        Engine.Frame();
        Assert.Equal(10, Body.velocity.x);
        Assert.Equal(0, Body.velocity.y);
    }

    [Fact]
    public void EnemyPandaWalksWhenTriggeredAndDiesWhenStomped()
    {
        Play();
        Put("PandaTrigger");
        Run(1);
        Assert.Equal(-1, Find<Rigidbody2D>("PowerPanda").velocity.x);
        Assert.Equal(GameObject.Find("PowerPanda").transform.position, GameObject.Find("Killzone").transform.position);
        // Two units up, the player is inside the panda's 1000-tall box but not its 1-tall
        // killzone, since 2 is not under (1 + 1) / 2 = 1. 350 times 0.02 gives the 7 of the
        // bounce.
        Put("PowerPanda", dy: 2);
        Assert.Null(GameObject.Find("PowerPanda"));
        Assert.True(Find<EnemyPandaKillzone>("Killzone").enemyDead);
        Assert.Equal(350 * Engine.step, Body.velocity.y, 3);
    }

    [Fact]
    public void CatDiesWhenStompedAndDisarmsItsKillzone()
    {
        Play();
        Put("Katze", dy: 2);
        Assert.Null(GameObject.Find("Katze"));
        Assert.True(Find<CatKillzone>("KillzoneCat").enemyDead);
        Assert.False(Find<BoxCollider2D>("KillzoneCat").enabled);
        Assert.Equal(350 * Engine.step, Body.velocity.y, 3);
    }

    [Fact]
    public void CatShootsFiveBulletsTwoSecondsApart()
    {
        Play();
        // With no speed the player stays at the trigger, x 50, so every bullet meets it.
        Player.GetComponent<WalkScript>().moveSpeed = 0;
        // Without the GameManager's lower bound each bullet shows in the lives.
        Find<GameManager>("GameManager").enabled = false;
        Put("CatTrigger");
        Assert.Equal(-4, Find<Rigidbody2D>("Bullet(Clone)").velocity.x);
        // After 3 s one bullet has hit (3 to 2); after 13 s all five have, and 3 - 5 = -2.
        Run(3);
        Assert.Equal(2, GameManager.leben);
        Assert.Equal(Red, Player.GetComponent<SpriteRenderer>().color);
        Run(10);
        Assert.Equal(-2, GameManager.leben);
    }

    [Fact]
    public void PlayerIsSetUprightWhenTilted()
    {
        Play();
        Player.transform.rotation = Quaternion.Euler(20, 0, 0);
        Engine.Frame();
        Assert.Equal(0, Player.transform.rotation.eulerAngles.x);
    }

    [Fact]
    public void TutorialShowsForTheFirstThreeSeconds()
    {
        Play();
        var hint = Find<SpriteRenderer>("Tutorial");
        // Play's one level frame plus 145 is 2.92 s, still shown; 10 more make 3.12 s, hidden.
        Run(2.9f);
        Assert.True(hint.enabled);
        Run(0.2f);
        Assert.False(hint.enabled);
    }

    [Fact]
    public void EndScreenShowsTheBambooEatenAndTheMood()
    {
        Play();
        // 50 frames at speed 6 carry the player from x 0 past the bamboo at 3, 4 and 5, so three
        // are eaten.
        Run(1);
        Put("GameManager");
        // Put's frame loads EndscreenWin at its end; this frame runs the end screen's Start
        // methods, which fill in the score and the mood.
        Engine.Frame();
        Assert.Equal("3", Find<Text>("Score").text);
        Assert.Equal("sadPanda", Find<SpriteRenderer>("Panda").sprite.name);
    }

    [Fact]
    public void ClosingSceneLogsAndQuitsAfterThreeSeconds()
    {
        var console = Console.Out;
        var log = new StringWriter();
        // Output goes to a StringWriter so the log can be searched; it is restored before the
        // asserts, so a failure leaves the console as it was.
        Console.SetOut(log);
        Engine.Start(Program.scenes);
        Program.Click(4);
        // The first of these frames loads CloseGame, so 144 of its frames (2.88 s) have run; 10
        // more make 3.08 s.
        Run(2.9f);
        Assert.False(Engine.quit);
        Run(0.2f);
        Console.SetOut(console);
        Assert.True(Engine.quit);
        Assert.Contains("Quit Game", log.ToString());
    }
}
