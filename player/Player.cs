using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game's scripts. It loads the first scene, then runs one typed
/// command a line (see README.md) until quit, the end of input, or Application.Quit.
/// </summary>
public static class Player
{
    public const string PrefsFile = "playerprefs.txt";

    private static StaticVarriables statics;

    public static void Main(string[] args)
    {
        Start(args.Contains("--mouse"), PrefsFile);
        string line;
        while ((line = Console.ReadLine()) != null && Run(line))
        {
        }
    }

    /// <summary>Resets the engine, loads the first scene with the saved progress, and runs its first frame.</summary>
    public static void Start(bool mouse, string prefsFile)
    {
        Engine.Reset();
        Engine.KeepPrefsIn(prefsFile);
        Scenes.RegisterPrefabs();
        statics = Scenes.LoadFirstScene();
        statics.Mouse_And_Keyboard = mouse;
        Engine.Frame();
    }

    /// <summary>Runs one command; false once the player stops.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return true;
        string command = words[0], argument = words.Length > 1 ? words[1] : "";
        bool hasNumber = float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        GameObject target;
        switch (command)
        {
            case "quit":
                return false;
            case "tap" when argument.Length > 0:
                if ((target = Named(argument)) == null)
                    break;
                Vector3 centre = target.transform.position;
                Vector2 point = new Vector2(centre.x * UnityEngine.Screen.width, centre.y * UnityEngine.Screen.height);
                Engine.Touch(point, TouchPhase.Began);
                Engine.Frame();
                Engine.Touch(point, TouchPhase.Ended);
                Engine.Frame();
                break;
            case "click" when argument.Length > 0:
                if ((target = Named(argument)) == null)
                    break;
                Engine.Send(target, "OnMouseDown");
                Engine.Frame();
                Engine.Send(target, "OnMouseUp");
                Engine.Frame();
                break;
            case "key" when argument == "escape":
                Engine.PressKey(KeyCode.Escape);
                Engine.Frame();
                break;
            case "axis" when hasNumber:
                Engine.SetAxis(number);
                Engine.Frame();
                break;
            case "hold" when argument == "left" || argument == "right":
                Engine.Touch(new Vector2(UnityEngine.Screen.width * (argument == "left" ? 0.25f : 0.75f), UnityEngine.Screen.height / 2f), TouchPhase.Began);
                Engine.Frame();
                break;
            case "release":
                Engine.Release();
                Engine.Frame();
                break;
            case "speed" when hasNumber:
                if ((target = Named("tractor")) != null)
                    target.rigidbody2D.velocity = new Vector2(number, target.rigidbody2D.velocity.y);
                break;
            case "collide" when words.Length == 3:
            case "enter" when words.Length == 3:
                GameObject a = Named(words[1]), b = Named(words[2]);
                if (a == null || b == null)
                    break;
                if (command == "collide")
                    Engine.Collide(a, b);
                else
                    Engine.Trigger(a, b);
                Engine.Frame();
                break;
            case "gui" when argument.Length > 0:
                Engine.PressButton(line.Trim().Substring(command.Length).Trim());
                Engine.Frame();
                break;
            case "mouse" when argument == "on" || argument == "off":
                statics.Mouse_And_Keyboard = argument == "on";
                Engine.Frame();
                break;
            case "wait" when hasNumber:
                for (int frame = (int)Math.Round(number * Engine.FramesPerSecond); frame > 0 && !Engine.QuitRequested; frame--)
                    Engine.Frame();
                break;
            case "show":
                Console.Write(Show());
                break;
            default:
                Console.WriteLine("unknown command: " + line.Trim());
                break;
        }
        return !Engine.QuitRequested;
    }

    /// <summary>The screen as text: the live objects, then time, the game's flags and the saved progress.</summary>
    public static string Show()
    {
        StringBuilder text = new StringBuilder(Engine.Describe());
        text.AppendLine("Time.timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        text.AppendLine("useMouseKeyBoard " + StaticVarriables.useMouseKeyBoard + ", isGamespaused " + StaticVarriables.isGamespaused
            + ", tSoundOnOff " + StaticVarriables.tSoundOnOff + ", psoundOnOff " + StaticVarriables.psoundOnOff
            + ", isExitDialog " + StaticVarriables.isExitDialog + ", aboutPage " + StaticVarriables.aboutPage);
        text.AppendLine("levelSelected " + StaticVarriables.levelSelected + ", tractorSelected " + StaticVarriables.tractorSelected);
        text.AppendLine("PlayerPrefs " + string.Join(", ", Engine.Prefs.Select(entry => entry.Key + "=" + entry.Value)));
        return text.ToString();
    }

    private static GameObject Named(string name)
    {
        GameObject found = Engine.FindNewest(name);
        if (found == null)
            Console.WriteLine("no live object " + name);
        return found;
    }
}
