/*
 * Holds loose per-object values, at most one component per object, with Get returning the existing
 * one or adding it. The index getters return "" or 0 for a null list or an index outside
 * 0..Count-1, so a stored "" or 0 looks the same as a missing entry, and the count methods treat a
 * null list as empty.
 */
using SLua;

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[CustomLuaClass]
public class ComponentData : MonoBehaviour
{
    public int Tag = 0;
    public int Id = 0;
    public int Value = 0;
    public string Text = "";
    public string Name = "";
    public Color color = Color.white;
    public Color eColor = Color.white;
    public Vector3 Pos = Vector3.zero;
    public bool bGray = false;
    public bool bParam = false; //是否设置参数
    public BigNumber bigNumber;
    public List<string> sParams;
    public List<int> iParams;
    public static ComponentData Get(GameObject go)
    {
        ComponentData component = go.GetComponent<ComponentData>();
        if (component == null)
        {
            component = go.AddComponent<ComponentData>();
        }
        return component;
    }
    public string GetStrParam(int index)
    {
        if (sParams == null || index < 0 || index >= sParams.Count)
        {
            return "";
        }
        return sParams[index];
    }
    public int StrParamCount()
    {
        if (sParams == null) return 0;
        return sParams.Count;
    }
    public int GetIntParam(int index)
    {
        if (iParams == null || index < 0 || index >= iParams.Count)
        {
            return 0;
        }
        return iParams[index];
    }
    public int IntParamCount()
    {
        if (iParams == null) return 0;
        return iParams.Count;
    }
}
