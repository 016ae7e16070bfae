using System;
using System.Collections.Generic;

public class ConfigManager {
    private static ConfigManager instance;
    private Queue<Action> tables = new Queue<Action>();

    public static ConfigManager getInstance()
    {
        return instance ?? (instance = new ConfigManager());
    }

    public void init()
    {
        tables.Enqueue(Lang.load);
        tables.Enqueue(FilterText.GetInstance().load);
    }

    public void OnFrame()
    {
        if (tables.Count > 0)
            tables.Dequeue()();
    }
}
