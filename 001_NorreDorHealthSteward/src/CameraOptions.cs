namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Rear is zero, so an unset value means the rear camera.
    /// </summary>
    public enum CameraOptions
    {
        /// <summary>
        /// 後鏡頭
        /// </summary>
        Rear = 0,
        /// <summary>
        /// 前鏡頭
        /// </summary>
        Front = 1
    }
}
