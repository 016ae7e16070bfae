/// <summary>
/// Lazy singleton whose first show creates a label under TopCamera; every show sets its text,
/// restores alpha 1 and tweens alpha to 0 over 2 s.
/// </summary>
public class OperateAlert {
    private static OperateAlert instance;
    private UILabel label;

    public static OperateAlert getInstance()
    {
        return instance ?? (instance = new OperateAlert());
    }

    public void show(string text)
    {
        if (label == null)
        {
            label = UICreate.createLabel(DataUtils.TopCamera, text, 0, 0, 400, 30, 22);
            label.name = "OperateAlert";
        }
        label.text = text;
        label.alpha = 1;
        TweenAlpha.Begin(label.gameObject, 2, 0);
    }
}
