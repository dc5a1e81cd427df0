/*
 * Tracks one shake as a fade value that goes from 0 to 1 and back to 0. CurrentState is read from
 * fade and the fadingOut flag. CameraShaker calls UpdateShake once a frame and drops the shake
 * once it reports Inactive.
 */
using UnityEngine;

namespace EZCameraShake
{
    /// One shake: it fades in to full strength, holds there for a moment and fades out.
    public class CameraShakeInstance
    {
        public float Magnitude;
        public float Roughness;
        public Vector3 PositionInfluence = new Vector3(0.15f, 0.15f, 0.15f);
        public Vector3 RotationInfluence = new Vector3(1, 1, 1);

        readonly float fadeInTime;
        readonly float fadeOutTime;
        float fade;
        float tick;
        bool fadingOut;

        public CameraShakeInstance(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            Magnitude = magnitude;
            Roughness = roughness;
            this.fadeInTime = fadeInTime;
            this.fadeOutTime = fadeOutTime;
            // A random start for tick keeps shakes begun on the same frame from moving in step.
            tick = Random.Range(-100f, 100f);
        }

        public CameraShakeState CurrentState
        {
            get
            {
                if (fadingOut)
                {
                    return fade > 0 ? CameraShakeState.FadingOut : CameraShakeState.Inactive;
                }
                return fade < 1 ? CameraShakeState.FadingIn : CameraShakeState.Sustained;
            }
        }

        /// Advances the shake by one frame and returns its noise, from -1 to 1 on each axis,
        /// scaled by the current strength.
        public Vector3 UpdateShake()
        {
            // Full strength holds for only one call, and the next call starts fading out. With
            // fadeInTime 0.1, fadeOutTime 0.2 and deltaTime 0.02, fade rises by 0.2 a call to
            // reach 1 after 5 calls, holds for 1 call, then falls by 0.1 a call over 10 calls.
            if (CurrentState == CameraShakeState.Sustained)
            {
                fadingOut = true;
            }
            else if (fadingOut)
            {
                // A fade time of zero or less jumps straight to 0 here, or straight to 1 below.
                fade = fadeOutTime > 0 ? Mathf.Clamp(fade - Time.deltaTime / fadeOutTime, 0, 1) : 0;
            }
            else
            {
                fade = fadeInTime > 0 ? Mathf.Clamp(fade + Time.deltaTime / fadeInTime, 0, 1) : 1;
            }
            tick += Time.deltaTime * Roughness * 10;
            // Each axis uses its own frequency and phase, so the three axes do not move together.
            Vector3 noise = new Vector3((float)System.Math.Sin(tick * 1.3), (float)System.Math.Sin(tick * 1.7 + 1), (float)System.Math.Sin(tick * 2.1 + 2));
            return noise * (Magnitude * fade);
        }
    }
}
