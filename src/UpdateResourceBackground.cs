/// <summary>
/// continueToUpdate stores its argument in the static updating flag.
/// </summary>
public class UpdateResourceBackground {
    public static bool updating;

    public static void continueToUpdate(bool update)
    {
        updating = update;
    }
}
