/*
 * Runs a character-creation screen. Start takes the UI references from a sibling GameRoleDll
 * component and lays out the background, career icons and name field relative to the screen edges.
 * It wires the buttons, picks a random career, and asks the parent ServerProxy for a random name.
 * The shared career field is set by careerChange and read by onRandom and by the createRole calls.
 * onStart checks the typed name and allows one request per three seconds; onBack hides the model
 * and this panel and shows the server list.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto3;

/**
 * 创角页面
 * **/
public class CreateRole : MonoBehaviour {
	/// <summary>
	/// Holds 1 to 3, parsed by careerChange from the numeric suffix of the selected career sprite's
	/// name.
	/// </summary>
	int career = 2;

	public GameObject serverListPanel;

	public GameObject model;
	
	public UIInput txtInput;
	
	public UISprite btnRandom;
	
	public UISprite btnBack;
	
	public UISprite btnStart;
	
	public UISprite roleImg;
	public UISprite headIcon;
	
	public UISprite poemDesc;
	
	private RoleName randomName;
	
	private UIAtlas atlas;
	
	private List<UISprite> careerList;
	
	private string lastName;
	
	private float scale;
	private float left;
	private float top;
	
	private ModelControl mcScript;
	private bool isInit = false;

	// Use this for initialization
	void Start () {
		QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
		QualitySettings.blendWeights = BlendWeights.FourBones;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.runInBackground = true;

		ActivityIndicatorPrefab.Hide();


		GameRoleDll myscript= this.GetComponent<GameRoleDll>();
		serverListPanel=myscript.serverListPanel;
		model=myscript.model;
		txtInput=myscript.txtInput;
		btnRandom=myscript.btnRandom;
		btnBack=myscript.btnBack;
		btnStart=myscript.btnStart;
		roleImg=myscript.roleImg;

		scale =GlobalVar.scaleRatio;
		// left and top are the scaled screen edges around a centred origin: with scale 2 and a
		// 1136-pixel-wide screen, left is -284.
		left =-Screen.width/scale/2;
		top=Screen.height/scale/2;
		
		float right =Screen.width/scale/2;
		float bottom =-Screen.height/scale/2;
		atlas =Loginregister.atlas;
		
		randomName = new RoleName();
		//背景图
		SimpleBg bgSp;
		// Narrower screens (4:3 is about 1.33) stretch the background height to the scaled screen
		// height; wider ones keep a fixed 640.
		if (Screen.width/(float)Screen.height<1.5){
			bgSp =UICreate.createSimpleBg(DataUtils.TopCamera, UrlManager.GetImagesPath("loading/role_bg.jpg"),0, 0,1136,(int)(top-bottom),0);
			bgSp.depth=-1;
		}else{
			bgSp =UICreate.createSimpleBg(DataUtils.TopCamera, UrlManager.GetImagesPath("loading/role_bg.jpg"),0, 0,1136,640,0);
			bgSp.depth=-1;
		}

		headIcon = UICreate.createUISprite(this.gameObject, "caree_icon_1", (int)(left + 87), (int)(top-143), null ,atlas); 
		poemDesc = UICreate.createUISprite(this.gameObject, "desc_1", (int)(left + 117), (int)(top-380), null ,atlas); 
	
		UICreate.createUISprite(this.gameObject, "feature2", (int)(left + 117), (int)(top-250), null ,atlas); 
		UICreate.createUISprite(this.gameObject, "feature", (int)(left + 202), (int)(top-320), null ,atlas); 
		
		careerList = new List<UISprite>();
		
		UISprite careerSprite = UICreate.createUISprite(this.gameObject, "career_1", right-53, top-181, careerChange ,atlas);
		careerSprite.depth = 3;
		// Shifts this top icon's hit area up 90 units; the bottom icon's is shifted down 110.
		careerSprite.GetComponent<BoxCollider>().center = new Vector3(0, 90, 0);
		careerList.Add(careerSprite);		
		
		careerSprite = UICreate.createUISprite(this.gameObject, "career_3", right-131, top-315, careerChange ,atlas); 
		careerSprite.depth = 3;
		careerList.Add(careerSprite);		
		
		careerSprite = UICreate.createUISprite(this.gameObject, "career_2", right-53, top-373, careerChange ,atlas); 
		careerSprite.depth = 3;
		careerSprite.GetComponent<BoxCollider>().center = new Vector3(0, -110, 0);
		careerList.Add(careerSprite);		
		
		// Limits the name to 12 characters and also to 12 bytes.
		txtInput.characterLimit = 12;
		txtInput.maxBytes=12;
		txtInput.GetComponent<UILabel>().bitmapFont = MyUISettings.font;
		txtInput.transform.parent.localPosition = new Vector3(-5, (int)(bottom + 128));
		txtInput.gameObject.GetComponent<BoxCollider>().size=new Vector3(130,30,0);
		// Only this object and its direct children move to layer 8; grandchildren keep their own
		// layer.
		gameObject.layer = 8;
		for(int i = 0; i < transform.childCount; i++)
			transform.GetChild(i).gameObject.layer = 8;
		
		model.SetActive(true);
		
		UIEventListener.Get(btnRandom.gameObject).onClick = onRandom;
		
		UIEventListener.Get(btnBack.gameObject).onClick = onBack;
		
		UIEventListener.Get(btnStart.gameObject).onClick = onStart;
		
		// Accepts CJK ideographs from 0x4E00 to 0x9FA5, ASCII letters and digits; any other
		// character is replaced by '\0' and dropped.
		txtInput.onValidate = (string text, int charIndex, char addedChar) => {
			if (addedChar >= 0x4E00 && addedChar <= 0x9FA5) {
				return addedChar;
			} else if (addedChar >= 'A' && addedChar <= 'Z') {
				return addedChar;
			} else if (addedChar >= 'a' && addedChar <= 'z') {
				return addedChar;
			} else if (addedChar >= '0' && addedChar <= '9') {
				return addedChar;
			} else {
				return '\0';
			}
		};
		
		// The integer Range excludes its maximum, so this gives 1 to 3. The list order is 1, 3, 2,
		// so a roll of 2 selects career_3 and careerChange sets career to 3; the saved value is
		// the parsed one.
		career=UnityEngine.Random.Range(1,4);
		careerChange(careerList[career-1].gameObject);
		
		PlayerPrefs.SetInt("career",career);

		// Career 2 requests name kind 2 and the others kind 1, the same mapping onRandom uses.
		transform.parent.gameObject.GetComponent<ServerProxy>().getRandomName(career==2 ? 2 : 1);
		if (isInit==false)
		{						
			setAtlas(transform);
			isInit=true;
		}

		btnBack.MakePixelPerfect();
		btnBack.transform.localPosition = new Vector3((int)left + 67, (int)top - 30 , 0);
		btnBack.gameObject.AddComponent<UIButtonScale>();

		btnStart.MakePixelPerfect();
		btnStart.transform.localPosition = new Vector3(0, (int)(bottom + 68), 0);
		btnStart.gameObject.AddComponent<UIButtonScale>();

		// Initialises the config manager that Update advances every frame.
		ConfigManager.getInstance().init();


	}

	void Update(){
		ConfigManager.getInstance().OnFrame();
	}
	
	/// <summary>
	/// Walks the hierarchy depth-first and gives every descendant UISprite the shared atlas.
	/// </summary>
	private void setAtlas(Transform t){
		
		for(int i = 0; i < t.childCount; ++i)
		{
			Transform temp = t.GetChild(i);
			UISprite spr = temp.GetComponent<UISprite>();
			if(spr != null)spr.atlas = atlas;
			if(temp.childCount > 0)setAtlas(temp);
		}
	}
	
	void careerChange(GameObject go){
		mcScript = model.GetComponent<ModelControl>();
		AudioUtil.playBeginClickBtnSound("btn_1");

		for(int i = 0; i < careerList.Count; ++i)
		{
			if(careerList[i].gameObject == go){
				// For example, "career_3" gives 3.
				career = int.Parse(careerList[i].name.Replace("career_", ""));

				careerList[i].spriteName = careerList[i].name;
				
			} else {

				// Unselected icons show their "_2" sprite variant.
				careerList[i].spriteName = careerList[i].name + "_2";
				
			}
		}
		
		headIcon.spriteName = "caree_icon_" + career;
		poemDesc.spriteName = "desc_" + career;
		
		// Skips the model switch when the model has no ModelControl.
		if(mcScript != null)mcScript.setModel(career);
		
	}
	
	//随机名字
	public void onRandom(GameObject g){
		
		if(career==1 || career==3)
			transform.parent.gameObject.GetComponent<ServerProxy>().getRandomName(1);
		else
			transform.parent.gameObject.GetComponent<ServerProxy>().getRandomName(2);
			 
	} 

	public void setRandomName(string name){
		txtInput.value = name;
	}

	//开始游戏
	public  void onStart(GameObject g){
		
		mcScript = model.GetComponent<ModelControl>(); 
		
		// Spaces are stripped only for these checks; createRole is sent the raw txtInput.value.
		string roleName=txtInput.value.Replace(" ", "");
		if (roleName.Length==0)
		{
			OperateAlert.getInstance().show(Lang.getValue("107478"));
			return;
		}

		if (FilterText.GetInstance().IsInvalid(roleName,true,0) || roleName.Contains("\\"))
		{
			OperateAlert.getInstance().show(Lang.getValue("100686"));
			return;
		}
		
		
		// lastTime starts at -5, so the first click passes. The throttle runs after validation, so
		// rejected names never reset the timer.
		if(UnityEngine.Time.realtimeSinceStartup-lastTime<3)
			return;
		
		lastTime=UnityEngine.Time.realtimeSinceStartup; 
		
		AudioUtil.playBeginClickBtnSound("btn_1");
		ActivityIndicatorPrefab.Show(gameObject);
		transform.parent.gameObject.GetComponent<ServerProxy>().createRole(RoleUtil.gatewayIP,RoleUtil.gatewayPort,txtInput.value,career);
		
	} 	

	private float lastTime = -5;

	public void EnterGame(){
		// Unregisters itself from the "default" frame timer so it runs once, then creates the role
		// on the single-server address with an empty name.
		FrameTimerManager.getInstance("default").remove(EnterGame);
		transform.parent.gameObject.GetComponent<ServerProxy>().createRole(ServerConfig.single_server,ServerConfig.single_port,"",career);
	}

	//退出创角界面，回到登录界面
	private void onBack(GameObject g)
	{
		// Hides the model before deactivating this panel and showing the server list.
		model.GetComponent<ModelControl>().setVisible(false);
		gameObject.SetActive(false);
		serverListPanel.SetActive(true);
		
		transform.parent.gameObject.GetComponent<ServerProxy>().breakValidationCon();
		AudioUtil.playBeginClickBtnSound("btn_1");

	}
	void OnDestroy(){
	}
}
