/*
 * Tilts a pivot toward the held arrow keys, easing in and out so that it swings at most angleRange
 * degrees either way on each axis.
 */
using UnityEngine;
using UnityEngine.UI;

public class GordoArrowsToLook : MonoBehaviour {
    float speed = 3.0f;
    float angleRange = 20f;

    public Transform transformToPivot;

    float xRot;
    float yRot;

    void Update() {
        // Opposite keys cancel: Left alone gives 1, while Left and Right together give 0.
        float xNum = ((Input.GetKey(KeyCode.LeftArrow)) ? 1 : 0) - ((Input.GetKey(KeyCode.RightArrow)) ? 1 : 0);
        float yNum = ((Input.GetKey(KeyCode.UpArrow)) ? 1 : 0) - ((Input.GetKey(KeyCode.DownArrow)) ? 1 : 0);

        // Moves at most speed units per second, so a full swing from 0 to 1 takes a third of a
        // second.
        xRot = Mathf.MoveTowards(xRot, xNum, Time.deltaTime * speed);
        yRot = Mathf.MoveTowards(yRot, yNum, Time.deltaTime * speed);

        // Sine shaping: xRot 0.5 gives sin(π/4) ≈ 0.71, which is about 14 degrees.
        float curveX = Mathf.Sin(xRot * Mathf.PI / 2);
        float curveY = Mathf.Sin(yRot * Mathf.PI / 2);

        float xAngle = curveX * angleRange;
        float yAngle = curveY * angleRange;

        this.transformToPivot.localEulerAngles = new Vector3(yAngle, xAngle, 0);
    }
}
