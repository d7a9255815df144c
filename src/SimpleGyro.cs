/*
 * Eases an element toward a position taken from the accelerometer in each LateUpdate. It then
 * clamps the element's anchored position to within offset units of where it started on each axis.
 * LateUpdate runs after every Update, so this clamp is the last word on the position each frame.
 */
using UnityEngine;

public class SimpleGyro : MonoBehaviour {
	public float maxOffsetX = -17f;
    public float maxOffsetY = -15f;

    public float offset = 15f;
    public float posFactor = 2.0f;
	public float lerpFactor = 20.0f;
    Vector2 maxAnchoredPos = Vector2.zero;
    Vector2 minAnchoredPos = Vector2.zero;

    Vector3 m_MobileOrientation;
	Vector3 originalPositon;

    RectTransform rectTF;

    void Start ()
    {
        rectTF = transform.GetComponent<RectTransform>();
        maxAnchoredPos.x = rectTF.anchoredPosition.x + offset;
        maxAnchoredPos.y = rectTF.anchoredPosition.y + offset;
        minAnchoredPos.x = rectTF.anchoredPosition.x - offset;
        minAnchoredPos.y = rectTF.anchoredPosition.y - offset;
        originalPositon = transform.position;
    }

    void LateUpdate ()
	{
        m_MobileOrientation = Vector3.zero;
        m_MobileOrientation.x = Input.acceleration.x;
        m_MobileOrientation.y = Input.acceleration.y;
        m_MobileOrientation.z = Input.acceleration.z;

        // x is -acc.x * maxOffsetX, y is (-acc.y - 0.5) * maxOffsetY, and z is acc.z. With the
        // defaults, acc.y of -0.5 gives y 0, and acc.x of 0.5 gives x 8.5, which posFactor then
        // doubles to 17.
        Vector3 target = new Vector3(m_MobileOrientation.x * -1.0f * maxOffsetX, (m_MobileOrientation.y * -1.0f - 0.5f) * maxOffsetY, m_MobileOrientation.z);

        // At 60 fps with lerpFactor 20, t is about 0.33, so each frame closes a third of the gap.
        // At frame times of 0.05 s or longer, Lerp clamps t to 1 and jumps straight to the target.
        transform.localPosition = Vector3.Lerp(transform.localPosition , target * posFactor , Time.deltaTime * lerpFactor );
     
        // The lerp target can lie outside the box, so this clamp sets the real limit. For example,
        // the 17 above is cut to 15 from the start position.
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
