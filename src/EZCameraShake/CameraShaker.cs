using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    /// Camera component that offsets its camera by the sum of the live shakes and puts it back at
    /// rest when none is live.
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        Vector3 restPosition;
        Vector3 restRotation;

        readonly List<CameraShakeInstance> shakes = new List<CameraShakeInstance>();

        void Awake()
        {
            Instance = this;
            restPosition = transform.localPosition;
            restRotation = transform.localEulerAngles;
        }

        void Update()
        {
            Vector3 positionAdd = Vector3.zero;
            Vector3 rotationAdd = Vector3.zero;
            for (int i = shakes.Count - 1; i >= 0; i--)
            {
                CameraShakeInstance shake = shakes[i];
                if (shake.CurrentState == CameraShakeState.Inactive)
                {
                    shakes.RemoveAt(i);
                    continue;
                }
                Vector3 noise = shake.UpdateShake();
                positionAdd += CameraUtilities.MultiplyVectors(noise, shake.PositionInfluence);
                rotationAdd += CameraUtilities.MultiplyVectors(noise, shake.RotationInfluence);
            }
            transform.localPosition = restPosition + positionAdd;
            transform.localEulerAngles = restRotation + rotationAdd;
        }

        /// Starts a shake that fades in over fadeInTime and out over fadeOutTime, in seconds.
        public CameraShakeInstance ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            CameraShakeInstance shake = new CameraShakeInstance(magnitude, roughness, fadeInTime, fadeOutTime);
            shakes.Add(shake);
            return shake;
        }
    }
}
