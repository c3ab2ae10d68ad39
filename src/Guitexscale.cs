/// <summary>
/// Button sizing from the reference width: the button becomes Screen.width/ydashval by
/// Screen.width/zval, e.g. 128 x 64 at 1280 wide becomes 256 x 128 on a 2560-wide screen.
/// </summary>
public class Guitexscale {

	public static float ydashval, zval;

	public static void buttoncalculations(float width, float height, float refWidth, float refHeight)
	{
		ydashval = refWidth/width;
		zval = refWidth/height;
	}
}
