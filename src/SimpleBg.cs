/// <summary>
/// A UIWidget with only a url field, which createSimpleBg sets.
/// </summary>
public class SimpleBg : UIWidget {
    public string url;
}
