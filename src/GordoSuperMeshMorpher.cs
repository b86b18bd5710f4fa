using UnityEngine;

public class GordoSuperMeshMorpher : MonoBehaviour
{
	// Source meshes to blend between
	public Mesh[] m_Meshes;
	private int m_SrcMesh = -1;
	private int m_DstMesh = -1;
	private float m_Weight = -1f;
	
	// Private vars
	private float[] ramps;
	private Mesh m_Mesh;
	
	/// <summary>
	/// Pushes one weight up and the others down by the same amount. For example, ramps {1,0},
	/// which=1, amount 0.25 gives {0.75,0.25}.
	/// </summary>
	private void RampTowardTarget(int which, float amount)
	{
		// Since we are ramping toward target, we don't need
		// to recalculate everything if the value is the same.
		if (Mathf.Approximately(amount, 0f))
		{
			return;
		}
		
		// Calculate our target ramp, we can not exceed 1.0f
		ramps[which] = Mathf.Min(1.0f, (ramps[which] + amount));
		float total = 0;
		for (int i = 0; i < ramps.Length; i++)
		{
			if (i != which)
			{
				ramps[i] = Mathf.Max(0.0f, (ramps[i] - amount));
				total += ramps[i];
			}
		}
		// If the rest of the targets do not add up to 1, we will compensate
		total = Mathf.Max(0.0f, (1.0f - total));
		// The target takes whatever the others leave, so the weights sum to 1 whenever the others
		// total at most 1.
		ramps[which] = total;
		
		UpdateMorph(); // Update the mesh, finally!
	}
	
	/// <summary>
	/// Blends from the first source mesh (0) to the second (1), so the weights become 1 - t and t.
	/// </summary>
	public void SetMorph(float t)
	{
		if (ramps == null) return; // Awake refused the meshes
		RampTowardTarget(1, t - ramps[1]);
	}
	
	// Build the new mesh
	private void UpdateMorph()
	{
		// Create a new vertices array (next-gen mesh)
		Vector3[] newVertices = new Vector3[m_Mesh.vertexCount];
		Vector3 v = new Vector3(0f, 0f, 0f);
		for (int i = 0; i < newVertices.Length; i++)
		{
			v = new Vector3(0f, 0f, 0f);
			// Sum of blend shapes
			for (int j = 0; j < m_Meshes.Length; j++)
			{
				// Reads vertex i from every source mesh, so all of them need the same vertex
				// count, which Awake checks.
				v += (m_Meshes[j].vertices[i] * ramps[j]);
			}
			newVertices[i] = v; // Add the new vert
		}
		m_Mesh.vertices = newVertices; // Update the mesh
		m_Mesh.RecalculateBounds();
	}
	
	void OnGUI()
	{
		if (ramps == null) return; // Awake refused the meshes
		string sliders="";
		for (int i = 0; i < ramps.Length; i++)
		{
			sliders+=ramps[i]+"\n";
		}
		GUI.Label(new Rect(0,0,100,400),sliders);
		
	}

	void Awake()
	{
		// First check for configuration errors, then setup the mesh.
		MeshFilter filter = GetComponent<MeshFilter>();
		for (int i = 0; i < m_Meshes.Length; i++)
		{
			if (m_Meshes[i] == null)
			{	// Be sure to assign all of the meshes as source ones
				Debug.Log("MeshMorpher mesh  " + i + " has not been setup correctly");
				return;
			}
		}
		if (m_Meshes.Length < 2)
		{	// Unless you use more than 1 target mesh, there is no point in using this script.
			Debug.Log("The mesh morpher needs at least 2 source meshes");
			return;
		}
		
		// Setup the initial mesh and ramp values.
		filter.sharedMesh = m_Meshes[0];
		// Reading filter.mesh gives this renderer its own mesh instance, so writing vertices
		// leaves the source asset m_Meshes[0] unchanged.
		m_Mesh = filter.mesh;
		
		// Check vertex counts
		int count = m_Mesh.vertexCount;
		for (int i = 0; i < m_Meshes.Length; i++)
		{
			if (m_Meshes[i].vertexCount != count)
			{	// All of the meshes must have the same number of vertices, otherwise they can not be used.
				Debug.Log("Mesh " + i + " doesn't have the same number of vertices as the first mesh");
				return;
			}
		}
		
		// Time to rock
		ramps = new float[m_Meshes.Length];
		for (int i = 0; i < m_Meshes.Length; i++)
		{
			ramps[i]=0;
		}
		// Starts fully on the first mesh, matching the mesh just assigned to the filter.
		ramps[0]=1;
	}
}
