/*
 * Drives the example's Human and Demo builders through Play and checks sprint speed, movement and
 * stamina, walking along the camera's yaw, and the rewind demo's recording, rewinding, F freeze
 * and R flip of the static arrays. The constructor resets the engine and the rewind statics; xUnit
 * builds a new instance for each test, so every test starts on an empty scene.
 */
using UnityEngine;
using Xunit;
using static Program;
using static RewindManager;

// The engine's scene and time are static: one class, each test on an empty scene.
public class SceneTests
{
    public SceneTests()
    {
        Engine.Clear();
        MyRewindBool = new bool[2];
        RewindStarted = false;
    }

    [Fact]
    public void SprintSpeedsTheWalkAndCostsStaminaThatRefills()
    {
        var human = Human(new GameObject());
        var stamina = human._HumanStamina;
        Input.SetAxis("Vertical", 1);
        human._SprintFunction(true);
        Play(10);
        Assert.Equal(2.0f, human._HumanCtrl.walkSpeed);
        Assert.Equal(70, stamina.value);
        // With camera yaw 0 forward is (0, 0, 1): speed 2.0 × axis 1 × 0.1 s × 10 frames gives z
        // 2.0, then ten walking frames at 0.8 add 0.8 for 2.8.
        Assert.Equal(2.0, human.transform.position.z, 3);
        human._SprintFunction(false);
        Play(10);
        Assert.Equal(0.8f, human._HumanCtrl.walkSpeed);
        Assert.Equal(70, stamina.value);
        Assert.Equal(2.8, human.transform.position.z, 3);
        Play(1);
        Assert.Equal(100, stamina.value);
        human._SprintFunction(true);
        Play(1);
        human._SprintFunction(false);
        Play(20);
        Assert.Equal(100, stamina.value);
        human._SprintFunction(true);
        Play(60);
        Assert.Equal(0.8f, human._HumanCtrl.walkSpeed);
    }

    [Fact]
    public void HumanTakesTheCameraYawAndWalksAlongIt()
    {
        var camera = new GameObject();
        camera.transform.localEulerAngles = new Vector3(0, 90, 0);
        var human = Human(camera);
        human.transform.localEulerAngles = new Vector3(10, 0, 5);
        Input.SetAxis("Vertical", 1);
        Play(10);
        Assert.Equal(new Vector3(10, 90, 5), human.transform.localEulerAngles);
        // Forward at yaw 90 is (sin 90°, 0, cos 90°), about (1, 0, 0), so ten frames at 0.8 move x
        // by 0.8.
        Assert.Equal(0.8, human.transform.position.x, 3);
    }

    [Fact]
    public void CanvasRewindRunsValuesBackToTheOldestAndSwapsButtons()
    {
        var demo = Demo();
        Play(10);
        Assert.Equal(99, MyRewindFloat[1], 3);
        Assert.True(demo._StartRewind.activeSelf && !demo._StopRewind.activeSelf);
        Assert.Equal(5, GUI.Labels.Count);
        demo.StartRewindThroughCanvas();
        // Five rewinding frames pop five of the ten records; ten more empty the stack, leaving the
        // oldest value, 100.
        Play(5);
        Assert.Equal(99.5, MyRewindFloat[1], 3);
        Assert.True(!demo._StartRewind.activeSelf && demo._StopRewind.activeSelf);
        Play(10);
        Assert.Equal(100, MyRewindFloat[1]);
        demo.StopRewindThroughCanvas();
        Play(10);
        Assert.True(MyRewindFloat[1] < 100);
        Assert.False(demo._StartRewind.activeSelf || demo._StopRewind.activeSelf);
    }

    [Fact]
    public void HoldingFFreezesTheValues()
    {
        Demo();
        Input.Press(KeyCode.F);
        Play(1);
        // Read after one frame, the frame in which the press is seen, so the later frames must
        // leave it unchanged.
        var frozen = MyRewindFloat[1];
        Play(10);
        Assert.Equal(frozen, MyRewindFloat[1]);
        Input.Release(KeyCode.F);
        Play(10);
        Assert.True(MyRewindFloat[1] < frozen);
    }

    [Fact]
    public void RFlipsBothBoolsAndARewindBringsThemBack()
    {
        var demo = Demo();
        Play(1);
        Input.Press(KeyCode.R);
        Play(1);
        Assert.Equal(new[] { false, true }, MyRewindBool);
        demo.StartRewindThroughCanvas();
        Play(5);
        Assert.Equal(new[] { true, false }, MyRewindBool);
    }
}
