// Plays Unity's part for the game's scripts: the build's scene list, loaded by putting the scripts
// on GameObjects as a scene would; OnGUI passes, trigger and mouse-down messages sent by name; the
// clock. Commands on standard input stand in for the person playing.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Player
{
    // The build's scene list; "Menu" is the first scene.
    public static readonly Dictionary<string, Action<Player>> scenes = new Dictionary<string, Action<Player>>
    {
        ["Menu"] = p => p.Add<menu>(new GameObject()),
        ["Instructions"] = p => p.Add<Instructions>(new GameObject()),
        ["LevelSelect"] = p =>
        {
            var camera = new GameObject();
            p.Add<LevelSelect>(camera);
            p.Add<LevelSelect2>(camera);
            p.Add<LevelSelect3>(camera);
        },
        ["Level1"] = p => p.Level<menuLevel1, Restart1>(),
        ["Level2"] = p => p.Level<menuLevel2, Restart2>(),
        ["Level3"] = p => p.Level<menuLevel3, Restart3>(),
        ["Level4"] = p => p.Level<menuLevel4, Restart4>(),
        ["Level5"] = p => p.Level<menuLevel5, Restart5>(),
        ["Level6"] = p => p.Level<menuLevel6, Restart6>(),
        ["Level7"] = p => p.Level<menuLevel7, Restart7>(),
        ["Level8"] = p => p.Level<menuLevel8, Restart8>(),
        ["Level9"] = p => p.Level<menuLevel9, Restart9>(),
        ["Level10"] = p => p.Level<menuLevel10, Restart10>(),
        ["Level11"] = p => p.Level<menuLevel11, Restart11>(),
        ["Level12"] = p => p.Level<menuLevel12, Restart12>(),
        ["Level13"] = p => p.Level<menuLevel13, Restart13>(),
        ["Level14"] = p => p.Level<menuLevel14, Restart14>(),
        ["Level15"] = p => p.Level<menuLevel15, Restart15>(),
        ["Level16"] = p => p.Level<menuLevel16, Restart16>(),
    };

    public string scene;
    public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    public readonly List<delete> blocks = new List<delete>();
    private MonoBehaviour trigger;
    private readonly GUISkin skin = new GUISkin { customStyles = new[] { new GUIStyle { name = "mainMenuTitle" } } };
    private readonly Texture2D backdrop = new Texture2D();

    public Player(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        Load("Menu");
    }

    public static void Main(string[] args)
    {
        var player = args.Length == 2 ? new Player(int.Parse(args[0]), int.Parse(args[1])) : new Player(1024, 768);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            player.Run(line);
        }
    }

    public void Load(string name)
    {
        Application.levelToLoad = null;
        scripts.Clear();
        blocks.Clear();
        trigger = null;
        scene = name;
        Console.WriteLine(name);
        scenes[name](this);
        Frame();
    }

    // One command: its event, one OnGUI pass, then the scene that a script asked for, if any.
    public void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? "" : words[0])
        {
            case "":
                return;
            case "click" when words.Length == 3 && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y):
                GUI.click = (x, y);
                break;
            case "enter" when words.Length == 1 && trigger != null:
                Send(trigger, "OnTriggerEnter", new GameObject().AddComponent<Collider>());
                break;
            case "tap" when words.Length == 2 && int.TryParse(words[1], out var n) && n >= 1 && n <= blocks.Count && blocks[n - 1].gameObject:
                Send(blocks[n - 1], "OnMouseDown");
                break;
            case "wait" when words.Length == 2 && float.TryParse(words[1], out var seconds):
                Time.time += seconds;
                break;
            default:
                Console.WriteLine($"{scene} can't take \"{line.Trim()}\"");
                return;
        }
        Frame();
        if (Application.levelToLoad != null)
        {
            Load(Application.levelToLoad);
        }
    }

    // One OnGUI pass over the scene's scripts, then the blocks with their colours.
    private void Frame()
    {
        foreach (var script in scripts)
        {
            // Each OnGUI call starts on the plain skin.
            GUI.skin = new GUISkin();
            Send(script, "OnGUI");
        }
        GUI.click = null;
        for (var i = 0; i < blocks.Count; i++)
        {
            var block = blocks[i].gameObject;
            Console.WriteLine($"block {i + 1}: " + (block ? block.renderer.material.color.ToString() : "gone"));
        }
    }

    private void Level<TMenu, TRestart>() where TMenu : MonoBehaviour, new() where TRestart : MonoBehaviour, new()
    {
        Add<TMenu>(new GameObject());
        trigger = Add<TRestart>(new GameObject());
        for (var i = 0; i < 3; i++)
        {
            blocks.Add(Add<delete>(new GameObject()));
        }
    }

    // Puts a script on an object with the fields that the scene sets.
    private T Add<T>(GameObject obj) where T : MonoBehaviour, new()
    {
        var script = obj.AddComponent<T>();
        typeof(T).GetField("gSkin")?.SetValue(script, skin);
        typeof(T).GetField("backdrop")?.SetValue(script, backdrop);
        scripts.Add(script);
        return script;
    }

    // Unity calls its messages by name.
    private static void Send(MonoBehaviour script, string message, params object[] args)
    {
        script.GetType().GetMethod(message)?.Invoke(script, args);
    }
}
