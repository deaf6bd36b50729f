// Stand-in for the gimbal (a device): a console program that the form connects to.
//   mono gimbal_standin.exe tcp [address] [port]            default 127.0.0.1 2000
//   mono gimbal_standin.exe udp [group] [control] [telemetry] default 239.255.10.1 10000 10001
// TCP: reads frames as the form's send_disp wraps them (0xEB 0x90, length, payload, sum) and
// answers with plain frames. UDP: joins the group on the control port and answers to the group
// on the telemetry port. Each frame is printed in hex with its type and whether it is valid;
// each valid command frame is answered with a telemetry frame (type 0x40) built from the state
// the received frames set, and the upgrade opening (x.cmd 0x03) with the upgrade reply "ready".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Gimbal_Control
{
    class Gimbal_Standin
    {
        float yaw, pitch;           //degrees
        float zoom = 1;
        byte video, track_state;
        double longitude, latitude; //the position the AHRS frame told
        float height;

        static void Main(string[] args)
        {
            var gimbal = new Gimbal_Standin();
            string mode = args.Length > 0 ? args[0] : "tcp";
            if (mode == "udp")
                gimbal.Udp(args.Length > 1 ? args[1] : "239.255.10.1", args.Length > 2 ? int.Parse(args[2]) : 10000,
                    args.Length > 3 ? int.Parse(args[3]) : 10001);
            else
                gimbal.Tcp(args.Length > 1 ? args[1] : "127.0.0.1", args.Length > 2 ? int.Parse(args[2]) : 2000);
        }

        void Tcp(string address, int port)
        {
            var listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            Console.WriteLine("gimbal stand-in: tcp " + address + ":" + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Console.WriteLine("connected " + client.Client.RemoteEndPoint);
                    NetworkStream stream = client.GetStream();
                    var received = new List<byte>();
                    var chunk = new byte[256];
                    int n;
                    while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                    {
                        received.AddRange(chunk.Take(n));
                        byte[] payload;
                        while ((payload = Unwrap(received)) != null)
                        {
                            byte[] reply = Answer(payload);
                            if (reply != null) stream.Write(reply, 0, reply.Length);
                        }
                    }
                    Console.WriteLine("disconnected");
                }
            }
        }

        /// <summary>Takes one 0xEB 0x90 len payload sum frame off the front, null until complete.</summary>
        static byte[] Unwrap(List<byte> received)
        {
            while (received.Count >= 2 && !(received[0] == 0xEB && received[1] == 0x90))
            {
                Console.WriteLine("junk " + received[0].ToString("X2"));
                received.RemoveAt(0);
            }
            if (received.Count < 3 || received.Count < received[2] + 4) return null;
            byte[] payload = received.Skip(3).Take(received[2]).ToArray();
            bool sum_ok = (byte)payload.Sum(b => b) == received[received[2] + 3];
            received.RemoveRange(0, received[2] + 4);
            if (!sum_ok) Console.WriteLine("tcp sum wrong");
            return sum_ok ? payload : new byte[0];
        }

        void Udp(string group, int control_port, int telemetry_port)
        {
            var udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, control_port));
            udp.JoinMulticastGroup(IPAddress.Parse(group));
            var to = new IPEndPoint(IPAddress.Parse(group), telemetry_port);
            Console.WriteLine("gimbal stand-in: udp " + group + " control " + control_port + " telemetry " + telemetry_port);
            while (true)
            {
                IPEndPoint from = null;
                byte[] frame = udp.Receive(ref from);
                byte[] reply = Answer(frame);
                if (reply != null) udp.Send(reply, reply.Length, to);
            }
        }

        /// <summary>Checks and prints one frame, follows what it says, and returns the reply.</summary>
        byte[] Answer(byte[] f)
        {
            bool valid = f.Length >= 6 && f[0] == 0x55 && f[1] == 0xAA && f[2] == 0xDC
                && (f[3] & 0x3f) == f.Length - 3 && Protocol_Class.Check(f, f.Length) == f[f.Length - 1];
            Console.WriteLine(string.Join(" ", f.Select(b => b.ToString("X2"))) + "  type " +
                (f.Length > 4 ? "0x" + f[4].ToString("X2") : "-") + (valid ? " valid" : " INVALID"));
            if (!valid) return null;
            switch (f[4])
            {
                case Protocol_Class.TYPE_MAIN:
                    byte state = f[5];
                    short yaw_value = BitConverter.ToInt16(f, 7), pitch_value = BitConverter.ToInt16(f, 9);
                    if (state == 1)
                    {
                        yaw += yaw_value / 100f;
                        pitch += pitch_value / 100f;
                    }
                    else if (state == 11)
                    {
                        yaw = yaw_value * 360f / 65536;
                        pitch = pitch_value * 360f / 65536;
                    }
                    else if (state == 4)
                    {
                        yaw = pitch = 0;
                    }
                    if (f[11] == 9) zoom = Math.Min(30, zoom + f[12] / 2f);
                    if (f[11] == 8) zoom = Math.Max(1, zoom - f[12] / 2f);
                    if (f[13] != 0) video = (byte)(f[13] > 3 ? f[13] - 3 : f[13] - 1);
                    if (f[15] == 2 || f[15] == 3) track_state = 2;
                    if (f[15] == 1) track_state = 0;
                    break;
                case Protocol_Class.TYPE_SECOND:
                    if (f[8] == 0x0a) track_state = 2;
                    break;
                case Protocol_Class.TYPE_AHRS:
                    longitude = BitConverter.ToSingle(f, 14);
                    latitude = BitConverter.ToSingle(f, 18);
                    height = BitConverter.ToSingle(f, 22);
                    break;
                case Protocol_Class.TYPE_X:
                    if (f[5] == 0x03)
                        return Seal(new byte[8] { 0x55, 0xAA, 0xDC, 5, Protocol_Class.TYPE_UPGRADE, 0, 0x40, 0 });
                    break;
            }
            return Telemetry();
        }

        byte[] Telemetry()
        {
            var t = new byte[47];
            t[0] = 0x55; t[1] = 0xAA; t[2] = 0xDC; t[3] = 44; t[4] = Protocol_Class.TYPE_TELEMETRY;
            BitConverter.GetBytes(longitude).CopyTo(t, 5);
            BitConverter.GetBytes(latitude).CopyTo(t, 13);
            BitConverter.GetBytes(height).CopyTo(t, 21);
            t[27] = track_state;
            BitConverter.GetBytes(Turn(yaw)).CopyTo(t, 28);
            BitConverter.GetBytes(Turn(pitch)).CopyTo(t, 30);
            t[34] = video;
            BitConverter.GetBytes(zoom).CopyTo(t, 35);
            return Seal(t);
        }

        static short Turn(float degrees)
        {
            return unchecked((short)(int)Math.Round(degrees / 360 * 65536));
        }

        static byte[] Seal(byte[] frame)
        {
            frame[frame.Length - 1] = Protocol_Class.Check(frame, frame.Length);
            Console.WriteLine("  -> " + string.Join(" ", frame.Select(b => b.ToString("X2"))));
            return frame;
        }
    }
}
