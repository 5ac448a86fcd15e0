using UnityEngine;
using System.Collections.Generic;

public class CollectionData : MonoBehaviour {

    //스프라이트 컬렉션을 리스트로 가져옴, 인스펙터에서 만약 개수가 달라지는 경우 오류가 남
    public List<tk2dSpriteCollectionData> collectionList = new List<tk2dSpriteCollectionData>();

    //인자로 받는 이름과 동일한 스프라이트 컬렉션을 리턴 해줌
    public tk2dSpriteCollectionData GetCollection(string name)
    {
        // Scans the whole list and keeps the last match, so with duplicate names the later entry
        // wins; returns null when none matches.
        tk2dSpriteCollectionData ret = null;

        foreach (tk2dSpriteCollectionData collect in collectionList)
        {
            if (collect.name == name)
                ret = collect;
        }

        return ret;
    }
}
