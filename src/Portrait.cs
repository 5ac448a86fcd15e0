/*
 * Manages a face portrait shown through the scene object "UI_Portrait" and its two children, a
 * frame and a character face. initSettingPortrait must run first, since every other method reads
 * go_Portrait from that lookup. setPortraitSprite adds tk2dSprite components from the
 * "PortraitCollection" asset bundle. initPortrait then gives the face the first character's image
 * and hides it fully transparent, and openPortrait shows it and fades it in. removePortraitSprite
 * passes those components to DeleteComponent for removal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Portrait.cs
/// Extra_Effect.cs에서 얼굴 이미지에 대한 내용을 구현한 스크립트
/// 초기 set 후에 해당 Portrait는 Off 상태가 되며 필요시에 On 되도록 구현
/// </summary>
public class Portrait
{
	/// <summary>
	/// Base sorting order for the frame; the face uses this plus 100 so it draws over the frame.
	/// </summary>
	private const int STANDARD_LAYER = -5000;

	/// <summary>
	/// Null until initSettingPortrait finds "UI_Portrait"; calling any other method before that
	/// throws a NullReferenceException.
	/// </summary>
	private GameObject go_Portrait;

	public Portrait ()
	{
	}

	~Portrait (){
	}
    #region public 메소드
    public void setPortraitSprite()
    {
        this.settingPortraitSprite();
    }
    public void removePortraitSprite()
    {
        this.removingPortraitSprite();
    }
    public void initSettingPortrait()
    {
        go_Portrait = GameObject.Find("UI_Portrait");
    }
    public void offPortrait()
    {
        this.go_Portrait.SetActive(false);
    }
    public void initPortrait()
    {
        GameObject obj = null;
        tk2dSprite sprite = null;
        int character_index = default(int);
        Dictionary<string, string> status = new Dictionary<string, string>();

        // The character in slot 0 supplies the index; int.Parse throws if its "index" text is not
        // a number.
        character_index = int.Parse(GameManager.SharedGameManager.GetCharacter(0)["index"]);

        status = GameManager.SharedGameManager.GetCharacterDataTable(character_index);
        obj = go_Portrait.transform.FindChild("Portrait_Character").gameObject;

        // Needs settingPortraitSprite to have added the tk2dSprite, or GetComponent returns null
        // here.
        sprite = obj.GetComponent<tk2dSprite>();
        // The sprite name comes from the data table, e.g. Name "Knight" gives "Face_Knight".
        sprite.SetSprite("Face_" + status["Name"]);
        // Alpha 0 keeps the face invisible so openPortrait can fade it from 0 to 1.
        sprite.color = new Color(sprite.color.r,
                                 sprite.color.g,
                                 sprite.color.b,
                                 0);
        obj.SetActive(false);
    }
    public void openPortrait()
    {
        GameObject obj = null;
        Hashtable fadeProp = new Hashtable();

        obj = go_Portrait.transform.FindChild("Portrait_Character").gameObject;
        obj.SetActive(true);
        // Fades the face's alpha to 1 over 0.5 seconds.
        fadeProp.Add("islocal", true);
        fadeProp.Add("tk2dalpha",1f);
        fadeProp.Add("time",0.5f);
        iTween.tk2dColorTo(obj, fadeProp);
    
    }
    #endregion
    #region private 메소드
    //초상화 sprite 입힘
    private void settingPortraitSprite()
    {
        GameObject obj = null;
        tk2dSprite sprite = null;
        AssetBundle assetBundle = null;

        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("PortraitCollection");

        //초상화 프레임 sprite 설정
        obj = go_Portrait.transform.FindChild("Portrait_CharacterWindow").gameObject;
        obj.AddComponent<tk2dSprite>();

        sprite = obj.GetComponent<tk2dSprite>();
        // Loads the collection prefab from the bundle and takes its tk2dSpriteCollectionData.
        sprite.Collection = ((GameObject)assetBundle.Load("PortraitCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("faceframe");
        sprite.SortingOrder = STANDARD_LAYER;
        sprite.Build();

        //초상화 캐릭터 초기 설정
        obj = go_Portrait.transform.FindChild("Portrait_Character").gameObject;
        obj.AddComponent<tk2dSprite>();

        sprite = obj.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("PortraitCollection")).GetComponent<tk2dSpriteCollectionData>();
        // The character gets a collection and layer but no sprite name here; initPortrait chooses
        // the face later.
        sprite.SortingOrder = STANDARD_LAYER + 100;
        sprite.Build();
    }

    //초상화 sprite 지움
    private void removingPortraitSprite()
    {
        GameObject obj = null;

        obj = go_Portrait.transform.FindChild("Portrait_CharacterWindow").gameObject;
        // MeshRenderer and MeshFilter are removed with the sprite so no render parts stay on the
        // object.
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent >().DeleteObjectComponent (obj.GetComponent<tk2dSprite> ());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent >().DeleteObjectComponent (obj.GetComponent<MeshRenderer> ());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent >().DeleteObjectComponent (obj.GetComponent<MeshFilter> ());      

        obj = go_Portrait.transform.FindChild("Portrait_Character").gameObject;
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent >().DeleteObjectComponent (obj.GetComponent<tk2dSprite> ());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent >().DeleteObjectComponent (obj.GetComponent<MeshRenderer> ());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent >().DeleteObjectComponent (obj.GetComponent<MeshFilter> ());

    }
    #endregion
}
