// The start of the game: plays the Unity engine's part for one race with the stand-in of stubs/.
// It loads the scene "Racetrack 3 laps", plays frames with the player's touches and the trigger
// events the physics engine would send, loads the results scene the finish asks for, and prints
// what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Racetrack.Load();
GameObject blue = GameObject.Find("Baja buggy blue");
GameObject[] touched = { blue, GameObject.Find("Wheel") };
Button accelerate = GameObject.Find("Accelerate").GetComponent<Button>();
Text clock = GameObject.Find("Race clock").GetComponent<Text>();
CarLapCounter[] cars = UnityEngine.Object.FindObjectsOfType<CarLapCounter>();
AudioSource[] sources = UnityEngine.Object.FindObjectsOfType<AudioSource>();
// Zones are the colliders without a Rigidbody2D, that is the lap triggers and ramps; Buggy adds a
// Rigidbody2D to each buggy's own collider.
Collider2D[] zones = UnityEngine.Object.FindObjectsOfType<Collider2D>().Where(z => !z.GetComponent<Rigidbody2D>()).ToArray();
// Buggy and zone pairs that overlapped last frame, so enter and exit messages go out only when
// that changes.
HashSet<(CarLapCounter, Collider2D)> inside = new HashSet<(CarLapCounter, Collider2D)>();
HashSet<AudioSource> playing = new HashSet<AudioSource>();
Dictionary<CarLapCounter, int> laps = cars.ToDictionary(c => c, c => 0);
// steer is "" until Accelerate is pressed, then "None", "Left" or "Right" for the steering button
// held.
string shown = "", label = "", steer = "";
int corner = 0;

void Touch(string button, string action)
{
    // A script on either object that lacks the named method is skipped.
    foreach (GameObject g in touched) g.SendMessage(button + action);
    Console.WriteLine($"touch: {button} {action.ToLower()}");
}

// Runs until a scene load changes the active scene, as the blue buggy's finish does, or for 9000
// frames, 300 seconds at 1/30 s each.
for (int frame = 0; SceneManager.GetActiveScene().name == "Racetrack 3 laps" && frame < 9000; frame++)
{
    Engine.Frame(1 / 30f);

    // The physics engine: a buggy entering or leaving a trigger zone
    foreach (CarLapCounter car in cars)
    {
        foreach (Collider2D zone in zones)
        {
            // Overlap is plain distance: a buggy less than 2.5 from a zone's position is inside
            // it.
            bool now = (zone.transform.position - car.transform.position).magnitude < Racetrack.triggerRadius;
            if (now == inside.Contains((car, zone))) continue;
            string message = now ? "OnTriggerEnter2D" : "OnTriggerExit2D";
            // The zone hears first, then the buggy, each getting the other's collider.
            if (now) inside.Add((car, zone)); else inside.Remove((car, zone));
            zone.gameObject.SendMessage(message, car.GetComponent<Collider2D>());
            car.gameObject.SendMessage(message, zone);
        }
        if (car.lap != laps[car]) Console.WriteLine($"{car.gameObject.name}: lap {laps[car] = car.lap}");
    }

    // What the screen shows and the speakers start
    if (string.Join(" ", GUI.labels) != label) Console.WriteLine((label = string.Join(" ", GUI.labels)) == "" ? "countdown over" : "countdown: " + label);
    // HashSet.Add is false for a source already in the set, so each start prints once; the s test
    // skips destroyed sources.
    foreach (AudioSource s in sources.Where(s => s && s.isPlaying && playing.Add(s))) Console.WriteLine($"sound: {s.clip.name}");
    playing.RemoveWhere(s => !s.isPlaying);
    // The clock reads mm:ss:cc; [..5] keeps minutes and seconds.
    string view = $"{clock.text[..5]}  speed {blue.GetComponent<Rigidbody2D>().velocity.magnitude:0}  jump scale {blue.transform.localScale.x:0.00}";
    if (view != shown) Console.WriteLine(shown = view);

    // The player: accelerates once the buttons come on and steers for the next corner
    if (accelerate.interactable && steer == "")
    {
        // Pressed once, on the first frame the button is interactable; steer then leaves "".
        Touch("Accelerate", "Pressed");
        steer = "None";
    }
    Vector3 ahead = Racetrack.corners[corner] - blue.transform.position;
    if (ahead.magnitude < Racetrack.triggerRadius) corner = (corner + 1) % Racetrack.corners.Length;
    // Signed angle in degrees from heading to target, in [-180, 180): Atan2(-x, y) matches
    // Transform.up, (-sin z, cos z), and adding 540 keeps the second % positive, as C#'s % keeps
    // the sign. Target (40, 0) from the origin at z = 0 gives -90, then 450, then 90, so off = -90
    // and the player steers right.
    float off = ((Mathf.Atan2(-ahead.x, ahead.y) * Mathf.Rad2Deg - blue.transform.eulerAngles.z) % 360 + 540) % 360 - 180;
    string wanted = steer == "" ? "" : off > 5 ? "Left" : off < -5 ? "Right" : "None";
    if (wanted != steer)
    {
        // Release comes before press because Car2DController's release handlers set steering to 0,
        // so the other order would cancel the new press.
        if (steer != "None") Touch(steer, "Released");
        if (wanted != "None") Touch(wanted, "Pressed");
        steer = wanted;
    }
}

Text time = Racetrack.LoadResults();
Engine.Frame(1 / 30f);
// After a finish the load has dropped each object not kept by DontDestroyOnLoad, so this Find
// needs FacebookObjects to have been kept.
Console.WriteLine($"{SceneManager.GetActiveScene().name}: race time {time.text}, place {GameObject.Find("FacebookObjects").GetComponent<TimerEPosicao>().facePosicao}");

public static class Racetrack
{
    // The track's corners, where the lap triggers stand and the computer buggies turn
    public static readonly Vector3[] corners = { new Vector3(0, 0, 0), new Vector3(0, 40, 0), new Vector3(40, 40, 0), new Vector3(40, 0, 0) };
    /// <summary>
    /// Both the zones' trigger size and how near the player must come to a corner.
    /// </summary>
    public const float triggerRadius = 2.5f;

    // The scene's objects, as its scene file holds them
    public static void Load()
    {
        // The load goes first because it drops every object existing then; objects made earlier
        // would be gone.
        SceneManager.LoadScene("Racetrack 3 laps");
        new GameObject("TypeAndLaps").AddComponent<TypeAndLaps>().laps = 3;
        new GameObject("VolumeHandler").AddComponent<Volume>();
        Text clock = new GameObject("Race clock").AddComponent<Text>();
        clock.text = "00:00:00";
        new GameObject("FacebookObjects").AddComponent<TimerEPosicao>().tempo = clock;

        TrackLapTrigger[] triggers = corners.Select((c, i) => Zone("Lap trigger " + i, c).AddComponent<TrackLapTrigger>()).ToArray();
        // A ring 0, 1, 2, 3, 0: the order CarLapCounter requires.
        for (int i = 0; i < triggers.Length; i++) triggers[i].next = triggers[(i + 1) % triggers.Length];
        Zone("Ramp", new Vector3(0, 12, 0), "11");
        Zone("Ramp end", new Vector3(0, 30, 0), "12");

        // Buggies stand at y = -5; blue at x = -3 is about 5.8 from lap trigger 0, outside the 2.5
        // radius.
        GameObject blue = Buggy("Baja buggy blue", "Blue", -3, triggers[0]);
        Car2DController player = blue.AddComponent<Car2DController>();
        Sounds sounds = blue.AddComponent<Sounds>();
        (sounds.collisions, sounds.collisionCars, sounds.accelerate) = (Clip("wall hit"), Clip("buggy hit"), Clip("accelerate"));
        (sounds.drift, sounds.reverse, sounds.jump) = (Clip("braking"), Clip("reverse"), Clip("jump"));
        (sounds.soundPrefabCol, sounds.soundPrefabAc, sounds.soundPrefabBr) = (Source(), Source(), Source());
        (sounds.soundPrefabEn, sounds.soundPrefabRv, sounds.soundPrefabJmp) = (Source(Clip("engine")), Source(), Source());
        blue.AddComponent<SmoothAnim>();

        AICarMovement green = null;
        foreach ((string name, string tag, float speed) in new[] { ("green", "Green", 11f), ("red", "Red", 9f), ("yellow", "Untagged", 8f) })
        {
            // Placed at x = speed - 10: green at 1, red at -1, yellow at -2.
            GameObject bot = Buggy("Baja buggy " + name, tag, speed - 10, triggers[0]);
            // Its waypoints are the lap triggers, in ring order.
            AICarMovement ai = bot.AddComponent<AICarMovement>();
            (ai.maxSpeed, ai.waypoints) = (speed, triggers.Select(t => t.transform).ToArray());
            bot.AddComponent<SmoothAnimBot>();
            // Keeps the first bot, the green one, for the Timer.
            green ??= ai;
        }

        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<Timer1>().guiTimer = clock;
        Timer timer = manager.AddComponent<Timer>();
        (timer.countdown, timer.countdownSource, timer.player, timer.greenCar) = (Clip("countdown"), manager.AddComponent<AudioSource>(), player, green);
        (timer.button1, timer.button2, timer.button3) = (Button("Accelerate"), Button("Brake"), Button("Pause"));
        new GameObject("Wheel").AddComponent<WheelTurning>();
    }

    // The results scene: SetTimer shows the race time
    public static Text LoadResults()
    {
        Text time = new GameObject("Race time").AddComponent<Text>();
        time.gameObject.AddComponent<SetTimer>().contador = time;
        return time;
    }

    // A trigger zone, or a buggy's body
    static GameObject Zone(string name, Vector3 position, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.position = position;
        g.AddComponent<Collider2D>();
        return g;
    }

    static GameObject Buggy(string name, string tag, float x, TrackLapTrigger start)
    {
        GameObject g = Zone(name, new Vector3(x, -5, 0), tag);
        g.AddComponent<Rigidbody2D>();
        CarLapCounter laps = g.AddComponent<CarLapCounter>();
        (laps.first, laps.resultsScene) = (start, "Results");
        return g;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static AudioSource Source(AudioClip clip = null)
    {
        AudioSource source = new GameObject("Sound").AddComponent<AudioSource>();
        source.clip = clip;
        return source;
    }

    static Transform Button(string name) => new GameObject(name).AddComponent<Button>().transform;
}
