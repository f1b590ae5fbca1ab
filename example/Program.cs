// The host's and the scene's part: builds the scripts' scene and plays frames with input.
using System;
using UnityEngine;
using UnityEngine.UI;
using static RewindManager;

public static class Program
{
    /// <summary>
    /// Shared with Step, which prints their state; Main sets both before the first Step.
    /// </summary>
    static HumanSprint human;
    static RewindDemoScene demo;

    public static HumanSprint Human(GameObject camera)
    {
        var body = new GameObject();
        var sprint = body.AddComponent<HumanSprint>();
        // maxValue must come before value: the setter clamps to the range, so with the default
        // maxValue of 1 a value of 100 would be stored as 1.
        sprint._HumanStamina = new Slider { maxValue = 100, value = 100 };
        sprint._HumanCtrl = body.AddComponent<PlayerControl>();
        body.AddComponent<PlayerController>().Camera_ = camera;
        return sprint;
    }

    public static RewindDemoScene Demo()
    {
        var body = new GameObject();
        // Components join the engine's scene as they are added and get Start on the next frame;
        // list order sets call order, so RewindManager is called ahead of RewindDemoScene.
        body.AddComponent<RewindManager>();
        var scene = body.AddComponent<RewindDemoScene>();
        scene._StartRewind = new GameObject();
        scene._StopRewind = new GameObject();
        scene._Rewind = true;
        return scene;
    }

    public static void Play(int frames)
    {
        // Each frame lasts 0.1 s, so 10 frames make one second of play at timeScale 1.
        for (int i = 0; i < frames; i++) Engine.Frame(0.1f);
    }

    static void Step(string what, int frames)
    {
        Play(frames);
        var t = human.transform;
        Console.WriteLine($"{what}: walkSpeed {human._HumanCtrl.walkSpeed}, stamina {human._HumanStamina.value}, " +
            $"x {t.position.x:0.#}, yaw {t.localEulerAngles.y}; floats {string.Join(", ", MyRewindFloat)}; " +
            $"bools {string.Join(", ", MyRewindBool)}; Start {demo._StartRewind.activeSelf}, Stop {demo._StopRewind.activeSelf}");
    }

    static void Main()
    {
        var camera = new GameObject();
        human = Human(camera);
        demo = Demo();
        // A yaw of 90 degrees turns the stub's forward to about (1, 0, 0), so walking shows in x,
        // which Step prints.
        camera.transform.localEulerAngles = new Vector3(0, 90, 0);
        Input.SetAxis("Vertical", 1);
        human._SprintFunction(true);
        Step("sprinting 1 s", 10);
        human._SprintFunction(false);
        Step("walking 1 s", 10);
        Input.SetAxis("Vertical", 0);
        demo.StartRewindThroughCanvas();
        Step("rewinding 1 s", 10);
        // A key counts as down for one frame only, since Engine.Frame clears Input at the end of
        // every frame.
        Input.Press(KeyCode.F);
        Step("F held 1 s", 10);
        Input.Release(KeyCode.F);
        Step("F released 1 s", 10);
        Input.Press(KeyCode.R);
        Step("R pressed", 1);
        demo.StopRewindThroughCanvas();
        Step("rewind stopped 1 s", 10);
        // Labels are cleared before each OnGUI pass, so these are the last frame's only.
        Console.WriteLine("info window: " + string.Join(" | ", GUI.Labels));
    }
}
