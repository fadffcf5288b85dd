/*
 * Drag, stir and release behaviours are checked here against the stub engine, with a camera at z
 * -10, so a screen point maps to world as (x/100, y/100) plus the camera's position. Each test
 * builds objects with the Scene helpers and sets serialized fields through Add. It then drives the
 * scripts by sending mouse and trigger messages with Engine.Send, calling handlers directly and
 * stepping 0.1 s frames. Asserts read positions, rotation and which hint, timeline or stage
 * objects are active, so every timing in them is a window measured in whole frames.
 */
using Host;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class DragTests : Scene
{
    /// <summary>
    /// The base Scene constructor runs first and clears the engine, so this camera is the only one
    /// in each test and is the one Camera.main finds.
    /// </summary>
    public DragTests()
    {
        var camera = Shown("camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
    }

    [Fact]
    public void Dragging_is_switched_on_by_the_foil_timeline_and_keeps_the_depth()
    {
        var chicken = Shown();
        chicken.transform.position = new Vector3(1, 2, 5);
        var drag = chicken.AddComponent<MovingGameobjWithMouse>();
        drag.enabled = false;
        Add<chiceknInFoilTimeline>(("movingUIwithMouse", drag));
        Input.mousePosition = new Vector3(300, 400, 0);
        // Engine.Send calls only enabled behaviours, so this drag, sent while the drag script is
        // still disabled, reaches nothing and the chicken must not move.
        Engine.Send(chicken, "OnMouseDrag");
        Assert.Equal(new Vector3(1, 2, 5), chicken.transform.position);

        // This frame runs the foil timeline script's Start and Update; the drag that follows moves
        // the chicken, so by then the drag script is enabled.
        Engine.Step(0.1f);
        Engine.Send(chicken, "OnMouseDrag");
        // (3, 4, 5) keeps the depth: WorldToScreenPoint of (1, 2, 5) gives z 15 from the camera at
        // -10, and ScreenToWorldPoint of (300, 400, 15) gives 300/100, 400/100 and -10 + 15.
        Assert.Equal(new Vector3(3, 4, 5), chicken.transform.position);
    }

    [Fact]
    public void Spoons_start_their_timelines_on_the_first_drag_and_on_the_plate()
    {
        // Both spoons are dragged before any frame, so no Start has run; that first drag must show
        // each FirstTimeline and hide hand1.
        GameObject first = Hidden(), second = Hidden(), hand1 = Shown(), firstChilli = Hidden(), secondChilli = Hidden(), chilli = Hidden();
        var spoon = Add<spoonForAll>(("FirstTimeline", first), ("SecondTimeline", second), ("hand1", hand1)).gameObject;
        var chilliSpoon = Add<SpoonForAllSChilli>(("FirstTimeline", firstChilli), ("SecondTimeline", secondChilli), ("chilli", chilli)).gameObject;
        Input.mousePosition = new Vector3(-150, 50, 0);
        foreach (var go in new[] { spoon, chilliSpoon })
        {
            Engine.Send(go, "OnMouseDrag");
            // (-1.5, 0.5, 0) is the mouse at (-150, 50) divided by 100, at the spoon's own depth:
            // z 0, which is 10 in front of the camera.
            Assert.Equal(new Vector3(-1.5f, 0.5f, 0), go.transform.position);
        }
        Assert.True(first.activeSelf);
        Assert.True(firstChilli.activeSelf);
        Assert.False(hand1.activeSelf);

        // With the first timeline hidden again, another drag must leave it hidden, so only the
        // first drag starts it.
        first.SetActive(false);
        Engine.Send(spoon, "OnMouseDrag");
        Assert.False(first.activeSelf);

        // Each trigger passes a new object with the given tag, and Engine.Send hands the handler a
        // component made on it. A bowl starts nothing; only a plate shows the second timelines and
        // the chilli.
        Engine.Send(spoon, "OnTriggerEnter", Shown(tag: "bowl"));
        Engine.Send(chilliSpoon, "OnTriggerEnter", Shown(tag: "bowl"));
        Assert.False(second.activeSelf || secondChilli.activeSelf || chilli.activeSelf);
        Engine.Send(spoon, "OnTriggerEnter", Shown(tag: "plate"));
        Engine.Send(chilliSpoon, "OnTriggerEnter", Shown(tag: "plate"));
        Assert.True(second.activeSelf && secondChilli.activeSelf && chilli.activeSelf);
    }

    [Fact]
    public void Stirring_counts_only_drags_inside_the_plate_and_steps_the_mixture()
    {
        // Index 0 is left empty so m[i] lines up with the mixture_i fields; only mixture_1 starts
        // shown.
        var m = new GameObject[8];
        for (int i = 1; i < 8; i++) m[i] = i == 1 ? Shown($"mixture_{i}") : Hidden($"mixture_{i}");
        GameObject mixture = Shown(), full = Shown(), half = Hidden(), goes = Hidden(), sound = Hidden();
        var spoon = Add<mixSpun_rewrkd_scn3>(("mixture_1", m[1]), ("mixture_2", m[2]), ("mixture_3", m[3]), ("mixture_4", m[4]),
            ("mixture_5", m[5]), ("mixture_6", m[6]), ("mixture_7", m[7]), ("mixture", mixture), ("spoonfull", full),
            ("spoonhalf", half), ("spoongoes_T", goes), ("liquidmixingSound", sound));
        var drag = new PointerEventData();
        float stirred = 0;
        // Repeats one drag and one 0.1 s frame until stirred reaches the target. The 0.05 slack
        // absorbs float drift in the sum, so StirTo(0.1f) from 0 does exactly one pair, and
        // StirTo(3.1f) from 2.9 does two.
        void StirTo(float seconds)
        {
            for (; stirred < seconds - 0.05f; stirred += 0.1f)
            {
                spoon.OnDrag(drag);
                Engine.Step(0.1f);
            }
        }
        // The first frame runs Start, and a drag before the spoon is in the plate must leave the
        // mixture unrotated.
        Engine.Step(0.1f);
        spoon.OnDrag(drag);
        Assert.Equal(0, mixture.transform.eulerAngles.z);

        var plate = Shown(tag: "plate");
        // Entering the plate hides the full spoon and shows the half one.
        Engine.Send(spoon.gameObject, "OnTriggerEnter2D", plate);
        Assert.False(full.activeSelf);
        Assert.True(half.activeSelf);
        StirTo(0.1f);
        // One drag and one frame turn the mixture to -10. The stub's Rotate keeps a raw sum of
        // angles, so it reads -10 rather than 350.
        Assert.Equal(-10, mixture.transform.eulerAngles.z, 3);
        Assert.True(sound.activeSelf);
        // The liquid sound is on while stirring, and the pointer-up handler switches it off.
        spoon.OnPointerUp(drag);
        Assert.False(sound.activeSelf);

        // Each stage must still be hidden 0.1 s of stirring before its time and shown 0.1 s after:
        // mixture_2 at 3 s, then one every 4 s up to mixture_6 at 19 s. mixture_7 is already shown
        // once the loop ends at 19.1 s.
        foreach (var (stage, at) in new[] { (m[2], 3f), (m[3], 7f), (m[4], 11f), (m[5], 15f), (m[6], 19f) })
        {
            StirTo(at - 0.1f);
            Assert.False(stage.activeSelf);
            StirTo(at + 0.1f);
            Assert.True(stage.activeSelf);
        }
        Assert.True(m[7].activeSelf);

        // Leaving the plate stops the sound and brings back the full spoon, and a drag outside the
        // plate must leave the angle where it was.
        Engine.Send(spoon.gameObject, "OnTriggerExit2D", plate);
        Assert.False(sound.activeSelf);
        Assert.True(full.activeSelf);
        Assert.False(half.activeSelf);
        var angle = mixture.transform.eulerAngles.z;
        spoon.OnDrag(drag);
        Assert.Equal(angle, mixture.transform.eulerAngles.z);

        // Back in the plate, stirring resumes from 19.1 s of counted time. The spoon-goes timeline
        // must appear between 24.9 and 25.2 s, and by then only mixture_6 and mixture_7 are still
        // shown.
        Engine.Send(spoon.gameObject, "OnTriggerEnter2D", plate);
        StirTo(24.9f);
        Assert.False(goes.activeSelf);
        StirTo(25.2f);
        Assert.True(goes.activeSelf);
        for (int i = 1; i < 8; i++) Assert.Equal(i > 5, m[i].activeSelf);
    }

    [Fact]
    public void Item_hints_follow_the_drag_until_the_plate()
    {
        GameObject hand1 = Shown(), hand2 = Hidden();
        var item = Add<handActivationAndDeactivtion>(("hand1", hand1), ("hand2", hand2), ("Hand1ActivateDelay", 2f)).gameObject;
        // A drag and one frame swap hand1 for hand2, and the release hides hand2.
        Engine.Send(item, "OnMouseDrag");
        Engine.Step(0.1f);
        Assert.False(hand1.activeSelf);
        Assert.True(hand2.activeSelf);
        Engine.Send(item, "OnMouseUp");
        Assert.False(hand2.activeSelf);
        // Before the plate, hand1 comes back between 0.5 and 0.7 s after the release, well before
        // the 2 s Hand1ActivateDelay.
        Engine.Run(0.5f);
        Assert.False(hand1.activeSelf);
        Engine.Run(0.2f);
        Assert.True(hand1.activeSelf);

        // After a plate, a drag hides both hands, and after the release hand1 returns only between
        // 1.9 and 2.1 s later, matching Hand1ActivateDelay.
        Engine.Send(item, "OnTriggerEnter", Shown(tag: "plate"));
        Engine.Send(item, "OnMouseDrag");
        Engine.Step(0.1f);
        Assert.False(hand1.activeSelf || hand2.activeSelf);
        Engine.Send(item, "OnMouseUp");
        Engine.Run(1.9f);
        Assert.False(hand1.activeSelf);
        Engine.Run(0.2f);
        Assert.True(hand1.activeSelf);
    }

    [Fact]
    public void Chicken_leg_hints_lead_to_the_plate_then_to_the_small_white_plate()
    {
        GameObject hand1 = Hidden(), hand1_3 = Shown(), hand2 = Hidden(), hand3 = Hidden();
        // The lerp script sits on its own object so the test can read its enabled flag.
        var lerp = Shown().AddComponent<VectorLerp>();
        var leg = Add<handControlsOnChickenLegsScene3>(("hand1", hand1), ("hand1_3", hand1_3), ("hand2", hand2),
            ("hand3", hand3), ("vectorLerp", lerp)).gameObject;
        Engine.Send(leg, "OnMouseDrag");
        Engine.Step(0.1f);
        Assert.False(hand1_3.activeSelf);
        Assert.True(hand2.activeSelf);
        Engine.Send(leg, "OnMouseUp");
        Assert.False(hand2.activeSelf);
        // Before the plate, hand1_3 is back within 0.7 s of the release.
        Engine.Run(0.7f);
        Assert.True(hand1_3.activeSelf);

        // After a plate and a drag, the lerp script is switched off and both hands are hidden.
        // hand3 then shows between 9.0 and 9.2 s after the drag, counting the frame that followed
        // it.
        Engine.Send(leg, "OnTriggerEnter", Shown(tag: "plate"));
        Engine.Send(leg, "OnMouseDrag");
        Engine.Step(0.1f);
        Assert.False(lerp.enabled);
        Assert.False(hand1_3.activeSelf || hand2.activeSelf);
        Engine.Run(8.9f);
        Assert.False(hand3.activeSelf);
        Engine.Run(0.2f);
        Assert.True(hand3.activeSelf);

        // The small white plate hides hand3 and hand1, then brings hand1_3 back between 0.9 and
        // 1.1 s after the trigger.
        Engine.Send(leg, "OnTriggerEnter", Shown(tag: "smallwhiteplate"));
        Engine.Step(0.1f);
        Assert.False(hand3.activeSelf || hand1.activeSelf);
        Engine.Run(0.8f);
        Assert.False(hand1_3.activeSelf);
        Engine.Run(0.2f);
        Assert.True(hand1_3.activeSelf);
    }

    [Fact]
    public void Released_item_slides_back_to_where_it_was_pressed()
    {
        // The first frame runs the lerp script's Start before anything is pressed, with the object
        // at the origin.
        var lerp = Add<VectorLerp>();
        var go = lerp.gameObject;
        Engine.Step(0.1f);
        // Pressed at the origin, moved to x 2 and released, the object is brought by one 0.1 s
        // frame to x 1.6, a fifth of the way back.
        Engine.Send(go, "OnMouseDown");
        go.transform.position = new Vector3(2, 0, 0);
        Engine.Send(go, "OnMouseUp");
        Engine.Step(0.1f);
        Assert.Equal(1.6f, go.transform.position.x, 4);

        // Pressing and releasing again with the object set to (5, 5) must give x 1.2 after one
        // frame, nowhere near 5.
        go.transform.position = new Vector3(5, 5, 0);
        Engine.Send(go, "OnMouseDown");
        Engine.Send(go, "OnMouseUp");
        Engine.Step(0.1f);
        Assert.Equal(1.2f, go.transform.position.x, 4);
        // A plate trigger stops the slide, so x stays at 1.2 through a further second of frames.
        Engine.Send(go, "OnTriggerEnter2D", Shown(tag: "plate"));
        Engine.Run(1f);
        Assert.Equal(1.2f, go.transform.position.x, 4);

        // resetlerp must bring the object exactly to the origin within half a second.
        lerp.resetlerp();
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(0, 0, 0), go.transform.position);
    }
}
