/*
 * Outlines the graphic with eight copies of its mesh in effectColor, one for each axis and
 * diagonal offset of effectDistance, and draws the original last, on top.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using SLua;

public class Outline8 : Shadow
{
    protected Outline8()
    { }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        List<UIVertex> verts = ListPool<UIVertex>.Get();
        vh.GetUIVertexStream(verts);

        // Eight copies plus the original make nine times the vertex count, reserved up front so
        // the list grows only once.
        var neededCpacity = verts.Count * 9;
        if (verts.Capacity < neededCpacity)
            verts.Capacity = neededCpacity;

        // Each ApplyShadowZeroAlloc call recolours and offsets the block start..end and appends an
        // untouched copy after it. The next call starts at that copy, so the original keeps moving
        // to the end.
        var start = 0;
        var end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, effectDistance.x, effectDistance.y);

        start = end;
        end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, effectDistance.x, 0);
        start = end;
        end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, effectDistance.x, -effectDistance.y);
        start = end;
        end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, 0, -effectDistance.y);
        start = end;
        end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, -effectDistance.x, effectDistance.y);
        start = end;
        end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, 0, effectDistance.y);
        start = end;
        end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, -effectDistance.x, -effectDistance.y);
        start = end;
        end = verts.Count;
        ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, -effectDistance.x, 0);


        vh.Clear();
        vh.AddUIVertexTriangleStream(verts);
        ListPool<UIVertex>.Release(verts);
    }
}
