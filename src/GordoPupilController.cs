/*
 * Holds seven particle materials, one per colour, assigned in the inspector; its Update does
 * nothing each frame.
 */
using UnityEngine;

public class GordoPupilController : MonoBehaviour {
	public Material redParticleMaterial;
	public Material greenParticleMaterial;
	public Material blueParticleMaterial;
	public Material magentaParticleMaterial;
	public Material yellowParticleMaterial;
	public Material cyanParticleMaterial;
	public Material whiteParticleMaterial;
	
	void Update () {
	}
}
