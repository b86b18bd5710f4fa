/*
 * Checks the mesh morpher: SetMorph blends the two source meshes into the filter's shared mesh
 * without touching the sources, and source meshes with mismatched vertex counts are logged once
 * the object is activated.
 */
using UnityEngine;
using Xunit;

public class JawTests {
    [Fact]
    public void SetMorphBlendsFromTheClosedMeshTowardTheOpenOne() {
        var jaw = new GameObject("Jaw");
        // The object stays inactive while m_Meshes is filled, so the component's activation sees
        // both meshes.
        jaw.SetActive(false);
        var filter = jaw.AddComponent<MeshFilter>();
        var morpher = jaw.AddComponent<GordoSuperMeshMorpher>();
        morpher.m_Meshes = new[] {
            new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(0, -1, 0) } },
            new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(0, -5, 0) } },
        };
        jaw.SetActive(true);

        morpher.SetMorph(0.25f);

        // 0.25 of the way from -1 to -5 is -1 + 0.25 × -4 = -2.
        Assert.Equal(-2f, filter.sharedMesh.vertices[1].y, 3);
        Assert.Equal(-1f, morpher.m_Meshes[0].vertices[1].y);
    }

    [Fact]
    public void MorpherRefusesSourceMeshesOfUnequalVertexCounts() {
        var jaw = new GameObject("Jaw");
        jaw.SetActive(false);
        jaw.AddComponent<MeshFilter>();
        jaw.AddComponent<GordoSuperMeshMorpher>().m_Meshes = new[] {
            new Mesh { vertices = new Vector3[2] },
            new Mesh { vertices = new Vector3[3] },
        };
        Engine.log.Clear();
        jaw.SetActive(true);

        Assert.Equal(new[] { "Log: Mesh 1 doesn't have the same number of vertices as the first mesh" }, Engine.log);
    }
}
