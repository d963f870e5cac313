/*
 * Extension methods on GameObject that look up components of type T on the object itself and, when
 * asked, on its children and parents. The single-result method stops at the first hit, in the
 * order self, children, parents. The array method merges the results of each search that is turned
 * on into one list.
 */
using System.Collections.Generic;
using UnityEngine;

public static class GameObjectUtils
{
    /// <summary>
    /// ゲームオブジェクトから、コンポーネントを取得するットメソッド
    /// </summary>
    /// <param name="gameObject">ゲームオブジェクト</param>
    /// <param name="useChildren">子オブジェクトから検索するならTrue</param>
    /// <param name="useParent">親オブジェクトから検索するならTrue</param>
    /// <typeparam name="T">componentの型</typeparam>
    /// <returns>componentの型</returns>
    public static T GetComponentInHierarchy<T>(this GameObject gameObject, bool useChildren = false, bool useParent = false) where T : Component
    {
        T result = null;
        result = gameObject.GetComponent<T>();

        // This runs only when the object itself has no T. GetComponentInChildren checks the object
        // itself again, and children are tried before parents when both flags are true.
        if (result == null && useChildren) result = gameObject.GetComponentInChildren<T>();
        if (result == null && useParent) result = gameObject.GetComponentInParent<T>();

        return result;
    }

    /// <summary>
    /// ゲームオブジェクトから、コンポーネントを取得するメソッド
    /// </summary>
    /// <param name="gameObject">ゲームオブジェクト</param>
    /// <param name="useChildren">子オブジェクトから検索するならTrue</param>
    /// <param name="useParent">親オブジェクトから検索するならTrue</param>
    /// <typeparam name="T">component</typeparam>
    /// <returns>component</returns>
    public static T[] GetComponentsInHierarchy<T>(this GameObject gameObject, bool useChildren = false, bool useParent = false) where T : Component
    {
        var resultList = new List<T>();

        // With neither flag set, only the object itself is searched. GetComponentsInChildren and
        // GetComponentsInParent already include the object's own components, so with both flags
        // set those components appear twice, with the children's results first.
        if (!useChildren && !useParent)
        {
            var component = gameObject.GetComponent<T>();
            if (component != null)
            {
                resultList.Add(component);
            }
        }

        if (useChildren)
        {
            var components = gameObject.GetComponentsInChildren<T>();
            if (components != null && components.Length > 0)
            {
                resultList.AddRange(components);
            }
        }

        if (useParent)
        {
            var components = gameObject.GetComponentsInParent<T>();
            if (components != null && components.Length > 0)
            {
                resultList.AddRange(components);
            }
        }

        // An empty array, not null, comes back when nothing is found.
        return resultList.ToArray();
    }
}
