/*
 * Builds a message dialog under TopCamera with OK and cancel buttons; either click destroys the
 * whole dialog before running its handler, which may be null.
 */
using System;
using UnityEngine;

public class TipDialog {
    public static void Show(string message, Action onOk, Action onCancel, string okText, string cancelText)
    {
        GameObject dialog = new GameObject("TipDialog");
        dialog.transform.parent = DataUtils.TopCamera.transform;
        UICreate.createLabel(dialog, message, 0, 40, 400, 100, 22);
        addButton(dialog, "btn_ok", okText, -80, onOk);
        addButton(dialog, "btn_cancel", cancelText, 80, onCancel);
    }

    private static void addButton(GameObject dialog, string spriteName, string text, float x, Action handler)
    {
        // Sprites take Loginregister.atlas, so Loginregister.Start must have run for them to have
        // an atlas.
        UISprite button = UICreate.createUISprite(dialog, spriteName, x, -60, g => {
            UnityEngine.Object.Destroy(dialog);
            if (handler != null)
                handler();
        }, Loginregister.atlas);
        UICreate.createLabel(button.gameObject, text, 0, 0, 100, 30, 20);
    }
}
