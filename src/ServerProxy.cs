/*
 * Runs the login handshake, from choosing a server to loading the game scene. connect opens the
 * validation connection, and once it connects the account, session and tick are sent. The handler
 * for the reply starts a heartbeat, resolves the returned domain and opens the main connection
 * through Net. Server events then lead either to role creation or to login(). enterNext loads the
 * scene once the login reply has succeeded and the connection reports a selected role. OnDestroy
 * removes the listeners, timers and connections.
 */
using Proto;
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using AssemblyCSharp;


public class ServerProxy : MonoBehaviour {
    public GameObject serverlistPanel;
    public GameObject rolePanel;
    /// <summary>
    /// Built in Start with no address; connect opens it for each server chosen.
    /// </summary>
    private Connection validationCon;
    /// <summary>
    /// The main connection, taken from Net after a successful gateway reply; null until then.
    /// </summary>
    private Connection roleNameCon;
    private string roleName;
    private int career;
    private IConnectionManager _net;
    /// <summary>
    /// Set only by a successful login reply and cleared in OnDestroy; enterNext needs it together
    /// with isSelectRole.
    /// </summary>
    private bool _isReturnLogin = false;//是否返回登陆信息，控制角色和登陆break

    void Start()
    {
        GamePanelDll o = GetComponent<GamePanelDll>();
        serverlistPanel = o.serverlistPanel;
        rolePanel = o.rolePanel;

        // Handlers are keyed by connection name or message id, and OnDestroy removes each of these
        // keys.
        MsgUtil.addEventListener("validationCon",valiConnected);
        MsgUtil.addEventListener("roleNameCon", roleConnected);
        MsgUtil.addEventListener("50700101",gatewayValReturn);
        MsgUtil.addEventListener("50600101",onRoleBack);
        MsgUtil.addEventListener("50600102",onCreateRoleBack);
        MsgUtil.addEventListener("50600103",onLogin);
        MsgUtil.addEventListener("50600105", onRandom);
        MsgUtil.addEventListener("gatewayAdderssSuccess",onGateWayGetSuccess);
        MsgUtil.addEventListener("needToCreateRole",onCreateRole);
        MsgUtil.addEventListener("userInfoComplete", onUserInfoComplete);

        // Its name equals the event key registered for valiConnected above.
        validationCon = new Connection(null, 0, "validationCon");
        GameStartPanelDll startPanel = getStartPanel().GetComponent<GameStartPanelDll>();
        startPanel.enabled = true;


    }

    GameObject tStartPanel;
    /// <summary>
    /// Caches the lookup. GameObject.Find returns only active objects, so the first call must
    /// happen while StartPanel is active.
    /// </summary>
    GameObject getStartPanel()
    {
        if (tStartPanel == null)
        {
            tStartPanel = GameObject.Find("StartPanel");
        }
        return tStartPanel;
    }

    public void connect(string ip,int port)
    {
        // An open connection is closed first, so picking another server reuses the same Connection
        // object.
        if (validationCon.isConnect())
            validationCon.close();
        validationCon.connect(ip,port);

    }

    public void createRole(string ip, int port, string roleName, int career)
    {
        this.roleName = roleName;
        this.career = career;
        // Sends over the main connection, so gatewayValReturn must have succeeded first.
        sendRoleName(roleName, career);
    }

    private void valiConnected(object bc)
    {
        Proto10700101 item = new Proto10700101();
        item.account = ServerConfig.userID;
        item.session = ServerConfig.flag;
        item.tick = ServerConfig.time;
        validationCon.sendMsg<Proto10700101>(item);
    }

    private void gatewayValReturn(object bc)
    {
        // The heartbeat is added before the error code is checked, so it is registered even when
        // validation fails.
        FrameTimerManager.getTimer("default").add(2,0,onHeart);
        if (((ByteCode)bc).getErrorCode() == 0)
        {
            Proto50700101 ret = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50700101)) as Proto50700101;
            string domain = ret.domain;
            // A domain that resolves to several addresses uses the first one. An empty domain, a
            // SocketException or an empty result falls back to gate_ip.
            if (domain != "") {
                IPAddress[] ads;
                try {
                    ads = Dns.GetHostAddresses(domain);
                }
                catch (SocketException) {
                    ads = null;
                }
                if (ads == null || ads.Length == 0) {
                    ServerConfig.single_server = ret.gate_ip;
                }
                else {
                    ServerConfig.single_server = ads[0].ToString();
                }
            }
            else {
                ServerConfig.single_server = ret.gate_ip;
            }
            ServerConfig.single_port = ret.gate_port;
            _net = new Net();
            _net.connect(ServerConfig.single_server,ServerConfig.single_port);
            // roleNameCon keeps the connection returned here, so createRoleCon, FixedUpdate and
            // breakValidationCon can reach it.
            roleNameCon = _net.getMainConnection();
        }
        else {
            // On failure the error code is broadcast and the server list panel reloads its list.
            MsgUtil.callFunc("connectError", ((ByteCode)bc).getErrorCode());
            ServerList o = serverlistPanel.GetComponent<ServerList>();
            o.loadServerList();
        }
    }

    private void onGateWayGetSuccess(object bc)
    {
        login();
    }

    private void onCreateRole(object bc)
    {
        // Swaps the server list for the role panel, then shows the model preview through
        // ModelControl.setVisible(true) if CreateRole is present.
        serverlistPanel.SetActive(false);
        rolePanel.SetActive(true);
        if (rolePanel.GetComponent<CreateRole>()!=null)
            rolePanel.GetComponent<CreateRole>().model.GetComponent<ModelControl>().setVisible(true);
       
    }

    private void onHeart() {
        // The heartbeat command goes only over the validation connection.
        BaseCmd cmd = new BaseCmd(10999999);
        validationCon.sendMsg(cmd);
    }

    public void createRoleCon()
    {
        // Reopens the main connection to the stored gateway address, so roleNameCon must already
        // be set.
        if (roleNameCon.isConnect())
            roleNameCon.close();
        roleNameCon.connect(ServerConfig.single_server, ServerConfig.single_port);
    }

    private void roleConnected(object evt)
    {
        // Once the main connection is up, sends the account and session along with the device and
        // channel details from ServerConfig and SDKInfo.
        Proto10600101 item = new Proto10600101();
        item.account = ServerConfig.userID;
        item.session = ServerConfig.flag;
        item.tick = ServerConfig.time;
        item.platform = ServerConfig.paltform;

        item.agent = ServerConfig.channel;
        item.net_type = SDKInfo.NetState;
        item.sys_version = SDKInfo.SystemVersion;
        item.sys_model = SDKInfo.PhoneModel;
        item.mac = SDKInfo.MACAddress;
        item.c_sid = ServerConfig.sId;
        item.server_flag = ServerConfig.sign;
        item.market = ServerConfig.market;

        roleNameCon.sendMsg<Proto10600101>(item);
    }

    private void onRoleBack(object bc)
    {
        Proto50600101 ret = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50600101)) as Proto50600101;
        if (((ByteCode)bc).getErrorCode() == -1031) {
            // For error code -1031 the dialog shows left_ban_sec plus 59, divided by 60; for
            // example 61 seconds gives 2. Other codes are ignored here.
            TipDialog.Show(String.Format(Lang.getValue("10014"), (ret.left_ban_sec + 59) / 60),null,null , Lang.getValue("10008") , "Cancel");
        }
    }

    private void onRandom(object bc) {
        Proto50600105 ret = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50600105)) as Proto50600105;


        rolePanel.GetComponent<CreateRole>().setRandomName(ret.name);
        
    }

    private void onCreateRoleBack(object bc)
    {
        if (((ByteCode)bc).getErrorCode() == 0)
        {   
            // Success goes straight to login() on the main connection. Failure shows the localized
            // error in lblErrorMsg, which must exist and be active, fades it out over 2 seconds
            // and hides the activity indicator.
            login();
            SDKInterface.IsCreateRole = true;
        }
        else {
            UILabel lbl = GameObject.Find("lblErrorMsg").GetComponent<UILabel>();
            lbl.color = Color.yellow;
            lbl.fontSize = 22;
            lbl.SetDimensions(300, 30);
            lbl.transform.localPosition = new Vector3(0, -140, 0);                        
            lbl.bitmapFont = MyUISettings.font;
            lbl.text = ErrorUtil.getValue(((ByteCode)bc).getErrorCode());
            lbl.alpha =1;
            TweenAlpha.Begin(lbl.gameObject,2,0);
            ActivityIndicatorPrefab.Hide();
        }
    }

    private void enterNext() {
        // Both the login reply and userInfoComplete call this, so scene entry waits for the later
        // of the two events.
        if (_net.isSelectRole() && _isReturnLogin)
        {
            SDKInterface.ServerLogin();

            // The Net is handed to ConnectionManager and the static selections are cleared before
            // listeners are removed and the level loads.
            ConnectionManager.setManager(_net);

            ServerList.selectCell = null;
            ServerLIstCell.selectedCell = null;
            AudioManager.removeAllSound(true);
            LoadingScreen.getInstance().dispose();
            _net.removeListener();
            Application.LoadLevel("test");

            //资源下载
            if (Application.platform != RuntimePlatform.WindowsWebPlayer) {
                UpdateResourceBackground.continueToUpdate(false);
            }
        }
    }

    public void sendRoleName(string rolename,int career)
    {
        Proto10600102 item = new Proto10600102();
        item.name = rolename;
        // sex is always sent as 1, whatever value getRandomName used.
        item.sex = 1;
        item.career = career;
        item.account = ServerConfig.userID;
        item.session = ServerConfig.flag;
        item.agent = ServerConfig.channel;
        item.platform = ServerConfig.paltform;
        item.market = ServerConfig.market;
        _net.getMainConnection().sendMsg<Proto10600102>(item);
    }

    public void getRandomName(int sex) {
        Proto10600105 item = new Proto10600105();
        item.sex = sex;
        _net.getMainConnection().sendMsg<Proto10600105>(item);
    }

    public void login() {
        BaseCmd base_cmd = new BaseCmd(10600103);
        // Sent over the main connection, so _net must exist.
        _net.getMainConnection().sendMsg(base_cmd);
    }

    private void onLogin(object bc)
    {
        // A non-zero error code is ignored, and the flag stays false.
        if (((ByteCode)bc).getErrorCode() == 0)
        {
            _isReturnLogin = true;
            enterNext();
        }
    }

    private void onUserInfoComplete(object e) {
        enterNext();
    }

    public void paltformLoginBack()
    {
        
        // Hides the start panel and shows the server list, adding a ServerList component if it is
        // missing, then loads the list.
        getStartPanel().SetActive(false);
        serverlistPanel.SetActive(true);
        ServerList o = serverlistPanel.GetComponent<ServerList>();
        if (o == null)
            o=serverlistPanel.AddComponent<ServerList>();
        else 
            o.enabled = true;
        
        o.loadServerList();
    }

    public void breakValidationCon()
    {
        // The null checks let this run at any stage. It closes every connection and stops the
        // heartbeat, but the MsgUtil handlers stay registered.
        if (validationCon!=null && validationCon.isConnect())
        {
            
            validationCon.close();
        }
            
        if (roleNameCon!= null && roleNameCon.isConnect())
            roleNameCon.close();
        if (_net != null) {
            _net.getMainConnection().close();
            _net.removeListener();

        }
        FrameTimerManager.getTimer("default").remove(onHeart);
    }

    void OnDestroy()
    {
        // Frees start-scene assets, then removes each key registered in Start before
        // removeAllEventListener. The heartbeat is removed before the default timer is disposed.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("start_eft1", "effects"));

        if (Loginregister.atlas != null && Loginregister.atlas.texture!=null) {
            Resources.UnloadAsset(Loginregister.atlas.texture);
        }

        MyUISettings.unloadAssetFont();

        MsgUtil.removeEventListener("validationCon");
        MsgUtil.removeEventListener("roleNameCon");
        MsgUtil.removeEventListener("50700101");
        MsgUtil.removeEventListener("50600101");
        MsgUtil.removeEventListener("50600102");
        MsgUtil.removeEventListener("50600103");
        MsgUtil.removeEventListener("50600105");
        MsgUtil.removeEventListener("gatewayAdderssSuccess");
        MsgUtil.removeEventListener("needToCreateRole");
        MsgUtil.removeEventListener("userInfoComplete");


        FrameTimerManager.getTimer("default").remove(onHeart);
        FrameTimerManager.getInstance("default").dispose();
        FrameTimerManager.getTimer("default").dispose();
        MsgUtil.removeAllEventListener();
        AppFacade.reset();
        TimeManager.dispose();
        FrameTimerManager.clear();
        _isReturnLogin = false;

        if (validationCon != null)
            validationCon.close();

        if (roleNameCon != null)
            roleNameCon.close();
        
    }


    void FixedUpdate()
    {
        // onBagTimer runs once per physics step for each open connection; a connection that is
        // missing or closed is skipped.
        if (validationCon != null && validationCon.isConnect())
        {

            validationCon.onBagTimer();
        }

        if (roleNameCon != null && roleNameCon.isConnect())
        {
            roleNameCon.onBagTimer();
        }

        
        
        if (_net != null && _net.getMainConnection() != null && _net.getMainConnection().isConnect()) {
            _net.getMainConnection().onBagTimer();
        }



    }
}
