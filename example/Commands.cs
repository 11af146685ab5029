// The player's, the physics' and the animation's part, typed as commands: each one that acts does
// so within one frame of 1/60 s, run in the Unity stand-in.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// One frame's length; each stepped frame uses it, so "wait 1" runs 60 frames.
    /// </summary>
    const float Frame = 1f / 60;

    /// <summary>
    /// A blank line does nothing, and a bad number prints a message instead of ending the read loop
    /// in Program; other exceptions are not caught here.
    /// </summary>
    public static void Run(string line, TextWriter output)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            Act(words, line, output);
        }
        catch (FormatException)
        {
            output.WriteLine("not a number: " + line);
        }
    }

    static void Act(string[] words, string line, TextWriter output)
    {
        // Keys on the command word and the word count, so "wait 0.5" becomes "wait/2"; a known
        // word with the wrong count falls to the unknown-command message.
        switch (words[0] + "/" + words.Length)
        {
            case "click/2":
                Click(words[1], output);
                break;
            case "press/2":
                Runtime.Press(words[1]);
                Step();
                break;
            case "axis/3":
                // Only holds the axis value; unlike press, no frame runs here, so the move shows
                // up on the next command that steps, such as wait.
                Runtime.Hold(words[1], Number(words[2]));
                break;
            case "wait/2":
                // Rounds seconds to whole frames: "wait 0.5" runs 30; zero or a negative time runs
                // none.
                for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0; frames--)
                    Runtime.Step(Frame);
                break;
            case "hit/3":
                Hit(words[1], words[2], output);
                break;
            case "send/3":
            case "send/4":
                GameObject receiver = Named(words[1], output);
                if (receiver == null) return;
                // The optional fourth word is parsed as a float and truncated, so 2.7 passes the
                // int 2; without it the argument is null.
                receiver.SendMessage(words[2], words.Length == 4 ? (object)(int)Number(words[3]) : null);
                Step();
                break;
            case "show/1":
                Show(output);
                break;
            case "show/2":
                // Named only reports a miss; on a hit every live object whose name starts with the
                // word is listed, not just the first.
                if (Named(words[1], output) == null) return;
                foreach (GameObject shown in Live().Where(o => o.name.StartsWith(words[1], StringComparison.Ordinal)))
                    ShowPlace(shown, output);
                break;
            default:
                output.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>A button press: the public method of every script of the live objects that has it.</summary>
    static void Click(string name, TextWriter output)
    {
        // All handlers are gathered into an array before any is called, so objects that a handler
        // changes don't alter who is called; a frame runs only if at least one was found.
        MonoBehaviour[] handlers = Live().SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Where(c => c.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes) != null).ToArray();
        if (handlers.Length == 0)
        {
            output.WriteLine("no button " + name + " in " + Runtime.Scene);
            return;
        }
        foreach (MonoBehaviour handler in handlers)
            handler.GetType().GetMethod(name, Type.EmptyTypes).Invoke(handler, null);
        Step();
    }

    /// <summary>Two trigger areas touch: each side that has an enabled collider is told of the other's.</summary>
    static void Hit(string name, string tag, TextWriter output)
    {
        GameObject first = Named(name, output);
        GameObject second = Live().FirstOrDefault(o => o.tag == tag);
        if (first == null) return;
        if (second == null)
        {
            output.WriteLine("no object tagged " + tag);
            return;
        }
        // The first enabled collider on each side is used, which for a laser built in Scenes is
        // whichever of its three colliders is enabled.
        Collider2D firstArea = first.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled);
        Collider2D secondArea = second.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled);
        if (firstArea == null || secondArea == null)
        {
            output.WriteLine("no contact: " + (firstArea == null ? first : second).name + " has no enabled collider");
            return;
        }
        first.SendMessage("OnTriggerEnter2D", secondArea, SendMessageOptions.DontRequireReceiver);
        second.SendMessage("OnTriggerEnter2D", firstArea, SendMessageOptions.DontRequireReceiver);
        Step();
    }

    /// <summary>The frame that the action falls in, and a scene that it loads runs its first frame.</summary>
    static void Step()
    {
        // If the first object is gone after the frame, a scene is taken to have loaded and a
        // second frame runs its first frame, as Program does after loading Menu. First throws when
        // there are no objects at all.
        GameObject first = Runtime.Objects.First();
        Runtime.Step(Frame);
        if (!Runtime.Objects.Contains(first)) Runtime.Step(Frame);
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene: " + Runtime.Scene);
        foreach (Text text in Live().Select(o => o.GetComponent<Text>()).Where(t => t != null))
            output.WriteLine(text.gameObject.name + ": " + text.text);
        output.WriteLine("objects: " + string.Join(", ", Live().GroupBy(o => o.name).Select(g => g.Key + " " + g.Count())));
        Image[] images = Live().SelectMany(o => o.GetComponents<Image>()).ToArray();
        if (images.Length > 0)
            output.WriteLine("images: " + string.Join(", ", images.Select(i => i.gameObject.name + " " + (i.overrideSprite == null ? "none" : i.overrideSprite.name))));
        string[] playing = Live().Where(o => o.GetComponents<AudioSource>().Any(a => a.isPlaying)).Select(o => o.name).ToArray();
        output.WriteLine("playing: " + (playing.Length == 0 ? "none" : string.Join(", ", playing)));
        output.WriteLine("banner: " + (Advertisement.Banner.isShowing ? "shown" : "hidden"));
        Camera camera = Camera.main;
        if (camera != null)
            output.WriteLine("camera: size " + Shown(camera.orthographicSize, 2) + ", viewport (" + Shown(camera.rect.x, 4) + ", " + Shown(camera.rect.y, 4) + ")");
        GameObject background = Live().FirstOrDefault(o => o.name == "Background");
        if (background == null) return;
        Color32 colour = background.GetComponent<SpriteRenderer>().color;
        output.WriteLine("background: (" + colour.r + ", " + colour.g + ", " + colour.b + ")");
    }

    /// <summary>Where a 2D screen shows the object: its x, its y and its turn about z in degrees.</summary>
    static void ShowPlace(GameObject shown, TextWriter output)
    {
        Vector3 position = shown.transform.position;
        // Rounding comes before wrapping, so 359.996 rounds to 360 and prints as 0.
        float turn = (float)Math.Round(shown.transform.rotation.eulerAngles.z, 2) % 360;
        output.WriteLine(shown.name + ": x " + Shown(position.x, 2) + ", y " + Shown(position.y, 2) + ", turn " + Shown(turn, 2));
    }

    /// <summary>Rounded to that many decimals, with no minus sign on a zero.</summary>
    static string Shown(float value, int decimals)
    {
        // Adding 0f turns negative zero into positive zero, so -0.001 at 2 decimals prints "0",
        // not "-0"; the invariant culture keeps a dot as the decimal point.
        return ((float)Math.Round(value, decimals) + 0f).ToString(CultureInfo.InvariantCulture);
    }

    static GameObject Named(string name, TextWriter output)
    {
        // Ordinal prefix match on the first live object found, so "Tutorial" can match Tutorial or
        // Tutorial1, whichever comes first in Runtime.Objects.
        GameObject found = Live().FirstOrDefault(o => o.name.StartsWith(name, StringComparison.Ordinal));
        if (found == null) output.WriteLine("no object " + name);
        return found;
    }

    static GameObject[] Live()
    {
        // Inactive objects, such as PausePanel before Pause, are invisible to every command; the
        // array is a snapshot taken at the call.
        return Runtime.Objects.Where(o => o.activeInHierarchy).ToArray();
    }

    static float Number(string word)
    {
        // Invariant culture makes "0.5" parse alike on every locale; bad text throws the
        // FormatException that Run reports.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
