/// <summary>
/// Button clicks record their sound at the window level, 2.
/// </summary>
public class AudioUtil {
    public const int LEVEL_SCENE_SOUND = 1;
    public const int LEVEL_WINDOW = 2;

    public static void playBeginClickBtnSound(string name)
    {
        AudioManager.playBeginMusic(name, LEVEL_WINDOW);
    }
}
