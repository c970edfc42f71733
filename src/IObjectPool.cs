/*
 * Pool contract: GetObj hands out a GameObject by name, and RecycleObj takes one back.
 */
using UnityEngine;

public interface IObjectPool
{
    GameObject GetObj(string objName);
    void RecycleObj(GameObject obj);
}
