// Stand-in for the Unity engine: what a coroutine yields to wait the frames' time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }
}
