// Stand-in for SharpDX.DirectInput (the joystick device), which NuGet does not serve here.
// It holds only the members the form calls. One joystick is listed while the environment
// variable JOYSTICK_STATE names a file; GetCurrentState reads that file on every call.
// The file holds "name=value" lines, each optional:
//   X=32767  Y=32767           axes, 0 to 65535, centred at 32767
//   buttons=1 5                 pressed buttons, numbered from 1 as the form's "button1" ...
//   hat=-1                      point of view in hundredths of a degree, -1 when released
using System;
using System.Collections.Generic;
using System.IO;

namespace SharpDX.DirectInput
{
    public enum DeviceType { Device = 17, Mouse, Keyboard, Joystick, Gamepad, Driving, Flight, FirstPerson }

    public class DeviceInstance
    {
        public Guid InstanceGuid;
        public DeviceType Type;
    }

    public class DirectInput
    {
        internal static readonly Guid FileJoystick = new Guid("6a6f7973-7469-636b-0000-66696c650000");

        public IList<DeviceInstance> GetDevices()
        {
            var list = new List<DeviceInstance>();
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("JOYSTICK_STATE")))
                list.Add(new DeviceInstance { InstanceGuid = FileJoystick, Type = DeviceType.Joystick });
            return list;
        }
    }

    public class JoystickState
    {
        public int X = 32767, Y = 32767;
        public bool[] Buttons = new bool[128];
        public int[] PointOfViewControllers = { -1, -1, -1, -1 };
    }

    public class Joystick
    {
        readonly string path;

        public Joystick(DirectInput directInput, Guid instanceGuid)
        {
            path = Environment.GetEnvironmentVariable("JOYSTICK_STATE");
        }

        public void Acquire()
        {
        }

        public void Unacquire()
        {
        }

        public void Dispose()
        {
        }

        public JoystickState GetCurrentState()
        {
            var state = new JoystickState();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] kv = line.Split(new[] { '=' }, 2);
                if (kv.Length != 2) continue;
                string value = kv[1].Trim();
                switch (kv[0].Trim())
                {
                    case "X": state.X = int.Parse(value); break;
                    case "Y": state.Y = int.Parse(value); break;
                    case "hat": state.PointOfViewControllers[0] = int.Parse(value); break;
                    case "buttons":
                        foreach (string b in value.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                            state.Buttons[int.Parse(b) - 1] = true;
                        break;
                }
            }
            return state;
        }
    }
}
