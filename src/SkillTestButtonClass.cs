using UnityEngine;
using System;

/// <summary>
/// Test helper that spawns skill buttons on a UI panel; each button sends its message name to
/// go_GameObject when pressed.
/// </summary>
public class SkillTestButtonClass : MonoBehaviour {

    /// <summary>
    /// 테스트를 위한 btn Go
    /// </summary>
    
    public GameObject DoubleShot_S;       //기본1
    public GameObject TwinShot_S;         //기본2
    public GameObject PiercingShot_S;     //기본4
    public GameObject HurricaneShot_S;    //기본5
    public GameObject PinpointShot_S;     //기본6
    public GameObject TimeBlessingShot_S; //기본7
    public GameObject RapidShot_S;        //기본8
    public GameObject NightVision_S;      //기본10

    public GameObject ReverseShot_S;      //기본13

    // Use this for initialization
    void Start () {
        setupButton();
    }
	
	// Update is called once per frame
	void Update () {
	}
    // 버튼만들기 
    private void setupButton(){
        // Only the DoubleShot button is created at start; the other builders must be called
        // separately.
        doubleShotButton();
    }
    
    // 버튼1    // 버튼 사용 callback 할 경우 buttonPressedCallback 으로 설정하고 SendMessage 메세지에 OnMyEvent와 같은 이름의 메소드가 필요 
    public void doubleShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       // tk2dButton delivers the press by SendMessage to targetObject, so go_GameObject must have
       // a method named exactly as messageName.
       button.targetObject = callback;
       button.messageName = "usingSkillDoubleShot";
       // Parenting under the panel first makes the following localPosition relative to that panel.
       landingBtnBase.transform.parent    = uIPanel.transform;
       // This button keeps the prefab's default sprite and sits alone at y 510; the others sit in
       // a row at y 570.
       landingBtnBase.transform.localPosition = new Vector3(15f, 510f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       DoubleShot_S = landingBtnBase;
    }
    
    // 버튼2 //Twin_Shot_1 //Twin_Shot_2 
    public void TwinShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       // Up and pressed sprite names must exist in the prefab's sprite collection.
       baseSprite.SetSprite("Twin_Shot_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillTwinShot";
       button.buttonUpSprite = "Twin_Shot_1";
       button.buttonPressedSprite = "Twin_Shot_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       // Buttons are spaced 70 units apart along x, from 75 to 565.
       landingBtnBase.transform.localPosition = new Vector3(75f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       TwinShot_S = landingBtnBase;
    }

    //버튼4
    public void PiercingShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       baseSprite.SetSprite("Piercing_Shot_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillPiercingShot";
       button.buttonUpSprite = "Piercing_Shot_1";
       button.buttonPressedSprite = "Piercing_Shot_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       landingBtnBase.transform.localPosition = new Vector3(145f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       PiercingShot_S = landingBtnBase;
    }
    
     //버튼5
    public void HurricaneShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       baseSprite.SetSprite("Hurricane_Shot_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillHurricaneShot";
       button.buttonUpSprite = "Hurricane_Shot_1";
       button.buttonPressedSprite = "Hurricane_Shot_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       landingBtnBase.transform.localPosition = new Vector3(215f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       HurricaneShot_S = landingBtnBase;
    }
    
     //버튼6
    public void PinpointShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       baseSprite.SetSprite("Pinpoint_Shot_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillPinpointShot";
       button.buttonUpSprite = "Pinpoint_Shot_1";
       button.buttonPressedSprite = "Pinpoint_Shot_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       landingBtnBase.transform.localPosition = new Vector3(285f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       PinpointShot_S = landingBtnBase;
    }
    
    //버튼7
    public void TimeBlessingShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       baseSprite.SetSprite("Time_Blessing_Shot_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillTimeBlessingShot";
       button.buttonUpSprite = "Time_Blessing_Shot_1";
       button.buttonPressedSprite = "Time_Blessing_Shot_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       landingBtnBase.transform.localPosition = new Vector3(355f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       TimeBlessingShot_S = landingBtnBase;
    }
    
    //버튼8
    public void RapidShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       baseSprite.SetSprite("Rapid_Shot_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillRapidShot";
       button.buttonUpSprite = "Rapid_Shot_1";
       button.buttonPressedSprite = "Rapid_Shot_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       landingBtnBase.transform.localPosition = new Vector3(425f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       RapidShot_S = landingBtnBase;
    }
    
    //버튼10
    public void NightVisionButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       baseSprite.SetSprite("Night_Vision_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillNightVision";
       button.buttonUpSprite = "Night_Vision_1";
       button.buttonPressedSprite = "Night_Vision_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       landingBtnBase.transform.localPosition = new Vector3(495f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       NightVision_S = landingBtnBase;
    }
    
    /// <summary>
    /// Same layout rule as the other builders; this one takes the last slot at x 565.
    /// </summary>
    public void ReverseShotButton(){
       GameObject callback = GameObject.Find("go_GameObject");
       string findUIPanel = "B-MahjongLayer_3";    // UIPanel로 미디어이트(mediaEat) 하기 위해 사용할 Layer 
       UIPanel uIPanel = GameObject.Find(findUIPanel).GetComponent<UIPanel>();
       AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_Test_StageLayoutChangeButton_B");  //에셋번들 로드!

       // 버튼 오브젝트 생성 
       GameObject landingBtnBase = (GameObject)UnityEngine.Object.Instantiate(ab.mainAsset);
       tk2dBaseSprite  baseSprite  = landingBtnBase.GetComponent<tk2dBaseSprite>();
       baseSprite.SetSprite("Reverse_Shot_1");   //sprite명이 정해지지 않으면 default로 사용되는 이미지로 대체
       baseSprite.SortingOrder = -100;        //정렬순서는 buttonUp의 sprite명으로 따라감 
    
       tk2dButton button = landingBtnBase.GetComponent<tk2dButton>();
       button.targetObject = callback;
       button.messageName = "usingSkillReverseShot";
       button.buttonUpSprite = "Reverse_Shot_1";
       button.buttonPressedSprite = "Reverse_Shot_2";
       landingBtnBase.transform.parent    = uIPanel.transform;
       landingBtnBase.transform.localPosition = new Vector3(565f, 570f,  0f);
       landingBtnBase.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
       ReverseShot_S = landingBtnBase;
    }
}
