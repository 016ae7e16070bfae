/// <summary>
/// Creates one UIFont on first access; after unloadAssetFont the next access makes another.
/// </summary>
public class MyUISettings {
    private static UIFont loadedFont;

    public static UIFont font { get { return loadedFont ?? (loadedFont = new UIFont()); } }

    public static void unloadAssetFont()
    {
        loadedFont = null;
    }
}
