/*
 * An empty Unity component that declares no fields, methods or behavior.
 */
using UnityEngine;

public class CreateRandomMahjongStageController : MonoBehaviour {

}
