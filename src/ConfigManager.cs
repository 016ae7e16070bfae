/// <summary>
/// Lazy singleton: init only sets a flag, and the next OnFrame clears it and loads the FilterText
/// words, once per init.
/// </summary>
public class ConfigManager {
    private static ConfigManager instance;
    private bool pending;

    public static ConfigManager getInstance()
    {
        return instance ?? (instance = new ConfigManager());
    }

    public void init()
    {
        pending = true;
    }

    public void OnFrame()
    {
        if (pending)
        {
            pending = false;
            FilterText.GetInstance().load();
        }
    }
}
