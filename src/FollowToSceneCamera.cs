using UnityEngine;

/// <summary>
/// Copies the camera's world position every frame but not its rotation. With no camera set, the
/// object stays where it is.
/// </summary>
public class FollowToSceneCamera : MonoBehaviour
{
    public Transform camera_tf = null;
    // Update is called once per frame
    void Update()
    {
        if (camera_tf == null)
        {
            return;
        }
        transform.position = camera_tf.position;
    }
}
