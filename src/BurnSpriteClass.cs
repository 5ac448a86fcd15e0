/*
 * Plain data holder for a unique index string, an integer index and a stored position.
 */
using UnityEngine;

public class BurnSpriteClass : MonoBehaviour 
{
    public string UniqueIndex;
    public int Index;
    public Vector3 LocalTransform;
}
