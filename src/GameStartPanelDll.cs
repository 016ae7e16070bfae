/*
 * Start hooks btnLogin; a click records the button sound, logs in through SDKInterface with the
 * typed account, then calls the parent's ServerProxy.
 */
using UnityEngine;

public class GameStartPanelDll : MonoBehaviour {
    public UIInput txtAccount;
    public GameObject btnLogin;

    void Start()
    {
        UIEventListener.Get(btnLogin).onClick = onLogin;
    }

    private void onLogin(GameObject g)
    {
        AudioUtil.playBeginClickBtnSound("btn_1");
        SDKInterface.Login(txtAccount.value);
        transform.parent.GetComponent<ServerProxy>().paltformLoginBack();
    }
}
