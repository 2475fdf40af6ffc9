/*
 * Empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class T89 : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}
