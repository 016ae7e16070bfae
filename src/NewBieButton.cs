/*
 * Declares a size-and-owner interface and an abstract base whose defaults are 125 by 60, with
 * setters that ignore values; subclasses override these to store sizes.
 */
using UnityEngine;

interface INewBieButton {
    int width { get; set; }

    int height { get; set; }

    GameObject owner { get; }
}

public abstract class NewBieButton : MonoBehaviour, INewBieButton {

    #region INewBieButton 成员

    public virtual int width { get { return 125; } set { } }

    public virtual int height { get { return 60; } set { } }

    public virtual GameObject owner { get { return gameObject; } }

    #endregion

}
