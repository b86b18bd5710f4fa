// Stands in for the engine: the application, the log, scene loading, and the parts that scripts
// set: lights, meshes, materials and the UI's texts and images. Nothing is rendered.
using System.Linq;

namespace UnityEngine {
    public static class Application {
        public static void Quit() {
            Engine.quit = true;
            Engine.log.Add("Quit");
        }

        public static void OpenURL(string url) {
            Engine.log.Add("Opened " + url);
        }

        public static void LoadLevel(string name) {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Engine.log.Add("Log: " + message);
        }
    }

    public class Light : Component {
        public Color color = Color.white;
        public float intensity = 1f;
    }

    public class Material : Object {
    }

    public class Mesh : Object {
        Vector3[] points = new Vector3[0];

        /// <summary>
        /// A copy each time, as the engine gives.
        /// </summary>
        public Vector3[] vertices {
            get => points.ToArray();
            set => points = value.ToArray();
        }

        public int vertexCount => points.Length;

        public void RecalculateBounds() {
        }
    }

    public class MeshFilter : Component {
        Mesh own;

        public Mesh sharedMesh { get; set; }

        /// <summary>
        /// On first use the filter gets its own copy of the shared mesh.
        /// </summary>
        public Mesh mesh {
            get {
                if (own == null) {
                    sharedMesh = own = new Mesh { vertices = sharedMesh.vertices };
                }
                return own;
            }
        }
    }
}

namespace UnityEngine.SceneManagement {
    /// <summary>
    /// The scene is loaded by name at the end of the frame.
    /// </summary>
    public static class SceneManager {
        public static void LoadScene(string sceneName) {
            Engine.sceneToLoad = sceneName;
        }
    }
}

namespace UnityEngine.UI {
    public class Image : Component {
        public Color color = Color.white;
    }

    public class Text : Component {
        public string text = "";
        public Color color = Color.black;
    }
}
