/*
 * Drifts a UI element with the device accelerometer and keeps its anchored position within offset
 * units of where it started. Start records those bounds from the first anchored position. Update
 * moves the element by the x and y acceleration and then clamps each axis separately.
 */
using UnityEngine;

public class SimpleAcceleration : MonoBehaviour
{
    public float speed = 30f;
    Vector2 maxAnchoredPos = Vector2.zero;
    Vector2 minAnchoredPos = Vector2.zero;
    float offset = 15f;
    RectTransform rectTF;

    void Start ()
    {
        rectTF = transform.GetComponent<RectTransform>();
        // The bounds are fixed in Start. Moving the element later from elsewhere does not move the
        // box it is clamped to.
        maxAnchoredPos.x = rectTF.anchoredPosition.x + offset;
        maxAnchoredPos.y = rectTF.anchoredPosition.y + offset;
        minAnchoredPos.x = rectTF.anchoredPosition.x - offset;
        minAnchoredPos.y = rectTF.anchoredPosition.y - offset;
    }

    void Update()
    {
     
        Vector2 pos = Vector2.zero;
        pos.x = Input.acceleration.x;
        pos.y = Input.acceleration.y;

        // A tilt giving x 0.5 with speed 30 at 60 fps moves 0.25 units per frame.
        Vector2 target = pos * speed * Time.deltaTime;
        this.transform.Translate(target);


        // The move above changes the transform, and the clamp here corrects anchoredPosition in
        // the same frame, so the element never renders outside the box.
        if (rectTF.anchoredPosition.y > maxAnchoredPos.y)
        {
            rectTF.anchoredPosition = new Vector2(rectTF.anchoredPosition.x, maxAnchoredPos.y);
        }
        else if (rectTF.anchoredPosition.y < minAnchoredPos.y)
        {
            rectTF.anchoredPosition = new Vector2(rectTF.anchoredPosition.x, minAnchoredPos.y);
        }

        if (rectTF.anchoredPosition.x > maxAnchoredPos.x)
        {
            rectTF.anchoredPosition = new Vector2(maxAnchoredPos.x, rectTF.anchoredPosition.y);
        }
        else if (rectTF.anchoredPosition.x < minAnchoredPos.x)
        {
            rectTF.anchoredPosition = new Vector2(minAnchoredPos.x, rectTF.anchoredPosition.y);
        }

    }

}
