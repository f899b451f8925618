// Stand-in for the touch-controls asset's input class: the caller sets the button that is down
// in this frame. Not the asset's code.
public static class CFInput
{
	public static string buttonDown;

	public static bool GetButtonDown(string name) => name == buttonDown;
}
