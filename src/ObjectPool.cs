using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

/// <summary>
/// Hands out active copies of the prefabs under Resources by path and takes them back for reuse.
/// Each copy remembers its path, so a recycled copy goes back to the right list.
/// </summary>
public class ObjectPool : MonoSingletion<ObjectPool>, IObjectPool
{
    private Dictionary<string, List<GameObject>> idleObjs = new Dictionary<string, List<GameObject>>();
    private Dictionary<GameObject, string> objPaths = new Dictionary<GameObject, string>();

    public GameObject GetObj(string objName)
    {
        GameObject obj = TakeIdle(objName);
        if (obj == null)
        {
            return Create(objName, null);
        }
        obj.SetActive(true);
        return obj;
    }

    /// <summary>
    /// The object is placed under parent at the world position pos before it is enabled.
    /// </summary>
    public GameObject GetObj(Transform parent, Vector3 pos, string prefabPath)
    {
        GameObject obj = TakeIdle(prefabPath);
        if (obj == null)
        {
            GameObject prefab = (GameObject) Resources.Load(prefabPath);
            obj = Instantiate(prefab, pos, prefab.transform.rotation, parent);
            objPaths[obj] = prefabPath;
            return obj;
        }
        obj.transform.SetParent(parent);
        obj.transform.position = pos;
        obj.SetActive(true);
        return obj;
    }

    public GameObject GetObj(string prefabPath, Vector3 pos)
    {
        return GetObj(null, pos, prefabPath);
    }

    /// <summary>
    /// Like GetObj, but pos is local to parent.
    /// </summary>
    public GameObject GetObjLocal(Transform parent, Vector3 localPos, string prefabPath)
    {
        GameObject obj = TakeIdle(prefabPath);
        if (obj == null)
        {
            obj = Create(prefabPath, parent);
            obj.transform.localPosition = localPos;
            return obj;
        }
        obj.transform.SetParent(parent);
        obj.transform.localPosition = localPos;
        obj.SetActive(true);
        return obj;
    }

    /// <summary>
    /// Deactivates the object and keeps it for the next request of its path. An object that did
    /// not come from the pool is only deactivated; one already in the pool is left as it is.
    /// </summary>
    public void RecycleObj(GameObject obj)
    {
        obj.SetActive(false);
        string path;
        if (!objPaths.TryGetValue(obj, out path))
        {
            return;
        }
        List<GameObject> idle = GetIdleList(path);
        if (!idle.Contains(obj))
        {
            idle.Add(obj);
        }
    }

    /// <summary>
    /// Recycles the object as a pooled root: its RecursiveRecycleGoRoot detaches it, cleans it
    /// with its nested roots and cleanables, and hands it back to RecycleObj.
    /// </summary>
    public void RecycleCleanStatusAsGoRoot(GameObject obj)
    {
        obj.GetComponent<RecursiveRecycleGoRoot>().RootRecycleSelf();
    }

    /// <summary>
    /// Destroys the objects waiting in the pool. Objects in use stay known, so they can still be
    /// recycled.
    /// </summary>
    public void Clear()
    {
        foreach (List<GameObject> idle in idleObjs.Values)
        {
            foreach (GameObject obj in idle)
            {
                objPaths.Remove(obj);
                if (obj != null)
                {
                    Destroy(obj);
                }
            }
            idle.Clear();
        }
    }

    private GameObject Create(string prefabPath, Transform parent)
    {
        GameObject obj = Instantiate((GameObject) Resources.Load(prefabPath), parent);
        objPaths[obj] = prefabPath;
        return obj;
    }

    /// <summary>
    /// Takes a waiting object of this path, skipping ones destroyed meanwhile (with their parent,
    /// or by a scene load); null when none is left.
    /// </summary>
    private GameObject TakeIdle(string prefabPath)
    {
        List<GameObject> idle = GetIdleList(prefabPath);
        while (idle.Count > 0)
        {
            GameObject obj = idle[idle.Count - 1];
            idle.RemoveAt(idle.Count - 1);
            if (obj != null)
            {
                return obj;
            }
            objPaths.Remove(obj);
        }
        return null;
    }

    private List<GameObject> GetIdleList(string prefabPath)
    {
        List<GameObject> idle;
        if (!idleObjs.TryGetValue(prefabPath, out idle))
        {
            idle = new List<GameObject>();
            idleObjs.Add(prefabPath, idle);
        }
        return idle;
    }
}
