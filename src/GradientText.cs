/*
 * Recolours a UI graphic's mesh with a vertical gradient. ModifyMesh pulls the triangle vertex
 * stream, ApplyGradient tints each vertex by its height, and the tinted stream replaces the mesh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Effect/Gradient")]
public class GradientText : BaseMeshEffect
{
    [SerializeField] private Color32 topColor = Color.black;
    [SerializeField] private Color32 botColor = Color.black;
    
    public override void ModifyMesh(VertexHelper vh)
    {
        List<UIVertex> vertexList = new List<UIVertex>();
        vh.GetUIVertexStream(vertexList);
        int count = vertexList.Count;
        ApplyGradient(vertexList, 0, count);        
        vh.Clear();
        vh.AddUIVertexTriangleStream(vertexList);
    }
    
    private void ApplyGradient(List<UIVertex> vertexList, int start, int end)
    {
        if(vertexList.Count == 0)
        {
            return;
        }
        

        // Both bounds start at the first vertex and the scan only widens them. For example, y
        // values 0, 10 and 20 give bottomY 0 and topY 20.
        float bottomY = vertexList[0].position.y;
        float topY = vertexList[0].position.y;
        for (int i = start; i < end; i++)
        {
            float y = vertexList[i].position.y;
            if (y > topY)
                topY = y;
            else if (y < bottomY)
                bottomY = y;
        }

        float heightOffset = topY - bottomY;
        for (int i = start; i < end; i++)
        {
            UIVertex vertex = vertexList[i];
            // The fraction is 0 at the lowest vertex and 1 at the highest, so y 10 in the range
            // 0..20 blends halfway.
            vertex.color = Color32.Lerp(botColor, topColor, (vertex.position.y - bottomY)/ heightOffset);
            vertexList[i] = vertex;
        }
    }
}
