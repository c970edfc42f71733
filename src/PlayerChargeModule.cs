/*
 * Exposes one Material field; its Start and Update methods have empty bodies.
 */
using UnityEngine;

public class PlayerChargeModule : MonoBehaviour {

    public Material Material;

	void Start () {
		
	}
	
	void Update () {
    }
}
