/*
 * Builds paths under Resources beside the app, e.g. ModelPath(hero, model) ends with
 * Resources/model/hero.unity3d.
 */
using System;

public class UrlManager {
    public static string ModelPath(string name, string folder)
    {
        return AppContext.BaseDirectory + "Resources/" + folder + "/" + name + ".unity3d";
    }

    public static string GetImagesPath(string path)
    {
        return AppContext.BaseDirectory + "Resources/images/" + path;
    }
}
