/*
 * Records sound names with their level instead of playing audio; removeAllSound clears every entry
 * whatever its argument.
 */
using System.Collections.Generic;

public class AudioManager {
    public static readonly Dictionary<string, int> playing = new Dictionary<string, int>();

    public static void playBeginMusic(string name, int level)
    {
        playing[name] = level;
    }

    public static void stop(string name)
    {
        playing.Remove(name);
    }

    public static void removeAllSound(bool music)
    {
        playing.Clear();
    }
}
