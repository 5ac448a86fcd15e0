using UnityEngine;

public class DeleteComponent : MonoBehaviour {

    //iTween 컴포넌트 삭제, Animation Event로 연결
    public void DeleteItween(iTween clone)
    {
        // Unity's overloaded null check also treats an already destroyed component as null, so a
        // repeated animation event does nothing.
        if (clone == null)
            return;

        Destroy(clone);
    }

    //tk2dSpriteAttachPoint 삭제,  Animation Event로 연결
    public void DeleteAttachPoint(tk2dSpriteAttachPoint clone)
    {
        if (clone == null)
            return;

        Destroy(clone);
    }

    //오브젝트 삭제,  Animation Event로 연결
    public void DeleteObjectComponent(Object clone)
    {
        if (clone == null)
            return;

        Destroy(clone);
    }
}
