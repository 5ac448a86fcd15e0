/*
 * Kraken skeleton part that keeps all inherited behaviour and enters from the right.
 */
using UnityEngine;

public class BossKrakenSkeletonController : BossKrakenClassController {
    void Start () {
    
    }
    
    void Update () {
    
    }
}
