// The start: builds the game's scenes (Scenes.cs) and plays them from commands typed one a line,
// as the Unity player plays them. The README lists the commands.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// The loop checks Engine.quit, which Application.Quit sets, before each read, so no line is
    /// read after a quit; it also stops at end of input or at a line that reads quit once trimmed.
    /// </summary>
    public static void Main()
    {
        Scenes.Load("Menu");
        Console.WriteLine(Status());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// Plays one command and returns what it prints: the active scene and its labels, after a
    /// one-line message where the command or the name is wrong.
    /// </summary>
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        GameObject target = words.Length > 1 ? Named(words[1]) : null;
        string said = "";
        // The one-argument mouse, call and show all need an object, so a name that finds nothing
        // is reported here and no frame runs.
        if ((command == "mouse" && words.Length == 2 || command == "call" || command == "show") && !target)
        {
            said = "No object named " + (words.Length > 1 ? words[1] : "") + "\n";
        }
        else if (command == "frames" && words.Length == 2 && int.TryParse(words[1], out int frames))
        {
            for (int i = 0; i < frames && !Engine.quit; i++)
            {
                Engine.Frame();
            }
        }
        else if (command == "mouse" && words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Engine.Frame();
        }
        else if (command == "mouse" && words.Length == 2)
        {
            Input.mousePosition = OnScreen(target);
            Engine.Frame();
        }
        else if ((command == "down" || command == "up") && words.Length == 1)
        {
            // The frame run here is the one that sees the press or release, since Engine.Frame
            // compares mouseButton with the last frame; a following frames 3 sees the button held
            // but not newly down.
            Input.mouseButton = command == "down";
            Engine.Frame();
        }
        else if (command == "call" && (words.Length == 3 || words.Length == 4))
        {
            // The fourth word, if given, is passed as a string argument; the frame after it lets
            // Update react before Status reads the labels.
            target.SendMessage(words[2], words.Length == 4 ? words[3] : null);
            Engine.Frame();
        }
        else if (command == "show" && words.Length == 2)
        {
            said = Show(target);
        }
        else
        {
            said = "Unknown command: " + line + "\n";
        }
        return said + Status();
    }

    static string Status()
    {
        // Empty labels are left out so that blank texts don't leave a run of separators.
        return "[" + Engine.scene + "] " + string.Join(" | ", Object.FindObjectsOfType<Text>().Select(t => t.text).Where(t => t != ""));
    }

    /// <summary>The active object of that name, else an inactive one, else null.</summary>
    public static GameObject Named(string name)
    {
        return GameObject.Find(name) ?? Object.FindObjectsOfType<Transform>(true).Select(t => t.gameObject).FirstOrDefault(o => o.name == name);
    }

    // UI objects stand in screen pixels; the others are seen through the main camera.
    static Vector3 OnScreen(GameObject target)
    {
        // Walks up from the object; any Canvas on the way, or no main camera at all, means the
        // position is already in pixels. Fundidora at (0,5,0) under the camera at (0,80,29) maps
        // to (400, 371, 75).
        for (Transform t = target.transform; t != null; t = t.parent)
        {
            if (t.GetComponent<Canvas>() || !Camera.main)
            {
                return target.transform.position;
            }
        }
        return Camera.main.WorldToScreenPoint(target.transform.position);
    }

    static string Show(GameObject target)
    {
        string shown = target.name + " at " + target.transform.position + " scale " + target.transform.localScale + (target.activeInHierarchy ? " active" : " inactive") + "\n";
        foreach (Component component in target.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            shown += "  " + component.GetType().Name + ":";
            // Public instance fields only, skipping any that UnityEngine.Object itself declares.
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Object)))
            {
                shown += " " + field.Name + "=" + Format(field.GetValue(component));
            }
            shown += "\n";
        }
        return shown;
    }

    static string Format(object value)
    {
        // Strings are excluded because they enumerate as characters; other collections print in
        // brackets, element by element, nested ones recursively.
        if (value is IEnumerable list && !(value is string))
        {
            return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
        }
        // A UnityEngine.Object that compares equal to null, as a destroyed one does in Unity,
        // prints null rather than calling ToString.
        return value == null || value is Object o && o == null ? "null" : value.ToString();
    }
}
