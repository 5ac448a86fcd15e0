using UnityEngine;
using System.Collections.Generic;

public class FontData : MonoBehaviour {

    //데미지 폰트 등 폰트를 리스트로 받아옴. 만약 인스팩터에서 개수가 달라진다면 오류가 남
    public List<tk2dFontData> fontData_ = new List<tk2dFontData>();

    //인자로 받은 리스트와 동일한 폰트 리턴
    public tk2dFontData GetFontData(int index)
    {
        tk2dFontData ret = null;

        // Indexes past the end return null instead of throwing; a negative index still throws.
        if (fontData_.Count <= index)
            return ret;

        ret = fontData_[index];

        return ret;
    }
}
