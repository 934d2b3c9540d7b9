/*
 * Keeps its own static flag, true while a "Player"-tagged collider is inside this trigger and
 * false after it exits. Start resets it for each new scene.
 */
using UnityEngine;

public class parkingPoint1 : MonoBehaviour {
    public static bool parkOk = false;

    void Start() {
        parkOk = false;
    }
    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player") {
            parkOk = true;
        }
    }
    void OnTriggerExit(Collider other) {
        if (other.gameObject.tag == "Player") {
            parkOk = false;
        }
    }
}
