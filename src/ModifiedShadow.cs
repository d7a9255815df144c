/*
 * Copies the mesh into a pooled vertex list, passes it to ModifyVertices for subclasses to
 * rewrite, then rebuilds the mesh as triangles and returns the list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SLua;

public class ModifiedShadow : Shadow
{
    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;
        List<UIVertex> verts = ListPool<UIVertex>.Get();
        vh.GetUIVertexStream(verts);

        ModifyVertices(verts);

        vh.Clear();
        vh.AddUIVertexTriangleStream(verts);
        ListPool<UIVertex>.Release(verts);
    }

    public virtual void ModifyVertices(List<UIVertex> verts)
    {
   
    }
}
