/*
 * Shows the loading scene for five seconds of game time, then opens the Menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Loading : MonoBehaviour {

    void Start() {
        Time.timeScale = 1;
        StartCoroutine("MainMenu");
    }

    IEnumerator MainMenu() {
        yield return new WaitForSeconds(5f);
        Application.LoadLevel("Menu");
    }
}
