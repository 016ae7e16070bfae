/*
 * Reads a property from an object that must box a JsonElement; a missing key throws
 * KeyNotFoundException.
 */
using System.Text.Json;

public class JsonUtil {
    public static string getString(object data, string key)
    {
        return ((JsonElement)data).GetProperty(key).ToString();
    }

    public static int getInt(object data, string key)
    {
        return ((JsonElement)data).GetProperty(key).GetInt32();
    }
}
