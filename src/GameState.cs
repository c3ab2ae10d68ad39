/// <summary>
/// The ad config names the states by their numbers: MENU 0, LEVEL_COMPLETE 1, LEVEL_FAIL 2.
/// </summary>
public enum GameState
{
	MENU,
	LEVEL_COMPLETE,
	LEVEL_FAIL
}
