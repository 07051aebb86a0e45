/*
 * An empty component whose Start and Update methods do nothing.
 */
using UnityEngine;

public class CBSettings : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}
