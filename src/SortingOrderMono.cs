/*
 * Sets the sorting order of this object's own Canvas, or of every renderer beneath it, to a
 * reference canvas's order plus an offset. The offset comes from the inspector Level, applied in
 * Start, or from SetOffset, which switches the Level to SetByCode so Start does not overwrite it.
 * The reference canvas is cached once found. It is the given parent's Canvas, or else the Canvas
 * on the nearest parent luaMonoBehaviour. Init registers this component once with that
 * luaMonoBehaviour through AddSortOrderMono.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
[DisallowMultipleComponent]
public class SortingOrderMono : MonoBehaviour
{
    public enum Level
    {
        Bottom = -2,
        Down = -1,
        Middle = 0,
        Up = 1,
        Top = 2,
        SetByCode = 100,
    }
    /// <summary>
    /// Each Level's value is the offset itself, except SetByCode, which only marks that code has
    /// set the offset.
    /// </summary>
    public Level offset;
    private int iOffset;

    private Canvas wincanvas = null;


    private bool bInit = false;
    public static SortingOrderMono Get(GameObject go)
    {
        SortingOrderMono component = go.GetComponent<SortingOrderMono>();
        return component != null ? component : go.AddComponent<SortingOrderMono>();
    }
    /// <summary>
    /// bInit limits registration to one time, even though Init runs from Awake and from every
    /// UpdateOffset.
    /// </summary>
    private void Init()
    {
        if (bInit == false)
        {
            bInit = true;
            var rootCanvas = this.gameObject.GetComponentInParent<sluaAux.luaMonoBehaviour>();
            if (rootCanvas != null)
            {
                rootCanvas.AddSortOrderMono(this);
            }
        }
    }
    void Awake()
    {
        Init();
    }
    void Start()
    {
       // SetOffset may run before Start. This check keeps Start from replacing an offset already
       // set from code.
       if (offset != Level.SetByCode)
        {
            iOffset = (int)offset;
            Reset();
        }
    }

    void OnDestroy()
    {
        wincanvas = null;

    }
    /// <summary>
    /// Reapplies the stored offset against the cached canvas's current order.
    /// </summary>
    public void Reset()
    {
        UpdateOffset(iOffset, null);
    }
    public void SetOffset(int toOffset, GameObject parent)     //设置后就不能再用配置的值了
    {
        offset = Level.SetByCode;
        UpdateOffset(toOffset, parent);
    }
    void UpdateOffset(int toOffset, GameObject parent)
    {
        Init();
        if (this.gameObject == null)
            return;
        iOffset = toOffset;

        int currentOrder = 0;
        // Once a canvas is cached, the parent argument has no effect.
        if (wincanvas)
        {
            currentOrder = wincanvas.sortingOrder;
        }
        else
        {
            if (parent)
            {
                wincanvas = parent.GetComponent<Canvas>();
            }
            if (wincanvas == null)
            {
                var rootCanvas = this.gameObject.GetComponentInParent<sluaAux.luaMonoBehaviour>();
                if (rootCanvas)
                {
                    wincanvas = rootCanvas.gameObject.GetComponent<Canvas>();
                }
              
            }
            if (wincanvas)
            {
                currentOrder = wincanvas.sortingOrder;
            }
            
        }
        
     
        var canvas = this.gameObject.GetComponent<Canvas>();
        if (canvas)
        {
            canvas.overrideSorting = true;
            // overrideSorting makes a nested Canvas use its own sortingOrder instead of its
            // parent's. A reference order of 10 with Level.Up gives 11.
            canvas.sortingOrder = currentOrder + iOffset;
        }
        else
        {
            // The true argument includes inactive children, so they already have the right order
            // when they are shown.
            var particleSystems = this.gameObject.GetComponentsInChildren<ParticleSystem>(true);
            foreach (var particleSystem in particleSystems)
            {
                particleSystem.GetComponent<Renderer>().sortingOrder = currentOrder + iOffset;
            }

            var renderers = this.gameObject.GetComponentsInChildren<Renderer>(true);
            foreach (var renderer in renderers)
            {
                renderer.sortingOrder = currentOrder + iOffset;
            }
            var customMeses = this.gameObject.GetComponentsInChildren<MeshRenderer>(true);
            foreach (var customMesh in customMeses)
            {
                customMesh.sortingOrder = currentOrder + iOffset;
            }
            var sprites = this.gameObject.GetComponentsInChildren<SpriteRenderer>(true);
            foreach (var spriteRenderer in sprites)
            {
                spriteRenderer.sortingOrder = currentOrder + iOffset;
            }
            var skinnedMeshRenderers = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            foreach (var skinnedMesh in skinnedMeshRenderers)
            {
                skinnedMesh.sortingOrder = currentOrder + iOffset;
            }
            var trailRenderers = this.gameObject.GetComponentsInChildren<TrailRenderer>(true);
            foreach (var trail in trailRenderers)
            {
                trail.sortingOrder = currentOrder + iOffset;
            }
        }

    }
}
