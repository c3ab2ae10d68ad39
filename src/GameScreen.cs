/// <summary>
/// Two screen values, Menu and WorldSel, numbered 0 and 1.
/// </summary>
public enum GameScreen
{
	Menu,
	WorldSel
}
