// Replacement for the CN Controls joystick package, outside code that no registry serves:
// its axes are read from the engine stand-in's Input.
namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis(string name) { return UnityEngine.Input.GetAxis(name); }
	}
}
