namespace EZCameraShake {
    /// Represents the state of the current shake.
    public enum CameraShakeState {
        // Ordered by "activeness".
        FadingIn,
        /// <summary>
        /// Values run from 0 to 3 in this order, so moving an entry changes its number.
        /// </summary>
        FadingOut,
        Sustained,
        Inactive
    }
}
