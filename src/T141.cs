/*
 * Empty MonoBehaviour; its Start and Update callbacks do nothing.
 */
using UnityEngine;

public class T141 : MonoBehaviour {

    void Start() {
	
    }
	
    void Update() {
	
    }
}
