/*
 * Raises the static Over flag when this object hits something on layer 8 or a "Traffic Car". It
 * also swaps the first material's texture to detectColor[0], either on the object hit or on every
 * "Body"-tagged object.
 */
using UnityEngine;

public class PlayerDetection : MonoBehaviour {

    public static bool Over = false;
    public Texture[] detectColor;
    GameObject[] trafficCarBody;

    void Start() {
        Over = false;
        // The "Body" objects are collected once here, so objects that appear later are not
        // recoloured.
        trafficCarBody = GameObject.FindGameObjectsWithTag("Body");
    }
    void OnCollisionEnter(Collision Col) {
        if (Col.gameObject.layer == 8) {
            Col.gameObject.GetComponent<Renderer>().materials[0].mainTexture = detectColor[0];
            Over = true;
        }
        if (Col.gameObject.tag == "Traffic Car") {
            foreach (GameObject a in trafficCarBody) {
                a.GetComponent<Renderer>().materials[0].mainTexture = detectColor[0];
            }
            Over = true;
        }
    }
}
