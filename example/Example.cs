// The start: plays the Unity player's part, building each scene in code and running a frame a typed line.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
    /// <summary>
    /// These hold the objects of the most recently built scene so that Main and the tests can reach
    /// them. Load overwrites them but never clears them, so after the menu loads, the game fields
    /// still point at objects that are no longer in the scene.
    /// </summary>
    public static GameObject menu, bird, spawner, horor;
    public static SkorKontrol skor;

    public static void Load(string name)
    {
        // Emptying the shared list drops every object of the previous scene from Frame. Clearing
        // the request keeps Main from loading the same scene again on the next line.
        GameObject.scene.Clear();
        SceneManager.requested = null;
        // Any name other than "menu" builds the game scene.
        if (name == "menu")
        {
            menu = new GameObject("menu");
            menu.AddComponent<playbuton>();
            menu.AddComponent<OyunKapat>();
            return;
        }
        bird = new GameObject("bird");
        bird.transform.position = new Vector3(0f, 5f, 0f);
        bird.AddComponent<Rigidbody>();
        bird.AddComponent<Animator>();
        var controller = bird.AddComponent<BirdController>();
        controller.infoText = new GameObject("info").AddComponent<TextMeshProUGUI>();
        // One "spawner" object is both the controller's objectToDisable and the host of
        // ObstacleSpawner, so disabling it keeps Frame from running the obstacle behaviour.
        controller.objectToDisable = spawner = new GameObject("spawner");
        bird.AddComponent<FlyAnimationController>();
        bird.AddComponent<SesEfekti>().sesKaynagi = bird.AddComponent<AudioSource>();
        bird.AddComponent<SceneSwitcher>();
        // This template keeps the tag "engel", while every other object built here is "Untagged".
        // The stub's Instantiate copies the tag to each clone.
        var engel = new GameObject("engel", "engel");
        spawner.AddComponent<ObstacleSpawner>().obstaclePrefabs = new[] { engel };
        var floor = new GameObject("floor").AddComponent<FloorSpawner>();
        floor.floorPrefab = new GameObject("zemin");
        floor.character = bird.transform;
        var aktivasyon = new GameObject("aktivasyon").AddComponent<AktivasyonKontrol>();
        aktivasyon.karakter = bird.transform;
        aktivasyon.hedefObjem = horor = new GameObject("horor");
        skor = new GameObject("skor").AddComponent<SkorKontrol>();
        skor.karakter = bird.transform;
        skor.skorText = new GameObject("skorText").AddComponent<TextMeshProUGUI>();
        // The templates and horor are switched off last, so Frame skips them. Clones made from the
        // templates start active.
        engel.SetActive(false);
        floor.floorPrefab.SetActive(false);
        horor.SetActive(false);
    }

    static void Main()
    {
        Load("menu");
        // The loop ends at the end of input or once Application.Quit has set quitted.
        for (string line; !Application.quitted && (line = Console.ReadLine()) != null;)
        {
            // On the menu only "play" and "quit" act. In the game, "save" stores the score and
            // "hit <prefix>" sends OnCollisionEnter with the newest object whose name starts with
            // the prefix. For example, "hit engel" picks the latest "engel(Clone)" over the
            // template because clones are appended later; with no match, nothing is sent.
            if (GameObject.scene.Contains(menu))
            {
                if (line == "play") menu.GetComponent<playbuton>().sahneyiAc("game");
                if (line == "quit") menu.GetComponent<OyunKapat>().OyunuKapat();
            }
            else if (line == "save") skor.SkoruSakla();
            else if (line.StartsWith("hit ") && GameObject.scene.LastOrDefault(g => g.name.StartsWith(line[4..])) is GameObject target)
                bird.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
            // Each input line is one frame. "space" and "esc" press their key for that frame, and
            // any other text presses none.
            GameObject.Frame(line == "space" ? KeyCode.Space : line == "esc" ? KeyCode.Escape : KeyCode.None);
            // A scene change asked for during the frame is built here, before printing, so the
            // status line already shows the new scene.
            if (SceneManager.requested != null) Load(SceneManager.requested);
            Console.WriteLine(GameObject.scene.Contains(menu) ? "menu" : $"x={bird.transform.position.x:0.0} vy={bird.GetComponent<Rigidbody>().velocity.y} " +
                $"skor={skor.skorText.text} info={bird.GetComponent<BirdController>().infoText.text} fly={bird.GetComponent<Animator>().triggers.Count} " +
                $"ses={bird.GetComponent<AudioSource>().plays} engel={Count("engel")} zemin={Count("zemin")} horor={horor.activeSelf}");
        }
    }

    /// <summary>
    /// Counts only clones, since the stub's Instantiate names them after the template plus
    /// "(Clone)". For example, two spawned obstacles give engel=2, while the template itself is not
    /// counted.
    /// </summary>
    static int Count(string name) => GameObject.scene.Count(g => g.name == name + "(Clone)");
}
