/*
 * Steers the attached camera every frame: the scroll wheel changes the field of view by one degree
 * per frame it turns, WASD moves the camera along its local axes, and holding the middle button
 * pans it with the mouse.
 */
using UnityEngine;
public class CameraZoomDrive : MonoBehaviour {

    int speed = 10;
    float middleMoveSpeed = 20;
    private Camera cam;
    void Start() {
        cam = GetComponent<Camera>();
    }

    void Update() {

        // 滚轮缩放
        if (Input.GetAxis("Mouse ScrollWheel") > 0) {
            cam.fieldOfView--;
        }
        if (Input.GetAxis("Mouse ScrollWheel") < 0) {
            cam.fieldOfView++;
        }

        // 摄影机位置移动
        if (Input.GetKey(KeyCode.W)) {
            // W moves down local Y at 50 × speed units per second, which is 500 units/s with speed
            // 10. S mirrors it upward.
            transform.Translate(new Vector3(0, -50 * speed * Time.deltaTime, 0));
        }

        if (Input.GetKey(KeyCode.S)) {
            transform.Translate(new Vector3(0, 50 * speed * Time.deltaTime, 0));
        }

        if (Input.GetKey(KeyCode.A)) {
            // A/D shift X by speed units per second.
            transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
        }
        if (Input.GetKey(KeyCode.D)) {
            transform.Translate(new Vector3(-speed * Time.deltaTime, 0, 0));
        }

        //滑动滚轮移动
        if (Input.GetMouseButton(2)) {
            // The pan follows the per-frame mouse delta rather than deltaTime and runs against the
            // mouse movement.
            transform.Translate(middleMoveSpeed * Vector3.left * Input.GetAxis("Mouse X"));
            transform.Translate(middleMoveSpeed * Vector3.down * Input.GetAxis("Mouse Y"));
        }

    }
}
