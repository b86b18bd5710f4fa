/*
 * Tilts the object toward the held arrow keys. Each axis eases toward -1, 0 or 1, and the result
 * is scaled into degrees.
 */
using UnityEngine;

public class PuppetFacingController : MonoBehaviour {

    public float horizontalAxisAngle = 15;
    public float verticalAxisAngle = 15;
    public float rotationSpeed = 0.1f;

    float upDown;
    float leftRight;

    // Update is called once per frame
    void Update() {

        float targetUpDown = 0f;
        float targetLeftRight = 0f;

        if (Input.GetKey(KeyCode.UpArrow)) { targetUpDown = 1f; }
        // Down wins when Up and Down are both held, and Right wins over Left, because each is
        // checked later.
        if (Input.GetKey(KeyCode.DownArrow)) { targetUpDown = -1f; }
        if (Input.GetKey(KeyCode.LeftArrow)) { targetLeftRight = 1f; }
        if (Input.GetKey(KeyCode.RightArrow)) { targetLeftRight = -1f; }

        // With rotationSpeed 0.1 each frame closes a tenth of the gap, so holding a key reaches
        // about 65% after 10 frames.
        upDown = upDown * (1f - rotationSpeed) + targetUpDown * rotationSpeed;
        leftRight = leftRight * (1f - rotationSpeed) + targetLeftRight * rotationSpeed;

        transform.localEulerAngles = new Vector3(upDown * horizontalAxisAngle, leftRight * verticalAxisAngle, 0f);

    }
}
