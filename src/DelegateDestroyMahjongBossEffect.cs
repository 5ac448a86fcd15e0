/*
 * Callback that receives two GameObjects when a mahjong boss effect is destroyed.
 */
using UnityEngine;

public delegate void DelegateDestroyMahjongBossEffect (GameObject one, GameObject two);
