/// <summary>
/// Looks up the code's decimal text in Lang, which returns that text unchanged if unknown.
/// </summary>
public class ErrorUtil {
    public static string getValue(int errorCode)
    {
        return Lang.getValue(errorCode.ToString());
    }
}
