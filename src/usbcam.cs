namespace Gimbal_Control
{
    /// <summary>
    /// USB采集卡: opens the DirectShow capture device named by device through FFmpeg's dshow
    /// input and shows it through codec's decode loop.
    /// </summary>
    class usbcam : codec
    {
        public string device;

        public void Start(SDLHelper sdl)
        {
            Start("video=" + device, "dshow", sdl);
        }
    }
}
