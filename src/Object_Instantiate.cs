using UnityEngine;

public class Object_Instantiate : MonoBehaviour {

    //오브젝트 생성(가장 많이 쓰는 GameObject로 한정시킴)
    public GameObject GameObjectInstantiate(GameObject obj)
    {
        // The copy is placed in the current scene with the prefab's transform.
        return Instantiate(obj) as GameObject;
    }
}
