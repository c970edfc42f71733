/*
 * On Start, spawns one land prefab chosen by _landEnum at the player's x and y but this object's
 * own z, then sizes it from CubeSize: the OutShow child's scale and every BoxCollider's size
 * become CubeSize on each axis.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

/// <inheritdoc />
public class GenOneAtPos : MonoBehaviour
{
    public LandEnum _landEnum;
    /// <summary>
    /// Edge length used on all three axes, e.g. 4 gives scale and collider size (4, 4, 4).
    /// </summary>
    public int CubeSize;

    private void Start()
    {
        var playerPos = GameUtil.GetPlayer().transform.position;
        var obj = MonoSingletion<ObjectPool>.Instance.GetObj(transform,
            new Vector3(playerPos.x, playerPos.y, transform.position.z), LandEnumPrefabPath.Get(_landEnum));
        InitGen(obj);
    }

    private void InitGen(GameObject genObj)
    {
        genObj.GetComponentInChildren<OutShow>().transform.localScale = new Vector3(CubeSize, CubeSize, CubeSize);

        var loadVec3 = new Vector3(CubeSize, CubeSize, CubeSize);
        var boxColliders = genObj.GetComponentsInChildren<BoxCollider>();
        genObj.GetComponent<BoxCollider>().size = loadVec3;
        foreach (var boxCollider in boxColliders)
        {
            boxCollider.size = loadVec3;
        }

        // A fixed local scale that does not follow CubeSize, so CubeSize 50 still leaves the
        // CloudSafeAreaBox child at 0.9.
        var scale = new Vector3(0.9f, 0.9f, 0.9f);
        genObj.GetComponentInChildren<CloudSafeAreaBox>().transform.localScale = scale;
    }
}
