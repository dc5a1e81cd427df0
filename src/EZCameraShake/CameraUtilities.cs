using UnityEngine;

namespace EZCameraShake
{
    /// A utility class for various reusable functions.
    public class CameraUtilities
    {
        /// Returns [v]'s values multiplied by [w]'s corresponding values.
        public static Vector3 MultiplyVectors(Vector3 v, Vector3 w)
        {
            // Vector3 is a struct, so the caller's v is unchanged. (1,2,3)*(2,0,-1)=(2,0,-3).
            v.x *= w.x;
            v.y *= w.y;
            v.z *= w.z;

            return v;
        }
    }
}
