// The host's part: the typed commands that stand for a child's taps, drags and keys, the engine's
// messages, time passing, and a look at an object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// Run returns this text for any line it cannot match, including an empty line, an unknown
    /// command, too few words or a key or wait argument that does not parse.
    /// </summary>
    const string Usage = "commands: tap OBJECT [TARGET.]METHOD [ARG...] | send OBJECT METHOD [ARG...] | drag OBJECT ONTO | key Escape | wait SECONDS | show OBJECT";

    /// <summary>Runs one command, at least one frame of it; returns what it answers, if anything.</summary>
    public static string Run(string line)
    {
        // Words keeps a quoted name whole, so show "bg 1" gives the two words show and bg 1 rather
        // than three.
        List<string> words = Words(line);
        // An empty line gives the empty command, which matches nothing below and ends at Usage.
        string command = words.Count == 0 ? "" : words[0];
        // Only a second word that parses as a KeyCode and no third word is handled here; since key
        // is not in the list below, any other key line returns Usage.
        if (command == "key" && words.Count == 2 && Enum.TryParse(words[1], out KeyCode key))
        {
            Host.PressKey(key);
            return null;
        }
        // The seconds are read with the invariant culture, so 0.5 means half a second whatever the
        // system's number format is.
        if (command == "wait" && words.Count == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Host.Run(seconds);
            return null;
        }
        // show needs one name; tap, send and drag also need a method or a drop target, so they
        // need at least three words before any lookup is made.
        if (!new[] { "tap", "send", "drag", "show" }.Contains(command) || words.Count < (command == "show" ? 2 : 3)) return Usage;
        GameObject target = Find(words[1]);
        if (target == null) return "No object named " + words[1];
        switch (command)
        {
            // tap goes through Tap's checks on the button, while send calls the method on the
            // object directly and then runs one frame, whatever state the object is in.
            case "tap":
                Tap(target, words[2], Args(words.Skip(3)));
                return null;
            case "send":
                Host.Send(target, words[2], Args(words.Skip(3)));
                Host.Frame();
                return null;
            case "drag":
                GameObject onto = Find(words[2]);
                if (onto == null) return "No object named " + words[2];
                Drag(target, onto);
                return null;
            // Only show reaches this branch; a frame runs before the object is described.
            default:
                Host.Frame();
                return Show(target);
        }
    }

    /// <summary>Words split at spaces; a name with spaces is written in double quotes.</summary>
    static List<string> Words(string line)
    {
        // Splitting at double quotes puts the inside of each quote at odd indexes, kept whole even
        // if empty; the even pieces are split at spaces with empty words dropped. For show "bg 1"
        // the pieces are "show ", "bg 1" and "", which give show and bg 1.
        return line.Split('"').SelectMany((part, i) => i % 2 == 1 ? new[] { part } : part.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToList();
    }

    static object[] Args(IEnumerable<string> words)
    {
        // Each argument becomes an int if it parses as one, otherwise a float read with the
        // invariant culture, otherwise it stays a string: 3 gives 3, 2.5 gives 2.5f and Red gives
        // "Red".
        return words.Select(w => int.TryParse(w, out int i) ? i : float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : (object)w).ToArray();
    }

    /// <summary>An object by name or by the end of its path, active ones first.</summary>
    public static GameObject Find(string name)
    {
        // When GameObject.Find gives null, the objects that Host.Tree lists under each of
        // Host.roots are searched in order for the first whose Path ends in a slash and the name,
        // so Fridge/Yogurt finds a Yogurt whose parent is Fridge.
        return GameObject.Find(name) ?? Host.roots.SelectMany(t => Host.Tree(t.gameObject, false)).FirstOrDefault(go => Path(go).EndsWith("/" + name));
    }

    static string Path(GameObject go)
    {
        // The path is built by recursing once per ancestor, with a slash before each name: Yogurt
        // under Fridge under Kitchen gives /Kitchen/Fridge/Yogurt.
        return (go.transform.parent == null ? "" : Path(go.transform.parent.gameObject)) + "/" + go.name;
    }

    /// <summary>A tap on a button: nothing happens on a hidden object or a button that is off or not interactable.</summary>
    static void Tap(GameObject button, string call, object[] args)
    {
        Button b = button.GetComponent<Button>();
        // An active object with no Button can still be tapped; a Button that is disabled or not
        // interactable blocks the call.
        if (button.activeInHierarchy && (b == null || (b.enabled && b.interactable)))
        {
            // The last dot splits the target from the method: Kitchen.OpenDoor sends OpenDoor to
            // the object Find returns for Kitchen. With no dot, dot is -1, so the whole word is
            // the method and it goes to the button itself.
            int dot = call.LastIndexOf('.');
            GameObject target = dot < 0 ? button : Find(call.Substring(0, dot));
            // A target that cannot be found makes the tap do nothing, with no message.
            if (target != null) Host.Send(target, call.Substring(dot + 1), args);
        }
        // The frame runs whether or not the tap sent anything.
        Host.Frame();
    }

    /// <summary>Pointer down on the object, moved onto the other over some frames, held there, released.</summary>
    static void Drag(GameObject item, GameObject onto)
    {
        // Both positions are read once, before the pointer moves; only their x and y are used.
        Vector2 from = item.transform.position, to = onto.transform.position;
        Host.MovePointer(from);
        Host.Press();
        Host.Run(0.04f);
        // Three equal steps, a frame each: from (0, 0) to (3, 6) the pointer passes (1, 2), (2, 4)
        // and (3, 6), so it ends exactly on the target.
        for (int step = 1; step <= 3; step++)
        {
            Host.MovePointer(new Vector2(from.x + (to.x - from.x) * step / 3, from.y + (to.y - from.y) * step / 3));
            Host.Frame();
        }
        // The pointer stays over the target before release and time runs on after it, so whatever
        // reacts to the drop has time to do so.
        Host.Run(0.06f);
        Host.Release();
        Host.Run(0.04f);
    }

    /// <summary>One line: active or not, world position, parent, and each component's state.</summary>
    static string Show(GameObject go)
    {
        // These three parts are always present; the ones below are added only when they differ
        // from a plain object.
        var parts = new List<string>
        {
            go.name + ": " + (go.activeInHierarchy ? "active" : "inactive"),
            "at " + go.transform.position,
            "parent " + (go.transform.parent == null ? "none" : go.transform.parent.name),
        };
        if (go.transform.rotation.eulerAngles.z != 0) parts.Add("turned " + go.transform.rotation.eulerAngles.z);
        // Only the x scale is checked, so a scale of (1, 2, 1) is not reported.
        if (go.transform.localScale.x != 1) parts.Add("scale " + go.transform.localScale);
        if (go.transform.childCount > 0) parts.Add(go.transform.childCount + " children");
        // The Transform is skipped because position, parent and children are already reported
        // above.
        parts.AddRange(go.components.Where(c => !(c is Transform)).Select(Describe));
        return string.Join(", ", parts);
    }

    static string Describe(Component c)
    {
        var state = new List<string>();
        // A disabled Behaviour is marked off before its type's own state is added.
        if (c is Behaviour b && !b.enabled) state.Add("off");
        // C# takes the first matching case, so a component that matches more than one case is
        // described only by the earliest of them.
        switch (c)
        {
            case Image image:
                state.Add("sprite " + (image.sprite == null ? "none" : image.sprite.name));
                if (!image.color.Equals(Color.white)) state.Add("colour " + image.color);
                break;
            case Text text:
                state.Add("text \"" + text.text + "\"");
                break;
            case AudioSource audio:
                state.Add("clip " + (audio.clip == null ? "none" : audio.clip.name) + (audio.isPlaying ? ", playing" : ""));
                break;
            case Animation animation:
                if (animation.isPlaying) state.Add("playing");
                break;
            case ParticleSystem particles:
                if (particles.isPlaying) state.Add("playing");
                break;
            case Animator animator:
                if (animator.state != null) state.Add("state " + animator.state);
                // Each animator parameter is added as key=value, after the current state if there
                // is one.
                state.AddRange(animator.parameters.Select(p => p.Key + "=" + p.Value));
                break;
            case Collider2D collider:
                if (collider.isTrigger) state.Add("trigger");
                break;
            case Rigidbody2D body:
                state.Add((body.simulated ? "simulated" : "not simulated") + ", gravity " + body.gravityScale);
                break;
            case Outline outline:
                state.Add("colour " + outline.effectColor);
                break;
            case Selectable selectable:
                if (!selectable.interactable) state.Add("not interactable");
                break;
        }
        // A component with no state shows only its type name, such as BoxCollider2D; otherwise the
        // state follows in parentheses, such as Image (sprite Juice).
        return c.GetType().Name + (state.Count > 0 ? " (" + string.Join(", ", state) + ")" : "");
    }
}
