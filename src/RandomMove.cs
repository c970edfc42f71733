/*
 * Every few seconds, moves this object to a random point within five units of the player's
 * position in the XY plane.
 */
using System.Collections;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

public class RandomMove : MonoBehaviour {

    private Transform targetCenter;

	// Use this for initialization
	void Start () {
        targetCenter = GameUtil.GetPlayer().transform;
        StartCoroutine(UpdatePosition());
	}

    IEnumerator UpdatePosition() {
        while (true) {
            // The integer overload of Random.Range excludes its upper bound, so each wait is a
            // whole number of seconds from 5 to 14.
            yield return new WaitForSeconds(Random.Range(5, 15));
            var offset = Random.insideUnitCircle;
            transform.position = targetCenter.position + new Vector3(offset.x, offset.y, 0) * 5f;
        }
    }
}
