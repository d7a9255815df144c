/*
 * Mirrors a Toggle's state onto two lists of objects: on shows active and hides unactive, and off
 * does the reverse. The listener is added in Awake, so the lists change only on later value
 * changes, not at startup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 用于toggle的脚本
/// </summary>
[RequireComponent(typeof(Toggle))]
public class ToggleObject : MonoBehaviour
{
    public List<GameObject> active = new List<GameObject>();
    public List<GameObject> unactive = new List<GameObject>();

    private Toggle toggle;

    void OnToggleValueChanged(bool state)
    {
        for (int i = 0; i < active.Count; i++)
        {
            active[i].SetActive(state);
        }

        for (int i = 0; i < unactive.Count; i++)
        {
            unactive[i].SetActive(!state);
        }
    }

    void Awake()
    {

        toggle = this.gameObject.GetComponent<Toggle>();
        // RequireComponent normally supplies the Toggle; adding one here covers the case where
        // none is found.
        if (toggle == null)
        {
            toggle = gameObject.AddComponent<Toggle>();
        }

        toggle.onValueChanged.AddListener(OnToggleValueChanged);
    }
}
