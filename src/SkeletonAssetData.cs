using UnityEngine;
using System.Collections.Generic;

public class SkeletonAssetData : MonoBehaviour {

    //스파인 데이터를 리스트로 받아옴, 인스팩터에서 개수가 달라진다면 에러가 발생함
    public List<SkeletonDataAsset> skeletonAssetList = new List<SkeletonDataAsset>();

    //인자로 받은 이름과 동일한 스파인 데이터를 리턴해줌
    public SkeletonDataAsset GetSkeletonAsset(string name)
    {
        SkeletonDataAsset ret = null;

        // The last asset with a matching name is returned; null if none matches.
        foreach (SkeletonDataAsset skeletonAsset in skeletonAssetList)
        {
            if (skeletonAsset.name == name)
                ret = skeletonAsset;
        }

        return ret;
    }
}
