// The start: plays the Unity player's part. It builds the scenes in code, wires each script's
// fields as a scene's inspector would, and turns each line of input into clicks, keys and frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// One frame's length in seconds; Engine.Frame scales it by Time.timeScale, so at a timeScale
    /// of 0 frames still run but game time stands still.
    /// </summary>
    const float frame = 1f / 60;
    /// <summary>
    /// Scripts that both levels share; each level puts its own game script in front of them.
    /// </summary>
    static readonly Type[] levelScripts = { typeof(Pause), typeof(resume), typeof(Uwin), typeof(ulose), typeof(NextLevel), typeof(nextLevelScrpt), typeof(restartlevel), typeof(backtomain), typeof(BackScrpt), typeof(Scoremanager) };
    // Panels that wait for a button start hidden.
    static readonly HashSet<string> hidden = new HashSet<string> { "ExitPanel", "ExitMenu", "rateuspanel", "settingpanle", "HEyzappanel", "pausemenu", "exitGUI", "YouWin", "LossWndow", "Msg", "playfalse", "scene2" };

    public static void Main()
    {
        Launch();
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            Act(line);
        }
    }

    public static void Launch()
    {
        Engine.Scenes["Main Menu"] = () => Build(null, typeof(MainMenu), typeof(MainMenuManager), typeof(MainMenuPlay), typeof(Settings));
        Engine.Scenes["level_selection"] = () => Build(null, typeof(level_selection), typeof(BackScrpt));
        // The first argument is the scene that NextLevel loads, so level1 leads to level16 and
        // level16 back to level1.
        Engine.Scenes["level1"] = () => Build("level16", levelScripts.Prepend(typeof(playgame)).ToArray());
        Engine.Scenes["level16"] = () => Build("level1", levelScripts.Prepend(typeof(playgame16)).ToArray());
        // LoadScene only marks the scene as pending, so this frame builds Main Menu at its end,
        // and the scripts' Start runs in the next frame.
        SceneManager.LoadScene("Main Menu");
        Engine.Frame(frame);
    }

    // click <Component> <method> [argument], key <KeyCode> or wait <seconds>.
    public static void Act(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length >= 3 && words[0] == "click")
        {
            // A click runs inside one frame, after that frame's Start calls and before its Update
            // calls.
            Engine.Frame(frame, () => Click(words));
        }
        else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
        {
            // Engine clears Keys at the end of the frame, so a key counts as pressed for this one
            // frame only.
            Engine.Keys.Add(key);
            Engine.Frame(frame);
        }
        else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // Runs seconds * 60 frames but always at least one, so wait 0 or a negative wait still
            // advances a frame; wait 0.1 runs 6. It stops early once a frame quits.
            for (int i = 0; i == 0 || i < seconds * 60 && !Engine.Quit; i++)
            {
                Engine.Frame(frame);
            }
        }
        else
        {
            Console.WriteLine("Unknown command: " + line);
            Engine.Frame(frame);
        }
    }

    static void Click(string[] words)
    {
        // Build names each script's object after the script, so the first word names both;
        // GameObject.Find sees only active objects, so a script on a hidden object can't be
        // clicked.
        Component target = GameObject.Find(words[1])?.GetComponent(words[1]);
        MethodInfo method = target?.GetType().GetMethod(words[2]);
        ParameterInfo[] parameters = method?.GetParameters();
        // The argument count must match, and each parameter is converted from the fourth word,
        // e.g. scoreadd 3 gets the int 3.
        if (method == null || parameters.Length != words.Length - 3)
        {
            Console.WriteLine("Unknown component or method: " + string.Join(" ", words.Skip(1)));
            return;
        }
        try
        {
            method.Invoke(target, parameters.Select(p => Convert.ChangeType(words[3], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }
        catch (FormatException)
        {
            // Only FormatException is caught; other failures, such as one thrown inside the
            // invoked method, propagate.
            Console.WriteLine("Not a " + parameters[0].ParameterType.Name + ": " + words[3]);
        }
    }

    // Each script gets an object of its own; the objects its fields name are shared in the scene.
    static void Build(string nextLevel, params Type[] scripts)
    {
        // One dictionary per build, so fields with the same name on different scripts get the same
        // object.
        var named = new Dictionary<string, GameObject>();
        foreach (Type script in scripts)
        {
            Component component = new GameObject(script.Name).AddComponent(script);
            // Only public fields of type GameObject or Text are wired; a Text field gets a new
            // Text component on the named object.
            foreach (FieldInfo field in script.GetFields().Where(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(Text)))
            {
                // Uwin.YouWin and nextLevelScrpt.uwinoff are the one win panel.
                GameObject gameObject = Find(named, field.Name == "uwinoff" ? "YouWin" : field.Name);
                field.SetValue(component, field.FieldType == typeof(Text) ? gameObject.AddComponent<Text>() : gameObject);
            }
            if (component is NextLevel next)
            {
                next.levelname = nextLevel;
            }
        }
    }

    static GameObject Find(Dictionary<string, GameObject> named, string name)
    {
        if (!named.TryGetValue(name, out GameObject gameObject))
        {
            gameObject = named[name] = new GameObject(name);
            // Cups get a splineMove that starts disabled, and objects whose names start with anim
            // get an Animator, for the scripts to switch on and off.
            if (name.StartsWith("cup"))
            {
                gameObject.AddComponent<SWS.splineMove>().enabled = false;
            }
            else if (name.StartsWith("anim"))
            {
                gameObject.AddComponent<Animator>();
            }
            // The hidden log is not printed, because Engine suppresses logging while a scene is
            // built.
            gameObject.SetActive(!hidden.Contains(name));
        }
        return gameObject;
    }
}
