/*
 * Deactivates the direct children on Awake and reactivates them delayTime seconds later through
 * Invoke, which follows Time.timeScale; a delay of zero or less activates them at once.
 */
using UnityEngine;

public class DelayToShowChildren : MonoBehaviour
{
    public float delayTime = 0f;
    // Use this for initialization
    void Awake()
    {
        if (delayTime > 0)
        {
            ToHideChildren();
            Invoke("ToShowChildren", delayTime);
        }
        else
        {
            ToShowChildren();
        }
    }

    private void ToShowChildren()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }
    }
    public void ToHideChildren()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
