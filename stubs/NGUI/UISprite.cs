// Stand-in for NGUI's UISprite.
public class UISprite : UIWidget
{
    public string spriteName;
    public UIAtlas atlas;
}
