// Stands in for iTween, the tweening library: only the move along y that src/ asks for, a step each
// frame at the given speed until the object is there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    float y, speed;

    /// <summary>Pairs of key and value; keys are read without regard to case, and empty values are left out.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (!(args[i + 1] is string s && s.Length == 0)) hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>Moves the object toward the world y at "speed" units a second; a new move replaces one still running.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.y = Convert.ToSingle(args["y"]);
        tween.speed = Convert.ToSingle(args["speed"]);
    }

    void Update()
    {
        Vector3 at = transform.position;
        float step = speed * Time.deltaTime;
        at.y = Math.Abs(y - at.y) <= step ? y : at.y + Math.Sign(y - at.y) * step;
        transform.position = at;
        if (at.y == y) Destroy(this);
    }
}
