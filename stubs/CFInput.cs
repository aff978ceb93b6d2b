// Stand-in for Control Freak's CFInput, the touch controls' input: here it reads UnityEngine.Input,
// which the host and the tests set.
using UnityEngine;

public static class CFInput
{
	public static bool GetButton(string buttonName) => Input.GetButton(buttonName);
	public static bool GetButtonDown(string buttonName) => Input.GetButtonDown(buttonName);
	public static float GetAxis(string axisName) => Input.GetAxis(axisName);
	public static bool GetKeyDown(KeyCode key) => Input.GetKeyDown(key);
}
