/*
 * Holds a forbidden-word list, empty until load reads Resources/filter.txt beside the app,
 * skipping blank lines.
 */
using System;
using System.IO;
using System.Linq;

public class FilterText {
    private static FilterText instance;
    private string[] words = new string[0];

    public static FilterText GetInstance()
    {
        return instance ?? (instance = new FilterText());
    }

    public void load()
    {
        words = File.ReadAllLines(AppContext.BaseDirectory + "Resources/filter.txt").Where(w => w.Length > 0).ToArray();
    }

    public bool IsInvalid(string text, bool ignoreCase, int startIndex)
    {
        // True if any word occurs at or after startIndex; a startIndex past the text's end throws.
        StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        return words.Any(w => text.IndexOf(w, startIndex, comparison) >= 0);
    }
}
