/*
 * Test helpers that run the Gimbal_Control form in-process and play the gimbal on the far end of a
 * loopback TCP link. Window shows the form, reads its fields by reflection, raises control events
 * through their On... methods and pumps the message loop so handlers and timers run. Gimbal must
 * be listening before Connect clicks the form's button; its background thread splits the bytes it
 * receives into wrapped packets and queues their payloads, which Next, Main, Second and During
 * take on the test thread. Stick points the JOYSTICK_STATE variable at a temp file. Tests run one
 * at a time because they share port 2000, one environment variable and the process's open forms.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gimbal_Control.Tests
{
    /// <summary>The window as Main starts it, driven through its own controls and events.</summary>
    class Window : IDisposable
    {
        public readonly Gimbal_Control form = new Gimbal_Control();

        public Window()
        {
            form.Show();
            // Lets the messages queued by showing the form run before a test touches any control.
            Pump(300);
        }

        public T Get<T>(string name)
        {
            // Only fields declared on Gimbal_Control itself are found; a wrong name makes GetField
            // return null, so GetValue throws a NullReferenceException.
            return (T)typeof(Gimbal_Control).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        public Control this[string name] { get { return Get<Control>(name); } }

        /// <summary>Raises an event of a control the way Windows Forms does: through its On... method.</summary>
        public void Raise(object target, string on, EventArgs e)
        {
            // The method is looked up by the exact runtime type of e, so a KeyEventArgs selects an
            // overload such as OnKeyDown(KeyEventArgs); the protected On... methods need
            // NonPublic.
            target.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(target, new object[] { e });
            Pump(20);
        }

        public void Click(string name)
        {
            Raise(this[name], "OnClick", EventArgs.Empty);
        }

        public void Key(string on, Keys key)
        {
            Raise(form, on, new KeyEventArgs(key));
        }

        public static void Pump(int ms)
        {
            // Always runs for the full time, unlike WaitFor, which returns as soon as its
            // condition holds.
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static bool WaitFor(Func<bool> done, int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            // The condition is tested before the deadline, so it returns false only after the time
            // has passed and a last check has still failed.
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>Connects over "gimbal tcp" to the gimbal on 127.0.0.1:2000.</summary>
        public Gimbal Connect()
        {
            var gimbal = new Gimbal();
            // The Gimbal is built first so its listener is already accepting when clicking
            // bt_serial makes the form connect.
            Get<TabControl>("tc_control").SelectedIndex = 2;
            this["tb_hi_ip"].Text = "127.0.0.1";
            Click("bt_serial");
            gimbal.Accept();
            Assert.Equal("Disconnect", this["bt_serial"].Text);
            return gimbal;
        }

        /// <summary>Runs act while a timer closes the message box it shows; gives the box's text, null if none.</summary>
        public static string Answer(Action act)
        {
            string shown = null;
            // A Windows Forms timer ticks on the UI thread inside the modal loop the message box
            // runs, so it can close the box while act is still blocked in it; if no box appears,
            // shown stays null.
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                Form box = Box();
                if (box == null) return;
                shown = Message(box);
                box.Close();
            };
            closer.Start();
            act();
            closer.Stop();
            return shown;
        }

        /// <summary>Waits for a message box, from any thread, and closes it; gives its text.</summary>
        public static string Dismiss()
        {
            Form box = null;
            // The lambda assigns box, so the form it found is available after the wait.
            Assert.True(WaitFor(() => (box = Box()) != null), "no message box");
            string shown = Message(box);
            // Close is marshalled through Invoke because the box may belong to another thread.
            box.Invoke((MethodInvoker)box.Close);
            return shown;
        }

        /// <summary>The open message box, or null.</summary>
        static Form Box()
        {
            // Any open form other than the main window counts as the message box.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Gimbal_Control));
        }

        /// <summary>The text of Mono's message box.</summary>
        static string Message(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        public void Dispose()
        {
            // Disconnecting first makes the form close its link before it is disposed.
            if (!form.IsDisposed && this["bt_serial"].Text == "Disconnect") Click("bt_serial");
            form.Close();
            form.Dispose();
            Pump(50);
        }
    }

    /// <summary>The joystick stand-in's state file, named by JOYSTICK_STATE while this lives.</summary>
    class Stick : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates the file empty, so it exists before the first Set.
        /// </summary>
        readonly string path = System.IO.Path.GetTempFileName();

        public Stick()
        {
            Environment.SetEnvironmentVariable("JOYSTICK_STATE", path);
        }

        public void Set(string state)
        {
            // Each call replaces the whole file.
            System.IO.File.WriteAllText(path, state);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("JOYSTICK_STATE", null);
            System.IO.File.Delete(path);
        }
    }

    /// <summary>The gimbal's end of the TCP link: unwraps what send_disp writes, sends plain frames.</summary>
    class Gimbal : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 2000);
        readonly BlockingCollection<byte[]> frames = new BlockingCollection<byte[]>();
        TcpClient client;
        public volatile bool closed;

        public Gimbal()
        {
            // ReuseAddress lets each test bind port 2000 again right after the previous Gimbal
            // stopped.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
        }

        public void Accept()
        {
            // The accept is polled with WaitFor so the UI message loop keeps running while the
            // form connects.
            var accept = listener.AcceptTcpClientAsync();
            Assert.True(Window.WaitFor(() => accept.IsCompleted), "the form did not connect");
            client = accept.Result;
            new Thread(Read) { IsBackground = true }.Start();
        }

        void Read()
        {
            var received = new List<byte>();
            var chunk = new byte[256];
            try
            {
                int n;
                while ((n = client.GetStream().Read(chunk, 0, chunk.Length)) > 0)
                {
                    received.AddRange(chunk.Take(n));
                    // A packet is 0xEB, 0x90, a length byte L, L payload bytes and a sum byte, L+4
                    // bytes in all; with L = 20 it needs 24 bytes, and the sum of the payload
                    // modulo 256 must equal the byte at index 23. A partial packet stays in
                    // received until more bytes arrive.
                    while (received.Count >= 3 && received.Count >= received[2] + 4)
                    {
                        byte[] payload = received.Skip(3).Take(received[2]).ToArray();
                        bool wrapped = received[0] == 0xEB && received[1] == 0x90 && (byte)payload.Sum(b => b) == received[received[2] + 3];
                        received.RemoveRange(0, received[2] + 4);
                        // A packet with a bad header or sum is queued as null so that Next fails
                        // on it instead of timing out.
                        frames.Add(wrapped ? payload : null);
                    }
                }
            }
            catch (Exception) { }
            // Set when the stream ends or reading throws.
            closed = true;
        }

        /// <summary>The next frame the form sends, passing over the periodic 0x00 frame unless asked for.</summary>
        public byte[] Next(byte type)
        {
            byte[] frame = null;
            // Frames are taken until one is null, one of the asked type, or, when type is not 0,
            // one of any other non-zero type, so an unexpected type fails the Assert.Equal below;
            // 0x00 frames are skipped unless asked for, and asking for 0 drops every other type.
            Assert.True(Window.WaitFor(() => frames.TryTake(out frame) && (frame == null || frame[4] == type || type != 0 && frame[4] != 0)),
                "no frame of type " + type.ToString("X2"));
            Assert.True(frame != null, "a frame without its 0xEB 0x90 wrapper or with a wrong sum");
            Assert.Equal(type, frame[4]);
            return frame;
        }

        public byte[] Main() { return Valid(Next(Protocol_Class.TYPE_MAIN), 20); }
        public byte[] Second() { return Valid(Next(Protocol_Class.TYPE_SECOND), 16); }

        /// <summary>Header, length byte and check byte as Protocol_Class writes them.</summary>
        public static byte[] Valid(byte[] f, int length)
        {
            Assert.Equal(length, f.Length);
            Assert.Equal(new byte[] { 0x55, 0xAA, 0xDC }, f.Take(3));
            // The low six bits of byte 3 hold length - 3, for example 17 for a 20-byte frame.
            Assert.Equal(length - 3, f[3] & 0x3f);
            byte check = 0;
            // The check byte is the XOR of every byte from the length byte up to the byte before
            // it.
            for (int i = 3; i < length - 1; i++) check ^= f[i];
            Assert.Equal(check, f[length - 1]);
            return f;
        }

        /// <summary>The frames of a type that arrive within ms.</summary>
        public List<byte[]> During(int ms, byte type)
        {
            // Pumps the whole time, then drains the queue, keeping frames of the type and nulls
            // and dropping the rest.
            Window.Pump(ms);
            var list = new List<byte[]>();
            byte[] frame;
            while (frames.TryTake(out frame))
                if (frame == null || frame[4] == type) list.Add(frame);
            return list;
        }

        public void Send(params byte[] bytes)
        {
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        /// <summary>A telemetry frame (type 0x40) as Pro_rx_data reads it.</summary>
        public static byte[] Telemetry(double longi, double lati, float height, byte track, float yaw, float pitch, byte video, float zoom)
        {
            var t = new byte[47];
            // 44 is the frame length 47 minus 3, the value Valid expects in byte 3.
            new byte[] { 0x55, 0xAA, 0xDC, 44, 0x40 }.CopyTo(t, 0);
            BitConverter.GetBytes(longi).CopyTo(t, 5);
            BitConverter.GetBytes(lati).CopyTo(t, 13);
            BitConverter.GetBytes(height).CopyTo(t, 21);
            t[27] = track;
            // Angles are stored as signed 16-bit fractions of a full turn: yaw 90 gives 90 / 360 *
            // 65536 = 16384.
            BitConverter.GetBytes((short)Math.Round(yaw / 360 * 65536)).CopyTo(t, 28);
            BitConverter.GetBytes((short)Math.Round(pitch / 360 * 65536)).CopyTo(t, 30);
            t[34] = video;
            BitConverter.GetBytes(zoom).CopyTo(t, 35);
            t[46] = Protocol_Class.Check(t, 47);
            return t;
        }

        public void Dispose()
        {
            // The client is closed before the listener is stopped.
            if (client != null) client.Close();
            listener.Stop();
        }
    }
}
