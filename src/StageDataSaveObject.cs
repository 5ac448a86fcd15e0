/*
 * Component holding a list of tile game objects and a string value. Its static constructor
 * registers function types pairing the class with string, bool and int in DelegateSupport before
 * first use.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class StageDataSaveObject : MonoBehaviour {

	protected List<GameObject> mahjongGameObjects_;

	protected string test_ = "First";

	static StageDataSaveObject() {
		DelegateSupport.RegisterFunctionType<StageDataSaveObject, string>();
		DelegateSupport.RegisterFunctionType<StageDataSaveObject, bool>();
		DelegateSupport.RegisterFunctionType<StageDataSaveObject, int>();
	}

	public string Test {
		get {return test_;}
		set {test_ = value;}
	}

	public List<GameObject> MahjongGameObjects {
		get {return mahjongGameObjects_;}
		set {mahjongGameObjects_ = value;}
	}


}
