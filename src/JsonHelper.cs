using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Reads and writes lists through JsonUtility, which cannot take a bare list, in the form
/// { "list": [...] }.
/// </summary>
public static class JsonHelper
{
    public static List<T> GetList<T>(string json)
    {
        Wrapper<T> wrapper = JsonUtility.FromJson<Wrapper<T>>(json);
        if (wrapper == null || wrapper.list == null)
        {
            return new List<T>();
        }
        return wrapper.list;
    }

    public static string ToJson<T>(List<T> list)
    {
        Wrapper<T> wrapper = new Wrapper<T>();
        wrapper.list = list;
        return JsonUtility.ToJson(wrapper);
    }

    [Serializable]
    private class Wrapper<T>
    {
        public List<T> list;
    }
}
