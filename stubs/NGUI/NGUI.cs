// Stand-in for NGUI: the panel, label and button-message components the game's debug labels touch.
using UnityEngine;

public class UIPanel : MonoBehaviour { }

public class UILabel : MonoBehaviour { public string text = ""; }

public class UIButtonMessage : MonoBehaviour { public GameObject target; }
