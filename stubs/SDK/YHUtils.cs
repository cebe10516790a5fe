// Stand-in for the company SDK's YHUtils (global and ALVOFEN.Utils): by-name lookups and prefab instantiation.
using System.Collections.Generic;
using UnityEngine;

public static class YHUtils
{
    // Children first, then deeper (breadth-first), inactive ones included.
    public static GameObject FindGameObjectByName(GameObject root, string name)
    {
        if (!root) return null;
        var q = new Queue<Transform>(Children(root.transform));
        while (q.Count > 0)
        {
            Transform t = q.Dequeue();
            if (t.name == name) return t.gameObject;
            foreach (Transform c in Children(t)) q.Enqueue(c);
        }
        return Missing(root, name);
    }

    // All descendants, depth-first, inactive ones included.
    public static GameObject FindGameObjectByNameInAllChildren(this GameObject root, string name)
    {
        if (!root) return null;
        return Dfs(root.transform, name) ?? Missing(root, name);
    }

    static GameObject Dfs(Transform t, string name)
    {
        foreach (Transform c in Children(t))
        {
            if (c.name == name) return c.gameObject;
            GameObject g = Dfs(c, name);
            if (g != null) return g;
        }
        return null;
    }

    static IEnumerable<Transform> Children(Transform t)
    {
        for (int i = 0; i < t.childCount; i++) yield return t.GetChild(i);
    }

    static GameObject Missing(GameObject root, string name) => root.blank ? root.BlankChild(name) : null;

    public static GameObject Instantiate(string resourcePath, Transform parent)
    {
        GameObject prefab = Resources.Load<GameObject>(resourcePath);
        if (!prefab) return null;
        GameObject go = Object.Instantiate(prefab, parent);
        go.name = prefab.name;
        return go;
    }
}

namespace ALVOFEN.Utils
{
    public static class YHUtils
    {
        public static GameObject FindGameObjectByNameInAllChildren(GameObject root, string name) =>
            global::YHUtils.FindGameObjectByNameInAllChildren(root, name);
    }
}
