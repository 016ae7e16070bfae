/*
 * Helpers that make a child object at local position (x, y, 0) and attach an NGUI sprite, label,
 * background or deferred effect.
 */
using System.IO;
using UnityEngine;

public class UICreate {
    private static GameObject create(GameObject parent, string name, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    public static UISprite createUISprite(GameObject parent, string spriteName, float x, float y, UIEventListener.VoidDelegate onClick, UIAtlas atlas)
    {
        UISprite sprite = create(parent, spriteName, x, y).AddComponent<UISprite>();
        sprite.spriteName = spriteName;
        sprite.atlas = atlas;
        // Only sprites given a click handler get a collider and listener.
        if (onClick != null)
        {
            NGUITools.AddWidgetCollider(sprite.gameObject);
            UIEventListener.Get(sprite.gameObject).onClick = onClick;
        }
        return sprite;
    }

    public static UILabel createLabel(GameObject parent, string text, float x, float y, int width, int height, int fontSize)
    {
        // Every label object is named Label.
        UILabel label = create(parent, "Label", x, y).AddComponent<UILabel>();
        label.text = text;
        label.fontSize = fontSize;
        label.bitmapFont = MyUISettings.font;
        label.SetDimensions(width, height);
        return label;
    }

    public static SimpleBg createSimpleBg(GameObject camera, string url, float x, float y, int width, int height, int depth)
    {
        // Named after the file, e.g. images/bg.png gives bg.
        SimpleBg bg = create(camera, Path.GetFileNameWithoutExtension(url), x, y).AddComponent<SimpleBg>();
        bg.url = url;
        bg.depth = depth;
        bg.SetDimensions(width, height);
        return bg;
    }

    public static Transform createEffect(GameObject parent, string url, float x, float y)
    {
        GameObject go = create(parent, Path.GetFileNameWithoutExtension(url), x, y);
        // The effect loads a frame later, so the returned transform is empty until then; the
        // bundle asset is looked up by the placeholder's name.
        LoadManager.getInstance().LoadSceneUnity3d(url, param => {
            // Under Unity rules a destroyed placeholder compares equal to null, so no effect is
            // added to it.
            if (go == null)
                return;
            GameObject effect = Object.Instantiate(param.assetbundle.Load(go.name, typeof(GameObject))) as GameObject;
            effect.transform.parent = go.transform;
        });
        return go.transform;
    }
}
