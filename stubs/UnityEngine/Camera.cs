// Stand-in for the Unity engine: an orthographic camera; nothing is rendered.
namespace UnityEngine
{
    public class Camera : Component
    {
        public float orthographicSize;
        public int pixelWidth, pixelHeight;

        /// <summary>The camera on the active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (var obj in Engine.Objects)
                    if (obj.tag == "MainCamera" && obj.activeInHierarchy && obj.GetComponent<Camera>() is Camera camera)
                        return camera;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var camera = transform.position;
            var unitsPerPixel = 2 * orthographicSize / pixelHeight;
            return new Vector3(camera.x + (position.x - pixelWidth / 2f) * unitsPerPixel,
                camera.y + (position.y - pixelHeight / 2f) * unitsPerPixel, camera.z + position.z);
        }
    }
}
