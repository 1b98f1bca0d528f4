// The player: does Unity's part for the scripts in src/. It loads the main scene (or the
// Benchmark03 scene), plays the intro, then runs one typed command a line, with frames after each
// until the scene is idle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Firebase.Messaging;
using TMPro;
using TMPro.Examples;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    public static void Main(string[] args)
    {
        if (args.Length == 3 && args[0] == "benchmark03")
        {
            LoadBenchmark03(int.Parse(args[1]), int.Parse(args[2]));
        }
        else
        {
            LoadMain();
        }
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && Run(line)) { }
    }

    /// <summary>The main scene, with the script execution order of the project's settings, and the intro played.</summary>
    public static void LoadMain()
    {
        Engine.ExecutionOrder = new List<Type> {
            typeof(UnityAdsManager), typeof(CardManager), typeof(LanguageManager), typeof(PersistentManager), typeof(SOOMLAManager),
            typeof(CardSlotStore), typeof(ComboSlotStore), typeof(Combo) };
        Engine.LoadScene(Scene.Build);
        Engine.RunUntilIdle();
        // The intro's Animator calls these two at the end of its clips.
        PanelIntro intro = Engine.LiveObjects().Select(o => o.GetComponent<PanelIntro>()).First(p => p != null);
        intro.OnGameloopIntroCompleted();
        intro.OnSuecaIntroCompleted();
        Engine.RunUntilIdle();
    }

    public static void LoadBenchmark03(int spawnType, int count)
    {
        Engine.ExecutionOrder = new List<Type>();
        Engine.LoadScene(() =>
        {
            Benchmark03 benchmark = new GameObject("Benchmark03").AddComponent<Benchmark03>();
            benchmark.SpawnType = spawnType;
            benchmark.NumberOfNPC = count;
            benchmark.TheFont = Resources.Load<Font>("Fonts/LiberationSans");
            return benchmark.gameObject;
        });
        Engine.RunUntilIdle();
    }

    /// <summary>Runs one typed command; false when the player should end.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "show":
                Console.Write(Show());
                break;
            case "click":
                Click(rest);
                break;
            case "type":
                string[] field = rest.Split(' ', 2);
                Find(field[0])?.GetComponent<InputField>().text = field.Length > 1 ? field[1] : "";
                break;
            case "key":
                if (rest == "escape") Engine.KeyDown(KeyCode.Escape);
                break;
            case "push":
                string[] message = rest.Split(' ', 2);
                string[] parts = (message.Length > 1 ? message[1] : "").Split('|', 2);
                FirebaseMessaging.Send(message[0], parts[0], parts.Length > 1 ? parts[1] : "");
                break;
            case "quit":
                return false;
            case "":
                break;
            default:
                Console.WriteLine("Commands: show, click NAME, type NAME TEXT, key escape, push TOPIC TITLE|BODY, quit");
                break;
        }
        Engine.RunUntilIdle();
        return !Engine.QuitRequested;
    }

    /// <summary>The active object with that name, or with that path of names joined by "/"; the front-most where several match.</summary>
    static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        GameObject found = Engine.LiveObjects().LastOrDefault(o => o.name == path)
            ?? Engine.LiveObjects().LastOrDefault(o =>
            {
                Transform t = o.transform;
                for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
                {
                    if (t == null || t.gameObject.name != names[i]) return false;
                }
                return true;
            });
        if (found == null) Console.WriteLine("No active object " + path);
        return found;
    }

    /// <summary>A tap: a button's listeners run; a toggle flips, save one that its group keeps on.</summary>
    static void Click(string path)
    {
        GameObject target = Find(path);
        try
        {
            if (target?.GetComponent<Button>() is Button button) button.onClick.Invoke();
            else if (target?.GetComponent<Toggle>() is Toggle toggle && !(toggle.isOn && toggle.GetComponent<Scene.GroupKeepsOn>() != null)) toggle.isOn = !toggle.isOn;
        }
        catch (Exception e)
        {
            // As in Unity's event system, an exception in a listener is logged and the game goes on.
            Console.WriteLine(e);
        }
    }

    /// <summary>The screen: every live active object as an indented tree, with what it shows.</summary>
    public static string Show()
    {
        StringBuilder screen = new StringBuilder();
        void Print(GameObject o, int depth)
        {
            if (!o.activeSelf) return;
            screen.Append(new string(' ', depth * 2)).Append(o.name);
            foreach (Component c in o.GetComponents<Component>())
            {
                switch (c)
                {
                    case TMP_Text t: screen.Append(Quote(t.text)).Append(Colour(t.color)); break;
                    case Text t: screen.Append(Quote(t.text)).Append(Colour(t.color)); break;
                    case TextMesh t: screen.Append(Quote(t.text)).Append(Colour(t.color)); break;
                    case Image i:
                        screen.Append(i.sprite != null ? " sprite=" + i.sprite.name : "").Append(i.color.a != 1 ? " alpha=" + i.color.a : "");
                        screen.Append(i.color.r != 1 || i.color.g != 1 || i.color.b != 1 ? Colour(i.color) : "");
                        break;
                    case CanvasGroup g when g.alpha != 1: screen.Append(" alpha=" + g.alpha); break;
                    case Toggle t: screen.Append(t.isOn ? " [on]" : " [off]"); break;
                    case InputField f: screen.Append(" input=").Append(Quote(f.text).TrimStart()); break;
                    case Animator a when a.lastTrigger != null: screen.Append(" trigger=" + a.lastTrigger); break;
                }
            }
            screen.AppendLine();
            for (int i = 0; i < o.transform.childCount; i++) Print(o.transform.GetChild(i).gameObject, depth + 1);
        }
        foreach (GameObject root in Engine.Roots.ToList()) Print(root, 0);
        return screen.ToString();
    }

    static string Quote(string text) => " \"" + text?.Replace("\n", "\\n") + "\"";

    static string Colour(Color c) =>
        (c.r, c.g, c.b, c.a) switch
        {
            (1, 1, 1, 1) => "",
            (0, 1, 0, 1) => " color=green",
            (1, 0, 0, 1) => " color=red",
            (1, 1, 0, 1) => " color=yellow",
            _ => " color=" + c,
        };
}
