// The host's and the scene's part: builds the scene that the scripts expect and plays frames with input.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // A human with a full stamina Slider (max 100), walking with PlayerControl and turning with the camera.
    public static HumanSprint Human(GameObject camera)
    {
        var human = new GameObject();
        var sprint = human.AddComponent<HumanSprint>();
        sprint._HumanStamina = new Slider { maxValue = 100, value = 100 };
        sprint._HumanCtrl = human.AddComponent<PlayerControl>();
        human.AddComponent<PlayerController>().Camera_ = camera;
        return sprint;
    }

    // The demo object, with the rewind manager and the canvas's Start and Stop buttons.
    public static RewindDemoScene Demo()
    {
        var demo = new GameObject();
        demo.AddComponent<RewindManager>();
        var scene = demo.AddComponent<RewindDemoScene>();
        scene._StartRewind = new GameObject();
        scene._StopRewind = new GameObject();
        scene._Rewind = true;
        return scene;
    }

    public static void Play(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / 0.1f); i++) Engine.Frame(0.1f);
    }

    static void Main()
    {
        var camera = new GameObject();
        var human = Human(camera);
        var demo = Demo();
        camera.transform.localEulerAngles = new Vector3(0, 90, 0);
        Input.SetAxis("Vertical", 1);
        human._SprintFunction(true);
        Play(1);
        Show("sprinting 1 s", human, demo);
        human._SprintFunction(false);
        Play(1);
        Show("walking 1 s", human, demo);
        Input.SetAxis("Vertical", 0);
        demo.StartRewindThroughCanvas();
        Play(1);
        Show("rewound 1 s", human, demo);
        Input.Press(KeyCode.F);
        Play(1);
        Show("F held 1 s", human, demo);
        Input.Release(KeyCode.F);
        Play(1);
        Show("F released 1 s", human, demo);
        Input.Press(KeyCode.R);
        Play(0.1f);
        Show("R pressed", human, demo);
        demo.StopRewindThroughCanvas();
        Play(1);
        Show("rewind stopped", human, demo);
        Console.WriteLine("info window: " + string.Join(" | ", GUI.Labels));
    }

    static void Show(string step, HumanSprint human, RewindDemoScene demo)
    {
        var t = human.transform;
        Console.WriteLine($"{step}: walkSpeed {human._HumanCtrl.walkSpeed}, stamina {human._HumanStamina.value}, " +
            $"position ({t.position.x:0.##}, {t.position.z:0.##}), yaw {t.localEulerAngles.y}; " +
            $"floats {string.Join(", ", RewindManager.MyRewindFloat)}, bools {string.Join(", ", RewindManager.MyRewindBool)}; " +
            $"Start shown {demo._StartRewind.activeSelf}, Stop shown {demo._StopRewind.activeSelf}");
    }
}
