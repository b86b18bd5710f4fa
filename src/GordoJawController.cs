/*
 * Each frame, raises a clamped 0–1 jaw openness while Left Shift or the left mouse button is held,
 * lowers it otherwise, and sends an eased value to the morpher.
 */
using UnityEngine;

public class GordoJawController : MonoBehaviour
{
	public float amountOpen;
	public GordoSuperMeshMorpher meshMorpher;
	private void Update()
	{
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetMouseButton(0))
		{
			amountOpen = Mathf.Min(1f, amountOpen + Time.deltaTime * speed);
		}
		else
		{
			amountOpen = Mathf.Max(0f, amountOpen - Time.deltaTime * speed);
		}
		// Sine easing keeps 0 and 1 fixed but moves fastest near closed, so an amountOpen of 0.5
		// gives a morph of about 0.71.
		meshMorpher.SetMorph(Mathf.Sin(amountOpen * Mathf.PI / 2f));
	}

    public float speed = 10f;
}
