/*
 * Base list cell that delays drawing its data. setValue stores the object and raises a flag, and
 * the next FixedUpdate passes it once to the subclass hook setData. Start resets the scale and
 * calls the createChildren hook; width and height read w and h, cut to int.
 */
using UnityEngine;

public class ListCell : NewBieButton {
    public int cellSeqIndex = 0;
    private Button button;
    public object data;
    private bool isChange;
    public float w;
    public float h;
    public Vector2 bgColliderCenter;
    public bool isHorizontalPage;
    // Use this for initialization
    void Start() {
        gameObject.transform.localScale = Vector3.one;
        createChildren();
    }

    protected virtual void createChildren() {

    }

    public virtual void selected(bool s) {

    }

    protected virtual void setData(object data) {

    }

    public void setValue(object v) {
        data = v;
        isChange = true;
    }

    #region INewBieButton 成员
    public override int width {
        get {
            return (int)w;
        }
        set {
            w = value;
        }
    }

    public override int height {
        get {
            return (int)h;
        }
        set {
            h = value;
        }
    }
    #endregion

    void FixedUpdate() {
        // Several setValue calls between physics steps cause only one setData call, using the
        // latest value.
        if (isChange) {
            setData(data);
            isChange = false;
        }
    }

    public virtual void clean() {

    }
}
