/*
 * Waits until the end of the first frame, then scales this object by the x scale of the nearest
 * parent luaMonoBehaviour divided by _fDefaultScale. A parent at exactly that default scale gives
 * scale 1, and with no such parent the scale is left unchanged.
 */
using sluaAux;
using System.Collections;
using UnityEngine;

public class ParticleAdjustor : MonoBehaviour
{
    public float _fDefaultScale = 0.000902109f;
    IEnumerator SetGoScale()
    {
        yield return new WaitForEndOfFrame();
        luaMonoBehaviour rootCanvas = gameObject.GetComponentInParent<luaMonoBehaviour>();
        if (rootCanvas != null)
        {
            float scale = rootCanvas.transform.localScale.x;
            transform.localScale = Vector3.one * scale / _fDefaultScale;
        }
    }
    void Start()
    {
        StartCoroutine(SetGoScale());
    }
}
