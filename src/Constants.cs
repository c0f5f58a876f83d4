/// <summary>
/// Static selected game mode and level, shared by menu, example and tests.
/// </summary>
public class Constants {
	public enum GAME_MODE { SURVIVAL, ESCAPE, RIOT }

	public static GAME_MODE SelectedGameMode;
	public static int Selected_Level;
}
