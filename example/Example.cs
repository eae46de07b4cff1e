// The Unity player's part: the scene, its frames, and lines of input.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Example
{
    /// <summary>
    /// MonoBehaviours that have already had Awake and Start. HashSet.Add returns true only once per
    /// component, so Wake calls each of them only once.
    /// </summary>
    static HashSet<Component> started = new();

    /// <summary>
    /// Reads commands until input ends and prints the report after each one.
    /// </summary>
    static void Main()
    {
        Build();
        string line;
        while ((line = System.Console.ReadLine()) != null) System.Console.WriteLine(Run(line));
    }

    /// <summary>
    /// Clears the loading flag and the scene, creates the objects, and then wakes them. Frame also
    /// calls this after LoadLevel, so a level load rebuilds the whole scene.
    /// </summary>
    public static void Build()
    {
        Application.loading = false;
        GameObject.scene.Clear();
        Body("Player").AddComponent<Movement>().speed = 5;
        new GameObject("Trampoline");
        new GameObject("Kill");
        new GameObject("Goal").AddComponent<Collider2D>();
        var spawner = new GameObject().AddComponent<Spawner>();
        spawner.Spawn = new() { position = new(0, 8, 0) };
        spawner.Citizen = new[] { Prefab(2), Prefab(3) };
        var lives = new GameObject().AddComponent<Lives>();
        lives.angel1 = new GameObject(); lives.angel2 = new GameObject(); lives.angel3 = new GameObject(); lives.GameOver = new GameObject();
        var score = new GameObject(); score.AddComponent<Text>(); score.AddComponent<Score>();
        Wake();
    }

    static GameObject Body(string tag)
    {
        var body = new GameObject(tag);
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Animator>();
        return body;
    }

    /// <summary>
    /// The template is taken out of the scene, so it gets no Update and All does not list it. Only
    /// its Instantiate copies take part in the game.
    /// </summary>
    static GameObject Prefab(float speed)
    {
        var prefab = Body("Citizen");
        GameObject.scene.Remove(prefab);
        prefab.AddComponent<Collider2D>();
        prefab.AddComponent<Citizen>().speed = speed;
        return prefab;
    }

    /// <summary>
    /// "axis v" sets the horizontal input, which stays until it is changed, and runs one frame.
    /// "wait s" runs s×60 frames, rounded, so "wait 5.1" runs 306. "hit" or "enter" with two tags
    /// calls the handlers of the first objects carrying those tags and then runs one frame.
    /// Anything else, including a tag that no object has, runs no frame and returns "did nothing".
    /// </summary>
    public static string Run(string line)
    {
        var words = line.Split(' ');
        var frames = 1.0;
        if (words[0] == "axis") { Input.horizontal = float.Parse(words[1]); }
        else if (words[0] == "wait") { frames = System.Math.Round(float.Parse(words[1]) * 60); }
        else if (words[0] is "hit" or "enter" && words.Length == 3
            && GameObject.scene.Find(o => o.CompareTag(words[1])) is GameObject a && GameObject.scene.Find(o => o.CompareTag(words[2])) is GameObject b)
        {
            var hit = words[0] == "hit";
            // Each object receives the event with the other object as partner. A hit passes a
            // Collision2D naming the other object. An enter passes the other object's Collider2D,
            // which is null when it has none, as with Kill or Trampoline.
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                Call(self.components, hit ? "OnCollisionEnter2D" : "OnTriggerEnter2D", hit ? new Collision2D { gameObject = other } : other.GetComponent<Collider2D>());
        }
        else { return "did nothing: " + line; }
        for (; frames > 0; frames--) { Frame(); }
        var firemen = All<Movement>()[0];
        var citizen = All<Citizen>().FirstOrDefault();
        var lives = All<Lives>()[0];
        // One digit per icon, 1 when active, in the order angel1, angel2, angel3, GameOver, so
        // 1000 means only angel1 shows.
        var icons = new[] { lives.angel1, lives.angel2, lives.angel3, lives.GameOver }.Select(i => i.activeSelf ? 1 : 0);
        return $"t={Time.realtimeSinceStartup:0.00} vx={firemen.rb.velocity.x} facing={firemen.transform.localScale.x} "
            + string.Join(" ", firemen.anim.parameters)
            + (citizen == null ? "" : $" citizen={citizen.rb.velocity} dead={citizen.isDead}")
            + $" icons={string.Concat(icons)} {All<Text>()[0].text} timeScale={Time.timeScale}";
    }

    /// <summary>
    /// Goes through the scene objects in order, so [0] is the earliest created match.
    /// </summary>
    public static List<T> All<T>() => GameObject.scene.SelectMany(o => o.components.OfType<T>()).ToList();

    /// <summary>
    /// Finds the method by name, public or not. Components without it are skipped, and the
    /// arguments must match its parameters.
    /// </summary>
    static void Call(IEnumerable<Component> components, string name, params object[] args)
    {
        foreach (var c in components)
            c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }

    /// <summary>
    /// Awake runs on all new behaviours before any of them gets Start.
    /// </summary>
    static void Wake()
    {
        var fresh = All<MonoBehaviour>().Where(started.Add).ToList();
        Call(fresh, "Awake");
        Call(fresh, "Start");
    }

    static void Frame()
    {
        // With timeScale 0 deltaTime becomes 0, but the clock in the report still moves 1/60 s.
        Time.deltaTime = Time.timeScale / 60;
        Time.realtimeSinceStartup += 1f / 60;
        Call(All<MonoBehaviour>(), "Update");
        // Destroyed objects are removed only after every Update of the frame has run. Objects
        // instantiated during the frame are woken next, at the end of Frame.
        GameObject.scene.RemoveAll(Component.destroyed.Contains);
        Component.destroyed.Clear();
        if (Application.loading) Build();
        else Wake();
    }
}
