using UnityEngine;

public class PlayerPos : MonoBehaviour {

    private GameObject player;

	// Use this for initialization
	void Start () {
        // A GameObject named "Player" must exist when Start runs.
        player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = player.transform.position;
    }
}
