/*
 * Drives the character-creation preview. It loads one bundle holding three role models, each with
 * its own camera, and shows only the role for the chosen career. setModel is the entry point: the
 * first call starts the asynchronous load, and loadBodyComplete fills modelList and cameraList.
 * Later calls only switch entries in those lists. SetCurrentAnimator then binds the active role's
 * animator, exit listener and effect, and setVisible shows or hides the whole preview along with
 * its music.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;



public class ModelControl : MonoBehaviour {
    
    List<GameObject> modelList = new List<GameObject>();
    List<GameObject> cameraList = new List<GameObject>();
    /// <summary>
    /// A 1-based index into modelList and cameraList that matches the child names cj_u1 to cj_u3;
    /// it stays 2 until setModel runs.
    /// </summary>
    private int curType = 2;
    private List<string> soundList = new List<string>();

    private Transform currentModel;
    private GameObject modelAvatar;
    private GameObject currentRole;
    private GameObject currentWing;
    private GameObject currentWeapon;
    private GameObject currentEffect;
    private AnimatorControl playerAnimator; 
    private AnimatorControl wingAnimator;
    private AnimatorControl weaponAnimator;
    private GameObject alertParent;
    private GameObject cloudEffect;
    /// <summary>
    /// A hidden copy of role 2's action_2 node, made at load time. It is used as a template to
    /// rebuild that node each time role 2 is chosen again.
    /// </summary>
    private GameObject action_2;
	void Start () {
        setModel(PlayerPrefs.GetInt("career"));
        AudioManager.playBeginMusic("chuangjuese",AudioUtil.LEVEL_SCENE_SOUND);
        for (int i = 1; i <= 3; i++) 
        {
            soundList.Add("chuangjue"+i);
        }        
	}

    void loadLightComplete(LoadParam param)
    {
        cloudEffect = Instantiate(param.assetbundle.Load("cam_CJ_Ef", typeof(GameObject)))as GameObject;        
        cloudEffect.transform.localScale = Vector3.one;
        cloudEffect.transform.localPosition = new Vector3(0,-270,0);
        EffectUitl.resetShader(cloudEffect.transform);
    }

    public void setModel(int type)
    {
        // Values 2 and 3 are swapped before use, so a type of 2 shows cj_u3 and a type of 3 shows
        // cj_u2; type 1 is unchanged.
        if (type == 2)
            type = 3;
        else if (type == 3)
            type = 2;
        curType = type;
        StopAudio();
        // currentModel stays null until loadBodyComplete runs, so each call made before then calls
        // LoadSceneUnity3d again.
        if (currentModel == null)
        {
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CJ_All", "roles"), loadBodyComplete);
        }
        else
        {
            // i is 1-based like curType. Entry i-1 is switched on with its camera and every other
            // entry is switched off, so at most one role shows.
            for (int i = 1; i <= modelList.Count; i++)
            {
                if (i == curType)
                {
                    modelList[i - 1].SetActive(true);
                    cameraList[i - 1].SetActive(true);
                    currentModel = modelList[i - 1].transform;
                    if (curType == 2)
                    {
                        // The old action_2 is destroyed and replaced by a fresh active copy of the
                        // inactive template, placed under the role with identity transform.
                        if (currentModel.Find("action_2") != null)
                        {
                            Destroy(currentModel.Find("action_2").gameObject);
                           GameObject	action_2_1 = Instantiate(action_2) as GameObject;
						action_2_1.SetActive(true);
                          action_2_1.name = "action_2";
                           action_2_1.transform.parent = currentModel;
						action_2_1.transform.localPosition = Vector3.zero;
                          action_2_1.transform.localScale = Vector3.one;
						action_2_1.transform.localEulerAngles = Vector3.zero;                               
                        }                        
                    }
                }                
                else
                {
                    modelList[i - 1].SetActive(false);
                    cameraList[i - 1].SetActive(false);
                }
            }
            SetCurrentAnimator();
        }
    }

    private void loadBodyComplete(LoadParam param)
    {
        GameObject model = Instantiate(param.assetbundle.Load("CJ_All", typeof(GameObject)))as GameObject;
        model.transform.localScale = Vector3.one;
        model.transform.Rotate(new Vector3(0,0,0));
        model.transform.localPosition = new Vector3(0, 0, -1000);
        modelAvatar = model;

        EffectUitl.resetShader(model.transform);

        action_2 = (model.transform.FindChild("characterGRP/cj_u2/action_2")).gameObject;
        action_2 = Instantiate(action_2) as GameObject;
        action_2.SetActive(false);
        action_2.AddComponent<AnimationListener>().onExitAnimation = SetCallBackOverAttck;
        // Role i is found by name under characterGRP, but its camera is taken by child position i
        // of the bundle root, so the bundle's child order must pair with those names.
        for (int i = 1; i < 4; i++)
        {
            GameObject role = (model.transform.FindChild("characterGRP/cj_u" + i)).gameObject;
            GameObject camera = (model.transform.GetChild(i)).gameObject;
            camera.GetComponent<Camera>().depth = 0;            
            if (i == curType)
            {
                role.SetActive(true);
                camera.SetActive(true);
                currentModel = role.transform;
            }
            else
            {
                role.SetActive(false);
                camera.SetActive(false);
            }            
            modelList.Add(role);
            cameraList.Add(camera);
        }
        SetCurrentAnimator();
    }
		
    private void SetCurrentAnimator()
    {
        if (currentModel == null) return;
		// The active role must have children named action_N and show_N for the current N. The
		// listener is added only if none exists, so repeated calls don't stack callbacks.
		currentRole = (currentModel.FindChild("action_"+curType)).gameObject;
		playerAnimator = new AnimatorControl(currentRole);
		if(currentRole.GetComponent<AnimationListener>()==null)
        currentRole.AddComponent<AnimationListener>().onExitAnimation = SetCallBackOverAttck;
        currentEffect = (currentModel.FindChild("show_" + curType)).gameObject;
        AudioManager.playBeginMusic("chuangjue" + curType, AudioUtil.LEVEL_WINDOW);
    }

    private void SetCallBackOverAttck()
    {
        stand();
    }

    private void stand()
    {
        if (playerAnimator != null)
            playerAnimator.SetAction(0, 1, false);
        if (wingAnimator != null)
            wingAnimator.SetAction(0, 1, false);
        if (weaponAnimator != null)
            weaponAnimator.SetAction(0, 1, false);
    }

    private void attack()
    {
        if (playerAnimator != null)
        {
            // Switching the effect off and on restarts it; this is skipped while the walk clip
            // plays.
            if (currentEffect != null && !playerAnimator.IsPlaying("walk"))
            {
                currentEffect.SetActive(false);
                currentEffect.SetActive(true);
                
            }
            	
				
            playerAnimator.SetAction(1, 1, false);
        }

        if (wingAnimator != null)
            wingAnimator.SetAction(1, 1, false);

        if (weaponAnimator != null)
            weaponAnimator.SetAction(1, 1, false);        
    }
    
    public void setVisible(bool b)
    {
        gameObject.SetActive(b);
        // Needs the bundle load to have finished, because modelAvatar is set only in
        // loadBodyComplete.
        modelAvatar.SetActive(b);
        if (currentModel != null)
        {
            currentModel.gameObject.SetActive(b);
            if (b)
            {
                SetCurrentAnimator();
                
            }
            	
				
        }
        if (cloudEffect != null)
            cloudEffect.SetActive(b);
        // Hiding stops the scene music and every role voice. Showing restarts the scene music, and
        // the role voice comes from SetCurrentAnimator above.
        if (!b)
        {
            AudioManager.stop("chuangjuese");
            StopAudio();
        }
        else
            AudioManager.playBeginMusic("chuangjuese", AudioUtil.LEVEL_SCENE_SOUND);
    }

    void StopAudio()
    {
        for (int i = 0; i < soundList.Count; i++)
        {
            AudioManager.stop(soundList[i]);
        }
    }
}
