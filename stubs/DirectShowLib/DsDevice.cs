// Stand-in for DirectShowLib (the capture-device list), which NuGet does not serve here.
// It holds only the members the form calls. There is no DirectShow on this machine, so no
// capture device is ever listed.
using System;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
    }

    public class DsDevice
    {
        public string Name { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            return new DsDevice[0];
        }
    }
}
