// Stand-in for the Unity engine: the UI mesh pieces (UIVertex, VertexHelper) and the mesh effects
// (BaseMeshEffect, Shadow, Outline). The engine calls ModifyMesh when a Graphic rebuilds; here the
// host or a test calls it with a VertexHelper.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }

    // The vertices and triangle indices of one mesh.
    public class VertexHelper
    {
        private readonly List<UIVertex> verts = new List<UIVertex>();
        private readonly List<int> indices = new List<int>();

        public void Clear() { verts.Clear(); indices.Clear(); }

        // One vertex per triangle corner.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in indices) stream.Add(verts[i]);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> stream)
        {
            int start = verts.Count;
            verts.AddRange(stream);
            for (int i = 0; i < stream.Count; i++) indices.Add(start + i);
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance = new Vector2(1f, -1f);
        public bool useGraphicAlpha = true;

        protected Shadow() { }

        // Appends a copy of [start, end) and turns the vertices of that range into the shadow:
        // moved by (x, y) and tinted, so the copies (the originals) are drawn over it.
        protected void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
        {
            int needed = verts.Count + end - start;
            if (verts.Capacity < needed) verts.Capacity = needed;
            for (int i = start; i < end; i++)
            {
                UIVertex vt = verts[i];
                verts.Add(vt);
                vt.position = vt.position + new Vector3(x, y, 0f);
                Color32 c = color;
                if (useGraphicAlpha) c.a = (byte)(c.a * verts[i].color.a / 255);
                vt.color = c;
                verts[i] = vt;
            }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            ApplyShadowZeroAlloc(verts, effectColor, 0, verts.Count, effectDistance.x, effectDistance.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }

    public class Outline : Shadow
    {
        protected Outline() { }
    }
}
