/*
 * Exercises scene components through a test harness. Each fact builds GameObjects with Shown or
 * Hidden and attaches a component, setting its fields by name through Engine.Add or Add. It then
 * fires Unity messages with Engine.Send, advances time with Engine.Step or Engine.Run, and asserts
 * active states, colours and Engine.Log entries. The field-name strings must match the component
 * fields exactly, odd spellings included.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneScriptTests : Scene
{
    [Fact]
    public void Foil_unwraps_in_three_taps_and_resets_to_stage_one()
    {
        // Only the first foil stage and the bare leg start shown, so each tap can be tracked as
        // one stage hiding and the next appearing.
        GameObject first = Shown(), second = Hidden(), third = Hidden(), fourth = Hidden(), leg = Shown();
        var foil = Hidden();
        var collider = foil.AddComponent<BoxCollider>();
        foil.AddComponent<AudioSource>();
        Engine.Add<aluminiumFoilScript>(foil, ("tapSound", new AudioClip { name = "tap" }), ("firstAluminiumfoil", first),
            ("secondAluminiumFoil", second), ("thirdAluminiumFoil", third), ("forthAluminiumFoil", fourth),
            ("chickenLegWithoutAluminiumfoil", leg), ("boxCollider", collider));
        // The collider is expected to be off as soon as the foil becomes active, and the Step then
        // advances 0.1 s before the first tap is sent.
        foil.SetActive(true);
        Assert.False(collider.enabled);
        Engine.Step(0.1f);

        // Each tap moves one stage forward: first to second, second to third, third to fourth.
        Engine.Send(foil, "OnMouseDown");
        Assert.False(first.activeSelf);
        Assert.True(second.activeSelf);
        Engine.Send(foil, "OnMouseDown");
        Assert.False(second.activeSelf);
        Assert.True(third.activeSelf);
        Engine.Send(foil, "OnMouseDown");
        Assert.False(third.activeSelf);
        Assert.True(fourth.activeSelf);
        // After the third tap both the foil and the bare leg are hidden and only the fourth stage
        // stays shown. The first stage is shown again, and three "PlayOneShot tap" entries are
        // expected in the log.
        Assert.False(foil.activeSelf || leg.activeSelf);
        Assert.True(first.activeSelf);
        Assert.Equal(3, Engine.Log.Count(l => l == "PlayOneShot tap"));

        // Reactivating without a Step shows that the cycle restarts: the next tap goes from first
        // to second again.
        foil.SetActive(true);
        Engine.Send(foil, "OnMouseDown");
        Assert.False(first.activeSelf);
        Assert.True(second.activeSelf);
    }

    [Fact]
    public void Drops_on_the_plate_start_their_timelines()
    {
        GameObject hand2 = Shown(), hand3 = Shown(), oil = Hidden(), plateTag = Shown(tag: "plate"), other = Shown(tag: "table");
        var bottle = Add<OilBottle>(("hand2", hand2), ("hand3", hand3), ("oilTimeline", oil)).gameObject;
        // A collision and a trigger with the "table"-tagged object must leave the oil timeline
        // hidden.
        Engine.Send(bottle, "OnCollisionEnter2D", other);
        Engine.Send(bottle, "OnTriggerEnter2D", other);
        Assert.False(oil.activeSelf);
        // A plate collision hides both hands and shows the oil timeline while the bottle stays
        // active. Only the later plate trigger hides the bottle.
        Engine.Send(bottle, "OnCollisionEnter2D", plateTag);
        Assert.False(hand2.activeSelf || hand3.activeSelf);
        Assert.True(oil.activeSelf && bottle.activeSelf);
        Engine.Send(bottle, "OnTriggerEnter2D", plateTag);
        Assert.False(bottle.activeSelf);

        GameObject plate = Shown(), fried = Hidden(), sound = Hidden();
        // The oil timeline is reset to hidden so the Plate check sees its own activation rather
        // than the bottle's.
        oil.SetActive(false);
        var item = Add<Plate>(("hand2", hand2), ("hand3", hand3), ("oilTimeline", oil), ("plate", plate),
            ("frychicken", fried), ("fryingsound", sound)).gameObject;
        Engine.Send(item, "OnTriggerEnter2D", other);
        Assert.True(item.activeSelf);
        Engine.Send(item, "OnTriggerEnter2D", plateTag);
        Assert.True(oil.activeSelf && fried.activeSelf);
        Assert.False(item.activeSelf || plate.activeSelf);
        // The frying sound is expected between 0.9 s and 1.1 s after the plate trigger: it is
        // still hidden after Run(0.9) and shown after a further 0.2 s.
        Engine.Run(0.9f);
        Assert.False(sound.activeSelf);
        Engine.Run(0.2f);
        Assert.True(sound.activeSelf);

        sound.SetActive(false);
        item.SetActive(true);
        // The collision path also hides the item, but 1.5 s later the sound stays hidden, so the
        // delayed sound is expected only from the trigger path.
        Engine.Send(item, "OnCollisionEnter2D", plateTag);
        Assert.False(item.activeSelf);
        Engine.Run(1.5f);
        Assert.False(sound.activeSelf);

        GameObject timeline = Hidden(), salted = Hidden();
        // salt reacts to a trigger from the "table"-tagged object, so it is expected to respond
        // without checking for a plate tag.
        Engine.Send(Add<salt>(("timeline", timeline), ("saltInPlate", salted)).gameObject, "OnTriggerEnter", other);
        Assert.True(timeline.activeSelf && salted.activeSelf);

        var next = Hidden();
        var bowl = Add<activatenextlvlbuttonLvl3>(("nxtlvlbuttontimeline", next)).gameObject;
        // A "plate" tag is ignored. Only "smallwhiteplate" shows the next-level timeline.
        Engine.Send(bowl, "OnTriggerEnter", plateTag);
        Assert.False(next.activeSelf);
        Engine.Send(bowl, "OnTriggerEnter", Shown(tag: "smallwhiteplate"));
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void Ingredient_is_scooped_on_click_and_poured_on_the_plate()
    {
        GameObject scoop = Hidden(), pour = Hidden(), child = Shown();
        var ingredient = Hidden();
        // The child lets the test check that pouring hides child objects while the ingredient
        // itself stays active.
        child.transform.SetParent(ingredient.transform);
        var image = ingredient.AddComponent<Image>();
        Engine.Add<OnTriggerandClickHandler>(ingredient, ("SpoonTakingIngredientsTimeline", scoop),
            ("SpoonPouring_Timleine", pour), ("disableobjectaftertrigger", true));
        ingredient.SetActive(true);
        Engine.Step(0.1f);
        // A click shows the scooping timeline. A bowl trigger does not pour, while a plate trigger
        // shows the pouring timeline, disables the Image and hides the child, with
        // disableobjectaftertrigger set to true.
        Engine.Send(ingredient, "OnMouseDown");
        Assert.True(scoop.activeSelf);
        Engine.Send(ingredient, "OnTriggerEnter2D", Shown(tag: "bowl"));
        Assert.False(pour.activeSelf);
        Engine.Send(ingredient, "OnTriggerEnter2D", Shown(tag: "plate"));
        Assert.True(pour.activeSelf);
        Assert.False(image.enabled || child.activeSelf);
        Assert.True(ingredient.activeSelf);
    }

    [Fact]
    public void Spoon_tap_takes_sauce_then_hands_over_to_its_clone()
    {
        GameObject timeline = Hidden(), sauce = Hidden(), clone = Hidden();
        var spoon = Add<Spoon>(("spoonTimeline", timeline), ("sauce", sauce), ("spoonClone", clone)).gameObject;
        Engine.Send(spoon, "OnMouseDown");
        Assert.True(timeline.activeSelf);
        // The runs use 0.05 s steps. The sauce appears between 0.4 s and 0.5 s after the tap, and
        // the spoon hands over to its clone between 1.4 s and 1.55 s.
        Engine.Run(0.4f, 0.05f);
        Assert.False(sauce.activeSelf);
        Engine.Run(0.1f, 0.05f);
        Assert.True(sauce.activeSelf);
        Engine.Run(0.9f, 0.05f);
        Assert.True(spoon.activeSelf);
        Assert.False(clone.activeSelf);
        Engine.Run(0.15f, 0.05f);
        Assert.False(spoon.activeSelf);
        Assert.True(clone.activeSelf);
    }

    [Fact]
    public void Image_and_chilli_fade_in()
    {
        var fade = Shown();
        var image = fade.AddComponent<Image>();
        image.color = new Color(1, 1, 1, 0);
        Engine.Add<AutoTranspency>(fade, ("transpencyValue", 0.2f));
        var chilli = Shown();
        var sprite = chilli.AddComponent<SpriteRenderer>();
        sprite.color = new Color(1, 0, 0, 0);
        Engine.Add<RedChilli>(chilli, ("transpencyFActor", 4f));
        // After 2 s the image alpha goes from 0 to 0.4, which is 0.2 per second. The chilli alpha
        // goes from 0 to 0.5, and its red tint is expected to become white.
        Engine.Run(2f);
        Assert.Equal(0.4f, image.color.a, 4);
        Assert.Equal((1f, 1f, 1f), (sprite.color.r, sprite.color.g, sprite.color.b));
        Assert.Equal(0.5f, sprite.color.a, 4);
    }

    [Fact]
    public void Bursts_play_and_clicks_sound()
    {
        var hub = Shown();
        hub.AddComponent<AudioSource>();
        ParticleSystem plate = Shown().AddComponent<ParticleSystem>(), dessert = Shown().AddComponent<ParticleSystem>(),
            salad = Shown().AddComponent<ParticleSystem>();
        var p = Engine.Add<particles>(hub, ("partcielsforplate", plate), ("particlesforDessert", dessert), ("particlesForSalad", salad),
            ("iTemSelectSound", new AudioClip { name = "item" }), ("gridSeleSound", new AudioClip { name = "grid" }));
        // Each play method must start its own particle system. The two sound methods log one
        // PlayOneShot each in call order, and nothing else may appear in the log.
        Engine.Step(0.1f);
        p.particlforplate();
        p.partforDessert();
        p.particForSalad();
        Assert.True(plate.isPlaying && dessert.isPlaying && salad.isPlaying);
        p.iTemSelectSoundd();
        p.gridSeleSoundd();
        Assert.Equal(new[] { "PlayOneShot item", "PlayOneShot grid" }, Engine.Log);
    }

    [Fact]
    public void Eating_counts_five_bites_then_the_end_panel_follows()
    {
        // The masks are named eatingmask1 to eatingmask17 because each name doubles as the field
        // key passed to Add.
        var masks = Enumerable.Range(1, 17).Select(i => Hidden($"eatingmask{i}")).ToArray();
        GameObject button = Hidden(), panel = Hidden(), leg = Shown(), dessert = Shown(), salad = Shown(), sparkles = Shown();
        var eat = Add<eatingDetectButtons>(masks.Select(m => (m.name, (object)m)).Concat(new (string, object)[] {
            ("BtnForEndpanel", button), ("EndPanel", panel), ("chickenleg", leg), ("desert", dessert), ("salad", salad),
            ("nxtbtn2particles", sparkles) }).ToArray());
        System.Action[] uncounted = { eat.button1Activate, eat.buttons4Activate, eat.button6Activate, eat.button7Activate,
            eat.button8Actiavte, eat.button9Actiavet, eat.button10Actiavet, eat.button12ACtive, eat.button13active,
            eat.button14ACtive, eat.button16Active, eat.button17Active };
        System.Action[] counted = { eat.button2Activate, eat.buttons3Activate, eat.button5Active, eat.button11Active, eat.button15Active };
        // Twelve uncounted taps plus four counted ones show 16 masks. Three seconds later the
        // end-panel button is still hidden, so only the fifth counted bite can lead to it.
        foreach (var tap in uncounted.Concat(counted.Take(4))) tap();
        Assert.Equal(16, masks.Count(m => m.activeSelf));
        Engine.Run(3f);
        Assert.False(button.activeSelf);

        // The fifth counted bite shows all 17 masks. The button must then appear between 2.0 s and
        // 2.2 s later.
        counted[4]();
        Assert.True(masks.All(m => m.activeSelf));
        Engine.Run(2f);
        Assert.False(button.activeSelf);
        Engine.Run(0.2f);
        Assert.True(button.activeSelf);

        // StartEndpanel shows the panel and hides the leg, dessert, salad and sparkles.
        eat.StartEndpanel();
        Assert.True(panel.activeSelf);
        Assert.False(leg.activeSelf || dessert.activeSelf || salad.activeSelf || sparkles.activeSelf);
    }

    [Fact]
    public void Exit_panel_hides_its_particles_on_each_showing()
    {
        var particles = Shown();
        var panel = Hidden();
        var exit = Engine.Add<exitPanel>(panel, ("particles", particles));
        // Every time the panel is shown its particles are hidden, even when ParticlesOn ran before
        // the panel was hidden and shown again.
        panel.SetActive(true);
        Assert.False(particles.activeSelf);
        exit.ParticlesOn();
        Assert.True(particles.activeSelf);
        exit.particlesOff();
        Assert.False(particles.activeSelf);
        exit.ParticlesOn();
        panel.SetActive(false);
        panel.SetActive(true);
        Assert.False(particles.activeSelf);
    }

    [Fact]
    public void Level_two_starts_after_five_and_a_half_seconds()
    {
        var start = Hidden("LevelStart_T");
        var ingredient = Shown();
        // The ingredient gets a child and a handler so that the manager's private
        // onTriggerandClickHandler field can be compared with it by reflection.
        Shown().transform.SetParent(ingredient.transform);
        var handler = ingredient.AddComponent<OnTriggerandClickHandler>();
        var manager = Add<Scene2LevelManager>(("LevelStart_T", start));
        var playables = Add<Scene2PlayableHandler>().gameObject;
        // The "LevelStart_T" timeline is checked to appear at 5.5 s.
        ShowsAt((start, 5.5f));
        Assert.Same(handler, typeof(Scene2LevelManager).GetField("onTriggerandClickHandler",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(manager));
        // Disabling the playables object completes the expected log: "enabled" and "start timelne"
        // come first, then "dsiabled". The strings are compared verbatim, so their spelling must
        // match.
        playables.SetActive(false);
        Assert.Equal(new[] { "enabled", "start timelne", "dsiabled" }, Engine.Log);
    }
}
