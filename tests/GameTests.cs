/*
 * Runs the game and menu scenes through the stub's frame loop and checks movement, jumping, game
 * over, spawning, score, sound and the menu buttons against exact frame counts. Each test starts
 * with Load, which empties the shared scene list and clears SceneManager.requested. Static state
 * such as Time.frame, Application.quitted and the saved PlayerPrefs values carries over from one
 * test to the next.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class GameTests
{
    /// <summary>
    /// Holds the same key for every frame, so GetKeyDown reports it on each of those frames.
    /// </summary>
    static void Run(int frames, KeyCode key = KeyCode.None)
    {
        for (var i = 0; i < frames; i++) GameObject.Frame(key);
    }

    /// <summary>
    /// Gives the x positions of the clones in the order they were created.
    /// </summary>
    static float[] Spawned(string name) => GameObject.scene.Where(g => g.name == name + "(Clone)").Select(g => g.transform.position.x).ToArray();

    /// <summary>
    /// Last throws when no object's name starts with the prefix. Once a clone has spawned, the
    /// newest match is that clone and not the template.
    /// </summary>
    static void Hit(string name) => bird.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.scene.Last(g => g.name.StartsWith(name)) });

    [Fact]
    public void BirdFliesRightAndJumpsOnSpace()
    {
        Load("game");
        Run(1);
        // One frame of 0.1 s moves the bird 0.4 to the right.
        Assert.Equal(0.4f, bird.transform.position.x, 3);
        Run(1, KeyCode.Space);
        Assert.Equal(6f, bird.GetComponent<Rigidbody>().velocity.y);
        Assert.Equal(new[] { "fly" }, bird.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void ObstacleEndsTheGameButFloorDoesNot()
    {
        Load("game");
        Run(5);
        Hit("zemin");
        Run(1);
        // Six frames give 6 × 0.4 = 2.4, so the floor hit did not stop the bird. After the
        // obstacle hit, x stays at 2.4.
        Assert.Equal(2.4f, bird.transform.position.x, 3);
        Hit("engel");
        Run(20);
        Assert.Equal(2.4f, bird.transform.position.x, 3);
        Assert.Equal("GAME OVER", bird.GetComponent<BirdController>().infoText.text);
        Assert.False(spawner.activeSelf);
        Assert.Single(Spawned("engel"));
        Run(1, KeyCode.Space);
        Assert.Equal("game", SceneManager.requested);
    }

    [Fact]
    public void EscapeRequestsMenu()
    {
        Load("game");
        Run(1, KeyCode.Escape);
        Assert.Equal("menu", SceneManager.requested);
    }

    [Fact]
    public void ObstaclesEachSecondAndFloorTilesEachHundred()
    {
        Load("game");
        Run(21);
        Assert.Equal(new[] { 10f, 20f, 30f }, Spawned("engel"));
        Run(228);
        Assert.Empty(Spawned("zemin"));
        Run(255);
        Assert.Equal(new[] { 200f, 300f }, Spawned("zemin"));
    }

    [Fact]
    public void ScoreAndSoundEachTenUnitsAndScoreIsSaved()
    {
        Load("game");
        Run(60);
        Assert.Equal("2", skor.skorText.text);
        Assert.Equal(2, bird.GetComponent<AudioSource>().plays);
        skor.SkoruSakla();
        Assert.Equal(new[] { "Skor=2" }, File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void HorrorFlashesForTwoFramesOnceTheBirdPassesFifty()
    {
        Load("game");
        Run(124);
        Assert.False(horor.activeSelf);
        // Counts how many of the next 50 frames leave horor active.
        Assert.Equal(2, Enumerable.Range(0, 50).Count(_ => { Run(1); return horor.activeSelf; }));
    }

    [Fact]
    public void MenuButtonsPlayAndQuit()
    {
        Load("menu");
        menu.GetComponent<playbuton>().sahneyiAc("game");
        Assert.Equal("game", SceneManager.requested);
        menu.GetComponent<OyunKapat>().OyunuKapat();
        Assert.True(Application.quitted);
    }
}
