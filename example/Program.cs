// The engine's part: builds scene 0, runs frames, reads the player's commands.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Program's static constructor runs before Main or the first Run call, so tests that call Run
/// directly still start with a built scene.
/// </summary>
public static class Program
{
    static GameObject player, model;

    static Program() => BuildScene();

    public static void Main()
    {
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Run(line));
    }

    static void BuildScene()
    {
        // The scene list is static, so it is emptied first; otherwise a rebuild would leave the
        // previous game's objects findable.
        GameObject.scene.Clear();
        for (int i = 1; i <= 5; i++) new GameObject("Station" + i).transform.position = new Vector3(0, 0, 10 * i);
        new GameObject("Canal", "canal");
        new GameObject("Goal", "goal");
        new GameObject("Canvas");
        var beer = new GameObject("Beer", "Finish") { transform = { position = new Vector3(0, 1, 0) } };
        // Removing the template at once keeps it out of Find; only its clones, named
        // "Beer(Clone)", appear in the status line.
        GameObject.scene.Remove(beer);
        player = new GameObject("Player");
        model = new GameObject("Model");
        var drunk = player.AddComponent<DrunkController>();
        Set(drunk, "beerPrefab", beer);
        Set(drunk, "drunkLevelSpeed", new float[] { 10, 20, 40, 80, 160 });
        player.AddComponent<Stations>();
        Set(player.AddComponent<Movement>(), "anim", model.AddComponent<Animator>());
        Set(model.AddComponent<RanI>(), "Player", player);
        // Awake goes out only after every private field is set, and only to the player's
        // components, not the model's.
        player.SendMessage("Awake");
    }

    /// <summary>
    /// Writes a non-public instance field by name; a misspelt name makes GetField return null and
    /// SetValue throw NullReferenceException.
    /// </summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    static void Frame(bool held)
    {
        (Input.mouseHeld, Input.mouseUp) = (held, !held);
        Time.time += Time.deltaTime = 0.1f;
        player.SendMessage("Update");
    }

    public static string Run(string line)
    {
        // The trailing space keeps words[1] present for one-word commands: "start" splits into
        // "start" and an empty string.
        var words = (line + " ").Split(' ');
        var target = GameObject.Find(words[1]);
        // Hold runs seconds times ten frames, rounded: "hold 1" gives ten held frames, "hold 0.04"
        // none; hit needs an active object of that name, and any unmatched or unparsable command
        // falls to "unknown command".
        if (words[0] == "start") player.SendMessage("Started");
        else if (words[0] == "hold" && float.TryParse(words[1], out float seconds))
            for (int i = 0; i < Math.Round(seconds * 10); i++) Frame(true);
        else if (words[0] == "release") Frame(false);
        else if (words[0] == "hit" && target != null) player.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
        else if (words[0] == "event") model.SendMessage(words[1]);
        else return "unknown command";
        // A LoadScene call during the command only sets the flag; the rebuild happens here, after
        // the scripts have returned.
        if (SceneManager.reloading) BuildScene();
        SceneManager.reloading = false;
        return $"player {player.transform.position} yaw {player.transform.localEulerAngles.y:0.0}" +
            $" level {PlayerPrefs.GetInt("DL", 0)} beer {GameObject.Find("Beer(Clone)")?.transform.position.ToString() ?? "none"}" +
            $" anim {string.Join(" ", model.GetComponent<Animator>().values)}";
    }
}
