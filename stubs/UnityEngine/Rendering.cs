// Stand-in for Unity's rendering and physics as the game uses them: Texture, Material, Renderer,
// MeshRenderer, Collider, Camera, Ray, RaycastHit and Physics.Raycast. Nothing is drawn: a camera
// looks straight down, one screen unit to one world unit on the x-z plane, and a ray hits the
// topmost collider whose x-z bounds hold it. Not Unity's code.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1);
        public Texture mainTexture;

        public Material(string name) { this.name = name; }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
        [NonSerialized] private bool ownMaterial;

        /// <summary>Each renderer's own copy of its material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (!ownMaterial && sharedMaterial != null) sharedMaterial = new Material(sharedMaterial);
                ownMaterial = true;
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                ownMaterial = false;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    /// <summary>A box: center and size in the object's own space.</summary>
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(Vector3 point, out float top)
        {
            float minX = float.MaxValue, maxX = float.MinValue, minZ = float.MaxValue, maxZ = float.MinValue;
            top = float.MinValue;
            for (int corner = 0; corner < 8; corner++)
            {
                var local = new Vector3(center.x + size.x * ((corner & 1) - 0.5f), center.y + size.y * (((corner >> 1) & 1) - 0.5f), center.z + size.z * (((corner >> 2) & 1) - 0.5f));
                Vector3 world = transform.position + transform.rotation * local;
                minX = Math.Min(minX, world.x);
                maxX = Math.Max(maxX, world.x);
                minZ = Math.Min(minZ, world.z);
                maxZ = Math.Max(maxZ, world.z);
                top = Math.Max(top, world.y);
            }
            return point.x >= minX && point.x < maxX && point.z >= minZ && point.z < maxZ;
        }
    }

    public class Camera : Behaviour
    {
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Ray(new Vector3(eye.x + position.x, eye.y, eye.z + position.y));
        }
    }

    public struct Ray
    {
        public Vector3 origin;

        /// <summary>A ray from origin straight down.</summary>
        public Ray(Vector3 origin)
        {
            this.origin = origin;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.MinValue;
            foreach (GameObject go in SceneRunner.objects)
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Component component in go.components)
                    if (component is Collider collider && collider.Holds(ray.origin, out float top) && top > best && ray.origin.y - top <= maxDistance)
                    {
                        best = top;
                        hitInfo.collider = collider;
                    }
            }
            return hitInfo.collider != null;
        }
    }
}
