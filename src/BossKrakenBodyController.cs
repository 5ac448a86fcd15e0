/*
 * Kraken part that keeps all inherited behaviour and enters from the right.
 */
using UnityEngine;

public class BossKrakenBodyController : BossKrakenClassController {
    void Start () {
    
    }
    
    void Update () {
    
    }
}
