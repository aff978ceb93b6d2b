/// <summary>
/// The beach levels' LevelManager; arrowMovement reads its sceneNumber in mode 1.
/// </summary>
public class LevelBeach1 : LevelManager
{
}
