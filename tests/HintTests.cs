/*
 * These tests check when, and on which messages, the hint, plate, stage and particle objects are
 * shown. Timed cases use ShowsAt, which steps 0.1 s frames from a cleared clock, with Start on the
 * first frame. It requires each object to be hidden 0.1 s before its time and shown 0.1 s after.
 * Other cases toggle screens with SetActive, which calls OnEnable on their scripts, or send mouse
 * and trigger messages through Engine.Send. They then read object states and the engine log.
 */
using Host;
using UnityEngine;
using Xunit;

public class HintTests : Scene
{
    [Fact]
    public void Timed_hands_show_at_five_and_eight_seconds()
    {
        // Each hand is named after the field it fills: hand1 must show the first at 5 s, and
        // activateHand1 the second at 8 s.
        GameObject first = Hidden("Hand1"), second = Hidden("hand1");
        Add<hand1>(("Hand1", first));
        Add<activateHand1>(("hand1", second));
        ShowsAt((first, 5f), (second, 8f));
    }

    [Fact]
    public void Enabled_screens_reset_their_hands()
    {
        GameObject hand1 = Shown(), hand2 = Shown(), hand3 = Hidden();
        var screen5 = Hidden();
        // The screens are added while hidden, so Attach calls no OnEnable until the loop activates
        // them.
        Engine.Add<ChiceknLegWithoutFoilscreen5>(screen5, ("hand2", hand2));
        var foil = Hidden();
        Engine.Add<ChickenInFoil>(foil, ("hand1", hand1), ("hand2", hand2), ("hand3", hand3));
        // Two rounds check that re-enabling repeats the reset. Screen 5 hides hand2 at once and
        // shows it again between 0.9 and 1.1 s later. The foil screen hides hand1 and hand2 and
        // shows hand3, and the loop's last lines restore hand1 and hand3 for the next round.
        for (int enable = 0; enable < 2; enable++)
        {
            screen5.SetActive(true);
            Assert.False(hand2.activeSelf);
            Engine.Run(0.9f);
            Assert.False(hand2.activeSelf);
            Engine.Run(0.2f);
            Assert.True(hand2.activeSelf);
            screen5.SetActive(false);

            foil.SetActive(true);
            Assert.False(hand1.activeSelf);
            Assert.False(hand2.activeSelf);
            Assert.True(hand3.activeSelf);
            foil.SetActive(false);
            hand1.SetActive(true);
            hand3.SetActive(false);
        }
    }

    [Fact]
    public void Serving_plate_swaps_hands_shows_the_plate_and_goes()
    {
        GameObject hand1 = Hidden(), hand2 = Hidden(), plate = Hidden();
        var raw = Add<ServicePlateRawActivation>(("hand1", hand1), ("hand2", hand2), ("plate", plate),
            ("hand1AvtivationTime", 2f));
        // hand1 is shown by 2.3 s, from hand1AvtivationTime 2, and no Invoke named a method the
        // host could not find.
        Engine.Run(2.3f);
        Assert.True(hand1.activeSelf);
        Assert.DoesNotContain(Engine.Log, l => l.Contains("couldn't be called"));

        // A press swaps hand1 for hand2, and a 2D trigger and a 3D trigger each show the plate.
        Engine.Send(raw.gameObject, "OnMouseDown");
        Assert.False(hand1.activeSelf);
        Assert.True(hand2.activeSelf);
        Engine.Send(raw.gameObject, "OnTriggerEnter2D", Shown());
        Assert.True(plate.activeSelf);
        plate.SetActive(false);
        // The 3D trigger also hides hand2 and destroys the object, but Destroy only queues it. The
        // object therefore still tests true until the next frame ends.
        Engine.Send(raw.gameObject, "OnTriggerEnter", Shown());
        Assert.True(plate.activeSelf);
        Assert.False(hand2.activeSelf);
        Assert.True(raw.gameObject);
        Engine.Step(0.1f);
        Assert.False(raw.gameObject);

        hand1.SetActive(false);
        // This instance has only hand1 and PostPositionValue 3 set. It must keep hand1 hidden at x
        // 5 and show it once the object is moved to (3, 1, 0).
        var moved = Add<ServicePlateRawActivation>(("hand1", hand1), ("PostPositionValue", 3f));
        moved.transform.position = new Vector3(5, 0, 0);
        Engine.Step(0.1f);
        Assert.False(hand1.activeSelf);
        moved.transform.position = new Vector3(3, 1, 0);
        Engine.Step(0.1f);
        Assert.True(hand1.activeSelf);
    }

    [Fact]
    public void Spoon_clone_shows_its_hint_then_swaps_it_and_leaves_after_the_trigger()
    {
        GameObject hand1 = Hidden("hand1"), hand2 = Hidden(), timeline = Hidden();
        var clone = Add<SpoonCloneScript>(("hand1", hand1), ("hand2", hand2), ("spoonlcloneTimline", timeline),
            ("handACtivationTime", 1.5f));
        // The hint shows at handACtivationTime, 1.5 s.
        ShowsAt((hand1, 1.5f));

        // After the press and the trigger, the clone must stay active for 2.9 s and be hidden by
        // 3.1 s.
        Engine.Send(clone.gameObject, "OnMouseDown");
        Assert.False(hand1.activeSelf);
        Assert.True(hand2.activeSelf);
        Engine.Send(clone.gameObject, "OnTriggerEnter", Shown());
        Assert.True(timeline.activeSelf);
        Assert.False(hand2.activeSelf);
        Engine.Run(2.9f);
        Assert.True(clone.gameObject.activeSelf);
        Engine.Run(0.2f);
        Assert.False(clone.gameObject.activeSelf);
    }

    [Fact]
    public void Frying_steps_through_its_stages_then_the_stick_and_the_hint()
    {
        GameObject two = Hidden("stage 2"), three = Hidden("stage 3"), four = Hidden("stage 4"),
            particles = Hidden("particles"), stick = Hidden("stick"), hand1 = Hidden("hand1");
        // Each stage field takes an array of objects. The three stages, then the particles, the
        // stick timeline and hand1 must appear in that order, each within 0.1 s of its listed
        // time.
        Add<FryChickenLegs>(("fryChikn2ndsatge", new[] { two }), ("fryChikn3rdstage", new[] { three }),
            ("frychikn4thsatge", new[] { four }), ("particles", particles), ("stickTimeline", stick), ("hand1", hand1));
        ShowsAt((two, 5.9f), (three, 10.9f), (four, 14.9f), (particles, 15.9f), (stick, 16.9f), (hand1, 17.4f));
    }

    [Fact]
    public void Sparkles_come_in_turn_and_then_the_next_button()
    {
        GameObject[] shown = { Hidden("particle1"), Hidden("particle2"), Hidden("particle3"), Hidden("particle4"), Hidden("next") };
        // The four particles, then the next button, must appear in turn within 0.1 s of 2.1, 3.0,
        // 3.5, 4.0 and 5.2 s.
        Add<mixspoontimeline>(("particle1", shown[0]), ("particle2", shown[1]), ("particle3", shown[2]),
            ("particle4", shown[3]), ("nxtbutoon", shown[4]));
        ShowsAt((shown[0], 2.1f), (shown[1], 3.0f), (shown[2], 3.5f), (shown[3], 4.0f), (shown[4], 5.2f));
    }
}
