// The start: a stand-in for the Unity player. It builds each scene's objects in code (blank placeholder
// art named after its field), runs frames of 1/30 s and feeds them the commands typed on standard input:
// `tap X Y`, `key Escape`, `wait SECONDS`. After each command it prints what the last frame drew.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Player
{
    public static void Main ()
    {
        Load(0);
        string command;
        while (!Application.quit && (command = Console.ReadLine()) != null)
            Run(command);
    }

    public static void Run (string command)
    {
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        if (words[0] == "tap")
            Input.tap = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
        if (words[0] == "key")
            Input.key = Enum.Parse<KeyCode>(words[1]);
        int frames = words[0] == "wait" ? (int)Math.Ceiling(float.Parse(words[1]) * 30 - 0.001) : 1;
        for (int i = 0; i < Math.Max(1, frames) && !Application.quit; i++)
            Frame();
        foreach (var line in GUI.drawn)
            Console.WriteLine("  " + line);
    }

    static void Frame ()
    {
        Time.frameCount++;
        foreach (var script in Scripts().Where(s => !s.started))
        {
            script.started = true;
            script.Call("Start");
        }
        foreach (var script in Scripts())
            script.Call("Update");
        foreach (var script in Scripts())
            script.RunCoroutines();
        LeanTween.update();
        GUI.drawn.Clear();
        foreach (var script in Scripts())
            script.Call("OnGUI");
        Input.tap = null;
        Input.key = KeyCode.None;
        if (Application.levelToLoad is int level)
            Load(level);
    }

    static List<MonoBehaviour> Scripts () => GameObject.Active<MonoBehaviour>();

    // Scene 0 is the menu, 1 the level select, and 2 to 6 one stand-in level: a ray from eventPoint
    // through three dollars at different distances and then a wall.
    public static void Load (int level)
    {
        Application.levelToLoad = null;
        GameObject.all.Clear();
        Console.WriteLine("[scene] " + level);
        if (level == 0)
        {
            Add<Menu>("Menu");
            Add<Share>("shares");
        }
        else if (level == 1)
        {
            Add<Button>("Button").gameObject.AddComponent<AudioSource>();
            Add<Spinner>("Spinner");
        }
        else
        {
            Add<DollarCollection>("Level").eventPoint = new GameObject("eventPoint").transform;
            foreach (var (name, distance) in new[] { ("Dollar model", 2), ("Dollar model", 4), ("Dollar model", 6), ("Wall", 8) })
                new GameObject(name).AddComponent<BoxCollider>().transform.position = new Vector3(0, distance / 2f, distance);
        }
        foreach (var script in Scripts())
            script.Call("Main");
    }

    static T Add<T> (string name) where T : MonoBehaviour, new()
    {
        var script = new GameObject(name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(GUISkin))
                field.SetValue(script, new GUISkin { customStyles = Enumerable.Range(0, 20).Select(i => new GUIStyle { name = "style" + i }).ToArray() });
            else if (field.FieldType.IsSubclassOf(typeof(UnityEngine.Object)))
            {
                var art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                art.name = field.Name;
                field.SetValue(script, art);
            }
        return script;
    }
}
