/*
 * Each test pins a boundary or branch that the jobs rely on: the 0 to 3 range of lives and its
 * hearts, the bamboo thresholds of the panda's mood, the default for an unsaved count, when
 * killzones hurt, grounding, and which objects the triggers answer. Most of them set state
 * directly, through statics, PlayerPrefs or by moving the player or bullet, then run one or two
 * frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// The rules and branches the jobs rest on.
/// </summary>
public class RuleTests
{
    [Theory]
    [InlineData(4, 3, "dreiHerz", "Level")]
    [InlineData(2, 2, "zweiHerz", "Level")]
    [InlineData(1, 1, "einHerz", "Level")]
    [InlineData(-1, 0, "keinHerz", "EndscreenLose")]
    public void LivesStayWithinZeroToThreeWithTheirHeart(int set, int kept, string heart, string scene)
    {
        Play();
        var hearts = Find<SpriteRenderer>("GameManager");
        // One frame both bounds the count and shows its heart: 4 falls to 3, and -1 rises to 0,
        // which also loads the lose screen.
        GameManager.leben = set;
        Engine.Frame();
        Assert.Equal(kept, GameManager.leben);
        Assert.Equal(heart, hearts.sprite.name);
        Assert.Equal(scene, Engine.scene);
    }

    [Theory]
    [InlineData(5, "sadPanda")]
    [InlineData(6, "normalPanda")]
    [InlineData(10, "normalPanda")]
    [InlineData(14, null)]
    [InlineData(15, "happyPanda")]
    public void PandaMoodFollowsTheSavedBamboo(int bambus, string mood)
    {
        Engine.Start(Program.scenes);
        // Engine.Start clears PlayerPrefs, so the count must be saved after it.
        PlayerPrefs.SetInt("Bambus", bambus);
        Load("EndscreenWin");
        // The row for 14 expects no sprite at all, hence the null-conditional name.
        Assert.Equal(mood, Find<SpriteRenderer>("Panda").sprite?.name);
    }

    [Fact]
    public void ScoreShowsZeroForAKeyNeverSaved()
    {
        Engine.Start(Program.scenes);
        Load("EndscreenLose");
        Assert.Equal("0", Find<Text>("Score").text);
    }

    [Theory]
    [InlineData("Killzone", "PowerPanda")]
    [InlineData("KillzoneCat", "Katze")]
    public void KillzoneHurtsOnlyWhileItsEnemyLives(string killzone, string enemy)
    {
        Play();
        // Beside the enemy's box, inside its wider killzone.
        Put(killzone, -1.4f);
        // At dx -1.4 the player overlaps the 2-wide killzone (1.4 < 1.5) but not the 1-wide enemy
        // (1.4 is not under 1); that one touch takes lives from 3 to 1.
        Assert.Equal(1, GameManager.leben);
        Assert.Equal(Red, Player.GetComponent<SpriteRenderer>().color);
        // The enemy goes away between 1.9 and 2.1 s after the touch.
        Run(1.9f);
        Assert.NotNull(GameObject.Find(enemy));
        Run(0.2f);
        Assert.Null(GameObject.Find(enemy));
        Play();
        Put(enemy, dy: 2);
        Put(killzone, -1.4f);
        Assert.Equal(3, GameManager.leben);
    }

    [Theory]
    [InlineData("Killzone")]
    [InlineData("KillzoneCat")]
    public void KillzoneHurtsOnlyOnce(string killzone)
    {
        Play();
        Put(killzone, -1.4f);
        // Moving to the heart ends the killzone pair and adds a life (1 to 2), so the next Put is
        // a fresh entry, and it must cost nothing.
        Put("Herz");
        Put(killzone, -1.4f);
        Assert.Equal(2, GameManager.leben);
    }

    [Fact]
    public void JumpDoesNothingWhileNotGrounded()
    {
        Play();
        // At y 3 the player is clear of the Ground, since |3 - (-1)| = 4 is not under (1 + 2) / 2
        // = 1.5; the frame lets that register before Jump.
        Player.transform.position = new Vector2(0, 3);
        Engine.Frame();
        Engine.Press("Jump");
        Engine.Frame();
        Assert.False(Player.GetComponent<WalkScript>().grounded);
        Assert.Equal(0, Body.velocity.y);
    }

    [Fact]
    public void LevelTriggersIgnoreWhatIsNotThePlayer()
    {
        Play();
        // The Bullet carries a Rigidbody2D, so Physics checks its pairs with the static boxes, and
        // each placement really enters their triggers.
        var bullet = GameObject.Find("Bullet");
        foreach (var name in new[] { "Bambus", "Stacheln", "Herz", "Kiste", "Killzone", "PowerPanda", "KillzoneCat", "Katze", "GameManager" })
        {
            bullet.transform.position = GameObject.Find(name).transform.position;
            Engine.Frame();
        }
        Assert.Equal(3, GameManager.leben);
        Assert.Equal(0, GameManager.bambus);
        Assert.NotNull(GameObject.Find("PowerPanda"));
        Assert.NotNull(GameObject.Find("Katze"));
        Assert.Equal("Level", Engine.scene);
    }
}
