namespace GooglePlayGames.BasicApi.Video
{
    using System;

    /// <summary>
    /// An overlay state may be Unknown (-1), and a value of 0 matches no member, so handlers need a
    /// fallback branch.
    /// </summary>
    public interface CaptureOverlayStateListener
    {
        /// <summary>
        /// Called when the game's capture overlay changes.
        /// </summary>
        /// <param name="overlayState">The new overlay state.</param>
        void OnCaptureOverlayStateChanged(VideoCaptureOverlayState overlayState);
    }

    /// <summary>
    /// Every query reports through a callback with a ResponseStatus, except IsCaptureSupported,
    /// which returns directly.
    /// </summary>
    public interface IVideoClient
    {
        /// <summary>
        /// Gets the capabilities of video capturing.
        /// </summary>
        /// <param name="callback">Callback to report the result</param>
        void GetCaptureCapabilities(Action<ResponseStatus,
                                    VideoCapabilities> callback);

        /// <summary>
        /// Shows the capture overlay.
        /// </summary>
        void ShowCaptureOverlay();

        /// <summary>
        /// Gets the state of the capture overlay.
        /// </summary>
        /// <param name="callback">Callback to report the result</param>
        void GetCaptureState(Action<ResponseStatus, VideoCaptureState> callback);

        /// <summary>
        /// Determines if capture is available for the specified capture mode
        /// and quality level.
        /// </summary>
        /// <param name="captureMode">Capture mode to inquire about</param>
        /// <param name="callback">Callback returning whether or not capture is
        /// available.</param>
        void IsCaptureAvailable(VideoCaptureMode captureMode,
                                Action<ResponseStatus, bool> callback);

        /// <summary>
        /// Determines if capturing is supported on the device.
        /// </summary>
        /// <returns><c>true</c>, if capture is supported, <c>false</c> otherwise.
        /// </returns>
        bool IsCaptureSupported();

        /// <summary>
        /// Register a listener for CaptureOverlayState changed events. There can
        /// be only one CaptureOverlayStateListener - adding a new one will replace
        /// the existing one. Because the events may not come through on the main
        /// thread, the Unity implementation will always fire this event from
        /// Update. This means that the NativeClient itself must be tied to a
        /// GameObject - register and unregister on OnDestroy and OnEnabled.
        /// </summary>
        /// <param name="listener">Listener to register.</param>
        void RegisterCaptureOverlayStateChangedListener(
            CaptureOverlayStateListener listener);

        /// <summary>
        /// Unregister a previously registered CaptureOverlayStateListener.
        /// </summary>
        void UnregisterCaptureOverlayStateChangedListener();
    }
}
