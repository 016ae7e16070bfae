/// <summary>
/// Lazy singleton; dispose drops it, so the next getInstance makes a new one.
/// </summary>
public class LoadingScreen {
    private static LoadingScreen instance;

    public static LoadingScreen getInstance()
    {
        return instance ?? (instance = new LoadingScreen());
    }

    public void dispose()
    {
        instance = null;
    }
}
