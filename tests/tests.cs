/*
 * xUnit tests that build a round through scene or Engine.Load and drive it with Engine.Frame,
 * checking the timer text, the spawner's kinds per stage, a limb's wobble and a popup's scale
 * curve. Engine.objects, the body slots and spawner.facestageamount are static, so the constructor
 * resets them before every test and parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class tests
{
    public tests()
    {
        Engine.objects.Clear();
        bodyoperator.slot1 = bodyoperator.slot2 = null;
        spawner.facestageamount = 0;
    }

    [Fact]
    public void TimerShowsTheTimeLeftAndEndsTheRound()
    {
        var round = new scene();
        Engine.Frame(0.125f);
        Assert.Equal("3:00", round.timetext.text);
        // The text rounds up: 65.3 s counts as 66 s, shown as 1:06; Frame(0) refreshes it without
        // spending time.
        timerr.timeleft = 65.3f;
        Engine.Frame(0);
        Assert.Equal("1:06", round.timetext.text);
        Assert.False(round.outoftimescreen.activeSelf);

        // One 70 s frame overshoots zero, yet the text stops at 0:00 and the round ends.
        Engine.Frame(70);
        Assert.Equal("0:00", round.timetext.text);
        Assert.True(round.outoftimescreen.activeSelf);
        Assert.All(round.bodies, body => Assert.False(body.gameObject.activeSelf));
        Assert.True(bodyoperator.slot1 == null && bodyoperator.slot2 == null);
        Assert.False(round.timer.enabled);
    }

    [Fact]
    public void SpawnerCatchesUpOnTheKindsOfItsStageUntilTimeIsOut()
    {
        var round = new scene();
        Engine.Set(round.spawner, "spawnSpeed", 0.01f);
        Engine.Frame(1);
        // A 1 s frame at one spawn per 0.01 s makes the spawner catch up on about 100 spawns at
        // once.
        Assert.InRange(round.Parts().Length, 100, 101);
        Assert.Equal(new[] { "body", "hand", "leg" }, round.Parts().Select(part => part.name).Distinct().Order());
        Assert.All(round.Parts(), part => Assert.Equal(0, part.transform.localPosition.z));

        // Removing the spawned parts from Engine.objects lets the next check see only new ones.
        Engine.objects.RemoveAll(round.Parts().Contains);
        // Stage 2 switches to the face kinds, placed at z = −7 instead of 0.
        spawner.facestageamount = 2;
        Engine.Frame(1);
        Assert.Equal(new[] { "eye", "hair", "mouth", "nose" }, round.Parts().Select(part => part.name).Distinct().Order());
        Assert.All(round.Parts(), part => Assert.Equal(-7, part.transform.localPosition.z));

        var spawned = round.Parts().Length;
        // Once time is out, the spawner disables itself and adds nothing in later frames.
        timerr.timeleft = 0;
        Engine.Frame(1);
        Assert.False(round.spawner.enabled);
        Assert.Equal(spawned, round.Parts().Length);
        Engine.Frame(1);
        Assert.Equal(spawned, round.Parts().Length);
    }

    [Fact]
    public void LimbWobblesAroundItsRotationOnlyAfterAReenable()
    {
        var piece = new GameObject("hand");
        piece.transform.localEulerAngles = new Vector3(0, 0, 30);
        var wobble = Engine.Load<wigglywiggle>("arm", ("parts", Engine.Load<limb>("limb", ("phsx", new[] { piece }))));
        Engine.Frame(5);
        Assert.Equal(30, piece.transform.localEulerAngles.z);

        wobble.enabled = false;
        wobble.enabled = true;
        // Even right after a re-enable, 3.9 s of frames leave the angle at 30.
        Engine.Frame(3.9f);
        Assert.Equal(30, piece.transform.localEulerAngles.z);

        var swings = new List<float>();
        for (int frame = 0; frame < 100; frame++)
        {
            Engine.Frame(0.05f);
            swings.Add(piece.transform.localEulerAngles.z - 30);
        }
        Assert.Contains(swings, swing => swing != 0);
        // Swings stay within 7 degrees of 30, with 1e-4 of float slack.
        Assert.All(swings, swing => Assert.InRange(Math.Abs(swing), 0, 7 + 1e-4));
    }

    [Fact]
    public void PopupScalesInHoldsThenShrinksAway()
    {
        var popup = Engine.Load<yesno>("popup");
        var scales = new List<float>();
        while (popup.gameObject.activeSelf)
        {
            Engine.Frame(0.125f);
            scales.Add(popup.transform.localScale.x);
        }
        // Expected values equal EaseOutCubic at 0.375 and 0.75, then 1 − EaseInCubic at 0.375 and
        // 0.75, then 0 when the popup deactivates.
        Assert.Equal(new[] { .755859375f, .984375f, 1, 1, 1, 1, 1, 1, 1, 1, 1, .947265625f, .578125f, 0 }, scales);
    }
}
