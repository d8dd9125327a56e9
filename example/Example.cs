// The start: plays each script as the Unity engine would, doing the host's part and no more. It lays
// out each script's named objects as its scene would, delivers one input at a time and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// Each script's objects, in the state the script expects at its start.
    /// </summary>
    static readonly Dictionary<string, Action> layouts = new Dictionary<string, Action>
    {
        ["PatientSelection"] = () =>
        {
            Place("btnBoy", -3, 0, true, true);
            Place("btnGirl", 3, 0, true, true);
            Place("btnPre", -5, -4, true, true);
            Place("btnNext", 5, -4, false, true);
            Place("tickBoy", -3, 2, false);
            Place("tickGirl", 3, 2, false);
            PatientSelection picker = new GameObject("PatientSelection").AddComponent<PatientSelection>();
            picker.btnBackPressed = Place("btnBackPressed", -5, -2, false);
            picker.btnNextPressed = Place("btnNextPressed", 5, -2, false);
        },
        ["ShortVision"] = () =>
        {
            for (int digit = 1; digit <= 5; digit++) Place(digit.ToString(), 2 * digit - 6, 4, true, true);
            Place("btnNext", 5, -4, false, true);
            ShortVision quiz = new GameObject("ShortVision").AddComponent<ShortVision>();
            quiz.hands = Row("hand", 5, 2, 0);
            quiz.ticks = Row("tick", 5, 0, -1);
            quiz.expressions = Row("expression", 3, -2, 1);
            quiz.messages = Row("message", 3, -4, -1);
            quiz.btnNextPressed = Place("btnNextPressed", 5, -2, false);
        },
        ["Tissue"] = () =>
        {
            Place("tissue", 0, 2, true, true).AddComponent<Tissue>();
            Place("dirt1", -3, -2, true, true).tag = "dirt";
            Place("dirt2", 3, -2, true, true).tag = "dirt";
            Place("btnNext", 6.4f, 4.7f, false, true);
        },
        ["selfDestruct"] = () =>
        {
            Place("red-eye-leftspot", -3, 0, true, true);
            Place("red-eye-rightspot", 3, 0, true, true);
        },
    };

    static string script;

    public static void Main(string[] args)
    {
        foreach (string arg in args)
        {
            if (layouts.ContainsKey(arg)) Load(arg);
            else Console.WriteLine(Press(arg));
        }
    }

    /// <summary>
    /// As the engine loads a scene: the objects before it are gone, PlayerPrefs stay.
    /// </summary>
    public static void Load(string name)
    {
        Engine.objects.Clear();
        script = name;
        layouts[name]();
    }

    /// <summary>
    /// One input on the named object, then 2.5 seconds of frames at 60 a second. A finger touches
    /// down there and counts as a left-button press there too; in Tissue it stays down, moving
    /// there. In selfDestruct a new drop is released there instead. Gives the line to print.
    /// </summary>
    public static string Press(string name)
    {
        GameObject target = GameObject.Find(name);
        if (target == null) return name + ": not in this layout, skipped";
        Vector3 at = Camera.main.WorldToScreenPoint(target.transform.position);
        if (script == "selfDestruct")
        {
            Place("drop", target.transform.position.x, target.transform.position.y, true, true).AddComponent<selfDestruct>();
        }
        else
        {
            Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = at } };
            Input.mousePosition = at;
            Input.leftButtonDown = true;
        }
        for (int frame = 0; frame < 150; frame++)
        {
            Engine.RunFrame(1 / 60f);
            Input.leftButtonDown = false;
            Input.touches = script == "Tissue" ? new[] { new Touch { phase = TouchPhase.Moved, position = at } } : new Touch[0];
        }
        IEnumerable<string> shown = Engine.objects.Where(o => o.renderer != null && o.renderer.enabled).Select(Describe);
        return name + ": " + string.Join(" ", shown) + "; Patient " + PlayerPrefs.GetString("Patient") + "; level " + Application.loadedLevelName;
    }

    static string Describe(GameObject shown)
    {
        string text = shown.name;
        float alpha = shown.renderer.material.color.a;
        if (alpha < 1) text += $"(alpha {alpha:0.00})";
        if (shown.name == "tissue") text += $"(at {shown.transform.position.x:0.00}, {shown.transform.position.y:0.00})";
        return text;
    }

    /// <summary>
    /// A blank one-unit placeholder with a renderer, and with a collider, on while it shows, where
    /// the script hits or touches it.
    /// </summary>
    public static GameObject Place(string name, float x, float y, bool shown, bool hit = false)
    {
        GameObject placed = new GameObject(name);
        placed.transform.position = new Vector3(x, y, 0);
        placed.AddComponent<Renderer>().enabled = shown;
        if (hit) placed.AddComponent<Collider2D>().enabled = shown;
        return placed;
    }

    /// <summary>
    /// name1, name2, ... side by side at height y, only the one at index shown showing.
    /// </summary>
    static GameObject[] Row(string name, int count, float y, int shown)
    {
        return Enumerable.Range(0, count).Select(i => Place(name + (i + 1), 2 * i - 4, y, i == shown)).ToArray();
    }
}
