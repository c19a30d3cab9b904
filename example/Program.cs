// The start: loads what the game's scene holds, as Unity would, then plays one round in frames of 0.125 s.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds one round with Engine.Load, which fills each listed field while the object is inactive
/// and only then activates it, so Awake and OnEnable already see those values (uioperator's Awake
/// hides outoftimescreen).
/// </summary>
public class scene
{
    public GameObject outoftimescreen = new GameObject("out of time");
    public Text timetext = new Text();
    public Transform belt = new GameObject("belt").transform;
    public timerr timer;
    public bodyoperator[] bodies;
    public spawner spawner;

    public scene()
    {
        Engine.Load<uioperator>("ui", ("outoftimescreen", outoftimescreen));
        timer = Engine.Load<timerr>("timer", ("timetext", timetext));
        // Load order decides the slots: body 1 takes bodyoperator.slot1 and body 2 takes slot2.
        bodies = new[] { Engine.Load<bodyoperator>("body 1"), Engine.Load<bodyoperator>("body 2") };
        // Each part kind gets a one-object template array; spawned copies end up under belt, where
        // Parts finds them.
        spawner = Engine.Load<spawner>("spawner", ("spawnSpeed", 5f), ("parent", belt),
            ("bodies", Blank("body")), ("hands", Blank("hand")), ("legs", Blank("leg")), ("mouths", Blank("mouth")),
            ("noses", Blank("nose")), ("eyes", Blank("eye")), ("hairs", Blank("hair")));
    }

    static GameObject[] Blank(string kind)
    {
        return new[] { new GameObject(kind) };
    }

    public GameObject[] Parts()
    {
        return Engine.objects.Where(o => o.transform.parent == belt).ToArray();
    }
}

public static class Program
{
    static void Main()
    {
        var round = new scene();
        // The round lasts until the timer disables itself when time runs out.
        for (int frame = 1; round.timer.enabled; frame++)
        {
            Engine.Frame(0.125f);
            // 240 frames of 0.125 s is 30 s of game time between status lines.
            if (frame % 240 == 0)
            {
                var counts = round.Parts().GroupBy(part => part.name).Select(kind => kind.Count() + " " + kind.Key);
                System.Console.WriteLine(round.timetext.text + "  on the belt: " + string.Join(", ", counts));
            }
        }
        System.Console.WriteLine(round.timetext.text + "  out-of-time screen shown: " + round.outoftimescreen.activeSelf
            + ", both slots ended: " + (bodyoperator.slot1 == null && bodyoperator.slot2 == null));
    }
}
