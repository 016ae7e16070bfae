/*
 * Maps ids to text from Resources/lang.txt, loaded on first getValue; an unknown id returns
 * itself.
 */
using System;
using System.Collections.Generic;
using System.IO;

public class Lang {
    private static Dictionary<string, string> table;

    private static void load()
    {
        table = new Dictionary<string, string>();
        foreach (string line in File.ReadAllLines(AppContext.BaseDirectory + "Resources/lang.txt"))
        {
            // Splits at the first '=', so a=b=c maps a to b=c; lines without a key are skipped,
            // and repeats overwrite.
            int i = line.IndexOf('=');
            if (i > 0)
                table[line.Substring(0, i)] = line.Substring(i + 1);
        }
    }

    public static string getValue(string id)
    {
        if (table == null)
            load();
        string text;
        return table.TryGetValue(id, out text) ? text : id;
    }
}
