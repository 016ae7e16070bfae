/// <summary>
/// dispose takes no action and touches no state.
/// </summary>
public class TimeManager {
    public static void dispose()
    {
    }
}
