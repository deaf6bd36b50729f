namespace Gimbal_Control
{
    /// <summary>
    /// RTMP helper. The form only constructs it; video is played through codec.
    /// </summary>
    class tstRtmp
    {
    }
}
