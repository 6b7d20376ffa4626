using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays its scene in the engine's stand-in, frame by frame
public class GameTests
{
    public GameTests()
    {
        Engine.Clear();
        SceneManager.LoadScene("Racetrack 3 laps");
    }

    static void Play(int frames, float seconds = 0.25f)
    {
        for (int i = 0; i < frames; i++) Engine.Frame(seconds);
    }

    static T Add<T>(string name = "Object", string tag = "Untagged") where T : Component, new() =>
        new GameObject(name) { tag = tag }.AddComponent<T>();

    static Transform At(float x, float y)
    {
        Transform waypoint = new GameObject("Waypoint").transform;
        waypoint.position = new Vector3(x, y, 0);
        return waypoint;
    }

    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    /// <summary>
    /// Leaving the ramp starts the jump; 40 frames of 0.25 s give 10 s to land, after which the
    /// scale must be back to one. A peak of 1 means no jump.
    /// </summary>
    static float Jump(Transform buggy, Collider2D ramp)
    {
        buggy.gameObject.SendMessage("OnTriggerExit2D", ramp);
        float peak = 0;
        for (int i = 0; i < 40; i++)
        {
            Play(1);
            peak = Math.Max(peak, buggy.localScale.x);
        }
        Assert.Equal(Vector3.one, buggy.localScale);
        return peak;
    }

    [Fact]
    public void CountdownHoldsTheRaceUntilItEnds()
    {
        Racetrack.Load();
        Behaviour[] held = { Find<Car2DController>("Baja buggy blue"), Find<AICarMovement>("Baja buggy green"),
            Find<AICarMovement>("Baja buggy red"), Find<AICarMovement>("Baja buggy yellow"), Find<Timer1>("GameManager") };
        Button[] buttons = { Find<Button>("Accelerate"), Find<Button>("Brake"), Find<Button>("Pause") };
        List<string> shown = new List<string>();
        // Each of 11 frames, up to 2.75 s, must show exactly one label with everything held; the
        // labels run 3, 2, 1.
        for (int i = 0; i < 11; i++)
        {
            Play(1);
            shown.Add(GUI.labels.Single());
            Assert.DoesNotContain(held, b => b.enabled);
            Assert.DoesNotContain(buttons, b => b.interactable);
        }
        Assert.Equal(new[] { "3", "2", "1" }, shown.Distinct());
        Timer timer = Find<Timer>("GameManager");
        Assert.True(timer.countdownSource.isPlaying);
        Assert.Same(timer.countdown, timer.countdownSource.clip);

        // At 3 s the countdown is over: no label, everything on.
        Play(1);
        Assert.Empty(GUI.labels);
        Assert.All(held, b => Assert.True(b.enabled));
        Assert.All(buttons, b => Assert.True(b.interactable));
    }

    [Fact]
    public void RaceClockCountsFromItsSwitchOnAndStopsWithTime()
    {
        Timer1 clock = Add<Timer1>();
        clock.guiTimer = clock.gameObject.AddComponent<Text>();
        clock.enabled = false;
        Play(8);
        clock.enabled = true;
        // While disabled the clock neither starts nor updates. Then 240 frames are 60 s, yet it
        // shows 59.75, because the switch-on frame adds nothing; 62 more frames add 15.5 s,
        // reaching 75.25, written 01:15:25.
        Play(240);
        Assert.Equal("00:59:75", clock.guiTimer.text);
        Play(62);
        Assert.Equal("01:15:25", clock.guiTimer.text);

        // With timeScale 0 deltaTime and Time.time stand still, so the clock freezes; the next
        // test's constructor sets the scale back to 1.
        Time.timeScale = 0;
        Play(10);
        Assert.Equal("01:15:25", clock.guiTimer.text);
        Assert.Equal(75.25f, clock.EndRace());
    }

    [Fact]
    public void BlueBuggyDrivesFromTheButtonsOnlyWhileEnabled()
    {
        Racetrack.Load();
        GameObject blue = GameObject.Find("Baja buggy blue");
        Car2DController car = blue.GetComponent<Car2DController>();
        Sounds sounds = blue.GetComponent<Sounds>();
        Rigidbody2D rb = blue.GetComponent<Rigidbody2D>();
        car.AcceleratePressed();
        // The countdown holds the car for these 11 frames, so the pressed button has not moved it
        // yet.
        Play(11);
        Assert.Equal(new Vector3(-3, -5, 0), blue.transform.position);

        // Acceleration 5 at 0.25 s a frame adds 1.25, reaching speedForce 10 in 8 frames, well
        // inside 20.
        Play(20);
        Assert.Equal(car.speedForce, rb.velocity.magnitude, 3);
        Assert.True(sounds.soundPrefabAc.isPlaying);
        Assert.Same(sounds.accelerate, sounds.soundPrefabAc.clip);

        car.AccelerateReleased();
        car.BrakePressed();
        // Braking at 10 moves speed 2.5 a frame, from 10 to -4 in 6 frames; the car then reverses
        // straight down.
        Play(12);
        Assert.Equal(new Vector2(0, -car.reverseSpeed), rb.velocity);
        Assert.True(sounds.soundPrefabRv.isPlaying);
        Assert.Same(sounds.reverse, sounds.soundPrefabRv.clip);

        car.RightPressed();
        // Right sets steering to -1; reversing at -4 the turn is -1 × 90 × 0.25 × (-4 / 10) = +9
        // degrees, so z rises.
        Play(1);
        Assert.True(blue.transform.eulerAngles.z > 0);
    }

    [Fact]
    public void WheelTurnsWhileHeldAndReturnsToTheBlueBuggy()
    {
        new GameObject("Baja buggy blue") { tag = "Blue" }.transform.eulerAngles = new Vector3(0, 0, 30);
        WheelTurning wheel = Add<WheelTurning>("Wheel");
        wheel.LeftPressed();
        Play(1);
        Assert.Equal(new Vector3(0, 0, 28), wheel.transform.localRotation.eulerAngles);
        wheel.LeftReleased();
        Play(1);
        Assert.Equal(new Vector3(0, 0, 30), wheel.transform.eulerAngles);
    }

    [Fact]
    public void ComputerBuggyDrivesItsWaypointsRoundAndJumpsAtFullSpeed()
    {
        AICarMovement ai = Add<AICarMovement>("Baja buggy green", "Green");
        ai.gameObject.AddComponent<Rigidbody2D>();
        ai.waypoints = new[] { At(0, 4), At(4, 4), At(4, 0) };
        // The -1 seed gives Last() a value before the first waypoint is reached.
        List<int> reached = new List<int> { -1 };
        for (int i = 0; i < 45; i++)
        {
            // At speed 8 each 0.05 s frame moves 0.4, 18 in all, about the 4 + 4 + 4 + 5.7 of the
            // loop back to the first waypoint.
            Play(1, 0.05f);
            int near = Array.FindIndex(ai.waypoints, w => (w.position - ai.transform.position).magnitude < ai.reachDistance);
            if (near >= 0 && near != reached.Last()) reached.Add(near);
        }
        Assert.Equal(new[] { -1, 0, 1, 2, 0 }, reached);
        Assert.Equal(ai.maxSpeed, ai.GetComponent<Rigidbody2D>().velocity.magnitude, 3);

        ai.gameObject.AddComponent<SmoothAnimBot>();
        Play(1, 0.05f);
        Assert.Equal(1.1f, Jump(ai.transform, Add<Collider2D>("Ramp", "53")), 3);
    }

    [Fact]
    public void BlueBuggyJumpsOnlyOnThisSceneRampTags()
    {
        Racetrack.Load();
        // One frame runs Start on every script before any message is sent.
        Play(1);
        Transform blue = GameObject.Find("Baja buggy blue").transform;
        Sounds sounds = blue.GetComponent<Sounds>();
        Assert.Equal(1, Jump(blue, Add<Collider2D>("Ramp", "1")));
        Assert.False(sounds.soundPrefabJmp.isPlaying);

        // Two objects are named Ramp now; Find returns the first in the live list, the scene's
        // ramp, not the one added above.
        Assert.True(Jump(blue, Find<Collider2D>("Ramp")) > 1);
        Assert.True(sounds.soundPrefabJmp.isPlaying);
        Assert.Same(sounds.jump, sounds.soundPrefabJmp.clip);
    }

    [Fact]
    public void WallHitsSoundForTheBlueBuggyAndBuggyHitsForAny()
    {
        Racetrack.Load();
        Play(1);
        GameObject buggy = GameObject.Find("Baja buggy blue");
        Sounds sounds = buggy.GetComponent<Sounds>();
        AudioSource source = sounds.soundPrefabCol;
        // Each hit comes from a fresh object with the given tag.
        void Hit(string tag) => buggy.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("Other") { tag = tag } });

        buggy.tag = "Untagged";
        Hit("Hit");
        Assert.False(source.isPlaying);
        Hit("Red");
        Assert.True(source.isPlaying);
        Assert.Same(sounds.collisionCars, source.clip);

        // Pause clears isPlaying, so the next hit must start the source again.
        source.Pause();
        buggy.tag = "Blue";
        Hit("Hit");
        Assert.True(source.isPlaying);
        Assert.Same(sounds.collisions, source.clip);
    }

    [Fact]
    public void LapsCountInOrderAndTheBlueFinishShowsTimeAndPlace()
    {
        Racetrack.Load();
        Object.FindObjectOfType<TypeAndLaps>().laps = 2;
        // 14 frames, 3.5 s, end the countdown and run CarLapCounter.Start, which sets the expected
        // trigger; without it every crossing would be out of order.
        Play(14);
        CarLapCounter blue = Find<CarLapCounter>("Baja buggy blue");
        void Cross(string buggy, params int[] triggers)
        {
            foreach (int i in triggers) GameObject.Find("Lap trigger " + i).SendMessage("OnTriggerEnter2D", Find<Collider2D>(buggy));
        }

        // The ramp's collider belongs to no buggy with a lap counter.
        Cross("Ramp", 0, 1, 2, 3, 0);
        // Green's first 0 is the start and each later 0 a lap, so its second 0 reaches the 2 set
        // above and it finishes, with no scene load as it is not Blue.
        Cross("Baja buggy green", 0, 1, 2, 3, 0, 1, 2, 3, 0);
        // Blue's second 0 is lap 1; the repeated 0 is out of order and ignored, so after 1, 2, 3
        // it awaits 0.
        Cross("Baja buggy blue", 0, 1, 2, 3, 0, 0, 1, 2, 3);
        Assert.Equal(1, blue.lap);
        Assert.Equal("Racetrack 3 laps", SceneManager.GetActiveScene().name);

        string clock = Find<Text>("Race clock").text;
        // This 0 is blue's second lap: it finishes second, after green, and loads Results with the
        // clock text read above.
        Cross("Baja buggy blue", 0);
        TimerEPosicao result = Find<TimerEPosicao>("FacebookObjects");
        Assert.Equal(("Results", clock, 2), (SceneManager.GetActiveScene().name, result.time, result.facePosicao));
        Text shown = Racetrack.LoadResults();
        Play(1);
        Assert.Equal(clock, shown.text);
    }

    [Fact]
    public void RaceTimeIsCopiedIntoTheWinTextAfterALoad()
    {
        ShowTIme show = Add<ShowTIme>();
        show.timeText = Add<Text>();
        show.timeText.text = "01:02:03";
        // The frame runs the script while timeText lives; the load then drops that object, so
        // SetTime must use a time already held.
        Play(1);
        SceneManager.LoadScene("Results");
        show.winText = Add<Text>();
        show.SetTime();
        Assert.Equal("01:02:03", show.winText.text);
    }

    [Fact]
    public void PauseFreezesAndMutesUntilTheNextSceneAwakens()
    {
        Pause pause = Add<Pause>();
        (pause.pauseMenu, pause.controls) = (new GameObject("Pause menu"), Add<Canvas>("Canvas"));
        pause.OpenPauseMenu();
        Assert.Same(pause.controls.transform, GameObject.Find("Pause menu(Clone)").transform.parent);
        Assert.Equal((0f, true, 0f), (Time.timeScale, AudioListener.pause, AudioListener.volume));

        SceneManager.LoadScene("Racetrack 1 laps");
        Add<SOundAwakening>();
        // With timeScale still 0 the frame adds no time, yet it runs Awake, Start and Update,
        // after which the sound is restored.
        Play(1);
        Assert.Equal((false, 1f), (AudioListener.pause, AudioListener.volume));
    }

    [Fact]
    public void SliderVolumeReachesTheListenerAndOutlivesASceneLoad()
    {
        Add<Volume>("VolumeHandler");
        Slider slider = Add<Slider>();
        slider.gameObject.AddComponent<VolumeHandle>();
        Play(1);
        slider.value = 0.4f;
        Play(1);
        Assert.Equal(0.4f, AudioListener.volume);

        SceneManager.LoadScene("Racetrack 1 laps");
        slider = Add<Slider>();
        slider.gameObject.AddComponent<VolumeHandle>();
        Play(1);
        Assert.Equal(0.4f, slider.value);
    }

    [Fact]
    public void RiverSpawnsOnceUnderTheCanvasAndGoesOnItsRemovalTag()
    {
        RiverSpawn spawn = Add<RiverSpawn>();
        (spawn.river, spawn.controls) = (new GameObject("River"), new GameObject("Canvas"));
        void Leave(string tag) => spawn.gameObject.SendMessage("OnTriggerExit2D", Add<Collider2D>("Zone", tag));
        // Copies looks through live objects only, so a destroyed copy drops out of it.
        GameObject[] Copies() => Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.name == "River(Clone)").Select(t => t.gameObject).ToArray();

        Leave("13");
        Leave("78");
        GameObject copy = Copies().Single();
        Assert.Same(spawn.controls.transform, copy.transform.parent);
        Leave("92");
        Assert.Empty(Copies());
        // The destroyed copy also tests false through Object's bool conversion.
        Assert.False(copy);
    }

    [Fact]
    public void AdBannerShowsTheFirstImage()
    {
        SelectAd ad = Add<SelectAd>();
        Image banner = ad.gameObject.AddComponent<Image>();
        (ad.imagem1, ad.imagem2) = (new Sprite(), new Sprite());
        Play(1);
        Assert.Same(ad.imagem1, banner.sprite);
    }
}
