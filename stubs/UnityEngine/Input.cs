// Stand-in for the Unity engine: the pointer, set by the host.
namespace UnityEngine
{
    public static class Input
    {
        /// <summary>The pointer in screen pixels, origin bottom-left.</summary>
        public static Vector3 mousePosition { get; set; }

        /// <summary>Whether the left button is held.</summary>
        public static bool LeftButton { get; set; }
    }
}
