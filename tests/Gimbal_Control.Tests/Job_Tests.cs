/*
 * Drives the Gimbal_Control window end to end through the Window helper. Most tests link it to a
 * loopback Gimbal peer with w.Connect(), then press buttons, send keys or raise mouse events. They
 * read back what the peer receives with Main, Second, Next or During and check bytes at fixed
 * offsets; for received data, they send telemetry and wait with WaitFor until the labels change.
 * The joystick tests also create a Stick whose Set strings stand for the stick's axes, hat and
 * buttons. Settings stored when one window closes are what the next window starts with.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Gimbal_Control.Tests
{
    /// <summary>One test for each thing the window does, through the window as the program runs it.</summary>
    public class Job_Tests
    {
        /// <summary>
        /// Reads the two bytes at offset 'at' as a signed 16-bit value in the machine's byte order;
        /// the frames are checked this way at offsets 7, 9, 11 and 12.
        /// </summary>
        static short S(byte[] f, int at) { return BitConverter.ToInt16(f, at); }

        [Fact]
        public void Start_shows_the_tabs_and_stored_settings_and_keeps_the_parameter_tab_hidden()
        {
            // A fresh Settings object holds the stored values the new window is expected to load
            // into its controls.
            var stored = new Properties.Settings();
            using (var w = new Window())
            {
                Assert.Equal("Gimbal Control V1.5", w.form.Text);
                var tabs = w.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "Connect", "Control", "Joystick" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("115200", w["cb_bps"].Text);
                Assert.NotEmpty(w.Get<ComboBox>("cb_local_ip").Items);
                Assert.Equal(stored.tb_hi_tcp, w["tb_hi_ip"].Text);
                Assert.Equal(stored.tc_control_index, w.Get<TabControl>("tc_control").SelectedIndex);
                Assert.Equal(stored.cb_joy_track_bt, w.Get<ComboBox>("cb_joy_track_bt").SelectedItem);
                Assert.Equal(stored.num_zoom_speed, w.Get<NumericUpDown>("num_zoom_speed").Value);

                // With a wrong password, pressing bt_open_para_set must leave the tab count at
                // three, so the parameter tab stays hidden.
                w["tb_password"].Text = "not the password";
                w.Click("bt_open_para_set");
                Assert.Equal(3, tabs.TabPages.Count);
            }
        }

        [Fact]
        public void Connect_opens_the_tcp_link_and_a_second_press_closes_it()
        {
            using (var w = new Window())
            {
                w.Get<TabControl>("tc_control").SelectedIndex = 2;
                w["tb_hi_ip"].Text = "127.0.0.1";
                Assert.StartsWith("connet error", Window.Answer(() => w.Click("bt_serial")));
                Assert.Equal("Connect", w["bt_serial"].Text);
            }
            using (var w = new Window())
            using (var gimbal = w.Connect())
            {
                // With w.Connect() already linked, this second press disconnects; the peer must
                // see its socket close.
                w.Click("bt_serial");
                Assert.Equal("Connect", w["bt_serial"].Text);
                Assert.True(Window.WaitFor(() => gimbal.closed));
            }
            using (var w = new Window())
            using (var gimbal = w.Connect())
            {
                // Takes the receive thread from the form's field before closing, so that the test
                // can check the thread ends within three seconds once the window closes.
                var receive = w.Get<System.Threading.Thread>("thr_hi_tcp_recv");
                w.form.Close();
                Assert.True(receive.Join(3000), "closing the window left the TCP receive thread running");
                Assert.True(Window.WaitFor(() => gimbal.closed));
            }
        }

        [Fact]
        public void Connect_over_udp_multicast_sends_to_the_group_and_reads_telemetry_back()
        {
            // The test proceeds only when every interface is loopback, which is the isolated
            // namespace described in the message.
            Assert.True(NetworkInterface.GetAllNetworkInterfaces().All(i => i.NetworkInterfaceType == NetworkInterfaceType.Loopback),
                "multicast runs only inside the network namespace that tests/run makes");
            var group = IPAddress.Parse("239.255.10.1");
            using (var w = new Window())
            using (var gimbal = new UdpClient())
            {
                // ReuseAddress lets this socket share port 10000 with any other binding on the
                // host while it joins the group and receives the window's control frames.
                gimbal.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                gimbal.Client.Bind(new IPEndPoint(IPAddress.Any, 10000));
                gimbal.JoinMulticastGroup(group);
                gimbal.Client.ReceiveTimeout = 5000;
                // Tab 1 of tc_control selects UDP multicast: control frames go to the group on
                // port 10000, and telemetry is read from port 10001.
                w.Get<TabControl>("tc_control").SelectedIndex = 1;
                w["tb_udp_mul_ip"].Text = group.ToString();
                w["tb_udp_mul_con_port"].Text = "10000";
                w["tb_udp_mul_tel_port"].Text = "10001";
                w.Click("bt_serial");
                Assert.Equal("Disconnect", w["bt_serial"].Text);

                w.Click("bt_pod_stop");
                IPEndPoint from = null;
                byte[] frame;
                // Frames whose byte 4 is 0 are skipped, and Valid checks that the 20-byte frame is
                // well formed; type 0 is the frame also expected as g.Next(0) at the end of the
                // parameter test.
                do frame = gimbal.Receive(ref from); while (frame[4] == 0);
                Assert.Equal(1, Gimbal.Valid(frame, 20)[5]);

                // Track state 3 in the telemetry is expected to show as "missing".
                byte[] telemetry = Gimbal.Telemetry(0, 0, 0, 3, 0, 0, 0, 1);
                gimbal.Send(telemetry, telemetry.Length, new IPEndPoint(group, 10001));
                Assert.True(Window.WaitFor(() => w["lb_track_state"].Text == "missing"));

                w.Click("bt_serial");
                Assert.Equal("Connect", w["bt_serial"].Text);
            }
        }

        [Fact]
        public void Motion_buttons_and_keys_send_the_main_frame_with_their_state_and_values()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                // A speed of 5 is expected to become 500 in the speed field, a factor of 100, with
                // the sign giving the direction: up and right are +500, down and left are -500.
                w.Get<NumericUpDown>("num_speed").Value = 5;
                w.Click("bt_pod_up");
                byte[] f = g.Main();
                Assert.Equal(1, f[5]);
                Assert.Equal(500, S(f, 9));
                w.Click("bt_pod_left");
                Assert.Equal(-500, S(g.Main(), 7));
                w.Click("bt_pod_right");
                Assert.Equal(500, S(g.Main(), 7));
                w.Click("bt_pod_down");
                Assert.Equal(-500, S(g.Main(), 9));
                w.Click("bt_pod_stop");
                f = g.Main();
                Assert.Equal(new short[] { 0, 0 }, new[] { S(f, 7), S(f, 9) });

                // Byte 6 carries the motor power bit; the first press sets it to 1 with state 0,
                // and the second press clears it, turning the label back.
                w.Click("bt_pod_motor_power");
                f = g.Main();
                Assert.Equal(new byte[] { 0, 1 }, new[] { f[5], f[6] });
                Assert.Equal("Motor ON", w["bt_pod_motor_power"].Text);
                w.Click("bt_pod_motor_power");
                Assert.Equal(0, g.Main()[6] & 1);
                Assert.Equal("Motor OFF", w["bt_pod_motor_power"].Text);

                // Yaw follow sends state 3 with byte 6 set to 2, and disabling it sends state 10
                // with byte 6 cleared.
                w.Click("bt_pod_yaw_follow");
                f = g.Main();
                Assert.Equal(new byte[] { 3, 2 }, new[] { f[5], f[6] });
                w.Click("bt_pod_yaw_follow_dis");
                f = g.Main();
                Assert.Equal(new byte[] { 10, 0 }, new[] { f[5], f[6] });

                // State 11 carries angles in bytes 7 and 9: -90 is expected as -16384 and 45 as
                // 8192, which is half that magnitude with the opposite sign, so the scale is 16384
                // per 90 degrees.
                w.Get<NumericUpDown>("num_pod_yaw_angle").Value = -90;
                w.Get<NumericUpDown>("num_pod_pitch_angle").Value = 45;
                w.Click("bt_pod_set_angle");
                f = g.Main();
                Assert.Equal(11, f[5]);
                Assert.Equal(new short[] { -16384, 8192 }, new[] { S(f, 7), S(f, 9) });
                w.Click("bt_pod_goto_zero");
                Assert.Equal(4, g.Main()[5]);

                // Key W acts as the up button while it is held; key up zeroes the pitch speed. N
                // and M step num_speed down and up by one.
                w.Key("OnKeyDown", Keys.W);
                f = g.Main();
                Assert.Equal(1, f[5]);
                Assert.Equal(500, S(f, 9));
                w.Key("OnKeyUp", Keys.W);
                Assert.Equal(0, S(g.Main(), 9));
                w.Key("OnKeyDown", Keys.N);
                Assert.Equal(4, w.Get<NumericUpDown>("num_speed").Value);
                w.Key("OnKeyDown", Keys.M);
                Assert.Equal(5, w.Get<NumericUpDown>("num_speed").Value);
            }
        }

        [Fact]
        public void Tracking_starts_stops_sizes_and_tracks_a_clicked_point()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                // Track start sends state 6 with byte 15 set to 3; choosing size index 2 is
                // expected to send 0x22, and track stop sends state 1 with byte 15 set to 1.
                w.Click("bt_track_start");
                byte[] f = g.Main();
                Assert.Equal(new byte[] { 6, 3 }, new[] { f[5], f[15] });
                w.Get<ComboBox>("cb_track_size").SelectedIndex = 2;
                Assert.Equal(0x22, g.Main()[15]);
                w.Click("bt_track_stop");
                f = g.Main();
                Assert.Equal(new byte[] { 1, 1 }, new[] { f[5], f[15] });
                // Each key-down of T toggles tracking: the first sends 3 (start) and the second
                // sends 1 (stop).
                w.Key("OnKeyDown", Keys.T);
                Assert.Equal(3, g.Main()[15]);
                w.Key("OnKeyUp", Keys.T);
                w.Key("OnKeyDown", Keys.T);
                Assert.Equal(1, g.Main()[15]);
                w.Key("OnKeyUp", Keys.T);

                var video = w["videoSourcePlayer"];
                // A left double-click starts tracking at a point. Its pixel position is mapped
                // onto a 1920×1080 picture with its origin at the centre: for a 640×480 area,
                // (160, 360) becomes 160×3−960 = −480 and 360×2.25−540 = 270.
                w.Raise(video, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, video.Width / 4, video.Height * 3 / 4, 0));
                Assert.Equal(6, g.Main()[5]);
                f = g.Second();
                // The test computes the expected values with the same float arithmetic and cast to
                // short.
                short x = (short)(video.Width / 4 * 1920f / video.Width - 960), y = (short)(video.Height * 3 / 4 * 1080f / video.Height - 540);
                Assert.Equal(0x0a, f[8]);
                Assert.Equal(new[] { x, y }, new[] { S(f, 9), S(f, 11) });
                Assert.Equal(x.ToString(), w["tb_track_point_x"].Text);

                // A right button press on the video is expected to stop tracking, so byte 15
                // becomes 1.
                w.Raise(video, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
                Assert.Equal(1, g.Main()[15]);
            }
        }

        [Fact]
        public void Camera_and_image_controls_send_their_commands()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                w.Get<NumericUpDown>("num_zoom_speed").Value = 5;
                // Pressing zoom far with zoom speed 5 sends command 9 in byte 11 with speed 5 in
                // byte 12; releasing the button, through Click, sends the stop.
                w.Raise(w["bt_kj_zoom_far"], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                byte[] f = g.Main();
                Assert.Equal(new byte[] { 9, 5 }, new[] { f[11], f[12] });
                var held = Stopwatch.StartNew();
                w.Click("bt_kj_zoom_far");
                Assert.Equal(0, g.Main()[11]);
                // The stop frame arrives no sooner than about 190 ms after the press frame, so
                // even a quick click zooms for that long.
                Assert.True(held.ElapsedMilliseconds >= 190);
                w.Raise(w["bt_kj_zoom_near"], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(8, g.Main()[11]);
                w.Click("bt_kj_zoom_near");
                Assert.Equal(0, g.Main()[11]);

                w.Click("bt_kj_photo");
                Assert.Equal(0x13, g.Main()[11]);
                // The record button toggles between start (0x14, with 1 in byte 14) and stop
                // (0x15), and its caption toggles with it.
                w.Click("bt_kj_recoder");
                f = g.Main();
                Assert.Equal(new byte[] { 0x14, 1 }, new[] { f[11], f[14] });
                Assert.Equal("Stop Recoder", w["bt_kj_recoder"].Text);
                w.Click("bt_kj_recoder");
                Assert.Equal(0x15, g.Main()[11]);
                Assert.Equal("Start Recoder", w["bt_kj_recoder"].Text);

                // Defog goes in the second frame: 22 with 1 in byte 7 switches it on and shows
                // "Defog OFF", while 23 with 0 switches it off again.
                w.Click("bt_kj_defog");
                f = g.Second();
                Assert.Equal(new byte[] { 22, 1 }, new[] { f[6], f[7] });
                Assert.Equal("Defog OFF", w["bt_kj_defog"].Text);
                w.Click("bt_kj_defog");
                f = g.Second();
                Assert.Equal(new byte[] { 23, 0 }, new[] { f[6], f[7] });
                Assert.Equal("Defog ON", w["bt_kj_defog"].Text);

                var image = w.Get<ComboBox>("cb_imag_sw");
                // Byte 13 carries the image choice: with picture-in-picture ticked, index 1 gives
                // 4, and unticked it gives 2. Key V sends 3, and a middle button press on the
                // video sends 1.
                w.Get<CheckBox>("cb_pip").Checked = true;
                image.SelectedIndex = 1;
                Assert.Equal(4, g.Main()[13]);
                w.Get<CheckBox>("cb_pip").Checked = false;
                Assert.Equal(2, g.Main()[13]);
                w.Key("OnKeyDown", Keys.V);
                Assert.Equal(3, g.Main()[13]);
                w.Key("OnKeyUp", Keys.V);
                w.Raise(w["videoSourcePlayer"], "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, 10, 10, 0));
                Assert.Equal(1, g.Main()[13]);

                // The colour bar goes in the second frame as 18, while the IR colour and fuse
                // settings go in the main frame as 0x12, and 22 with 1 in byte 12.
                w.Get<CheckBox>("cb_colorbar").Checked = true;
                Assert.Equal(18, g.Second()[6]);
                w.Get<ComboBox>("cb_ir_color").SelectedIndex = 1;
                Assert.Equal(0x12, g.Main()[11]);
                w.Get<CheckBox>("cb_fuse").Checked = true;
                f = g.Main();
                Assert.Equal(new byte[] { 22, 1 }, new[] { f[11], f[12] });

                // Key L acts like a held zoom far button: 9 on key-down and 0 on key-up.
                w.Key("OnKeyDown", Keys.L);
                Assert.Equal(9, g.Main()[11]);
                w.Key("OnKeyUp", Keys.L);
                Assert.Equal(0, g.Main()[11]);
            }
        }

        [Fact]
        public void Telemetry_updates_every_work_state_label()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                // Each telemetry value is expected on its label: 2 shows "tracking", 1 shows "IR",
                // and the coordinates keep all seven decimals.
                g.Send(Gimbal.Telemetry(113.1234567, 22.7654321, 123.5f, 2, 90, -45, 1, 4.5f));
                Assert.True(Window.WaitFor(() => w["lb_track_state"].Text == "tracking"));
                Assert.Equal("90", w["lb_yaw_angle"].Text);
                Assert.Equal("-45", w["lb_pitch_angle"].Text);
                Assert.Equal("IR", w["lb_video"].Text);
                Assert.Equal("4.5", w["lb_zoompos"].Text);
                Assert.Equal("113.1234567", w["lb_longi"].Text);
                Assert.Equal("22.7654321", w["lb_lati"].Text);
                Assert.Equal("123.5", w["lb_height"].Text);
            }
        }

        [Fact]
        public void Sent_frames_show_in_hex_in_tb_send()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                w.Click("bt_pod_stop");
                byte[] f = g.Main();
                // tb_send shows each byte as two upper-case hex digits followed by a space,
                // including one after the last byte.
                Assert.Equal(string.Concat(f.Select(b => b.ToString("X2") + " ")), w["tb_send"].Text);
            }
        }

        [Fact]
        public void Joystick_stick_hat_and_buttons_send_their_frames()
        {
            using (var stick = new Stick())
            using (var w = new Window())
            using (var g = w.Connect())
            {
                // Combo i gets index i, so that each joystick function is mapped to its own
                // button.
                string[] mapping = { "cb_joy_track_bt", "cb_joy_video_bt", "cb_zoom_far", "cb_zoom_near", "cb_joy_gohome_bt",
                    "cb_joy_yawmode_bt", "cb_joy_pho_bt", "cb_joy_startrecord_bt", "cb_joy_stoprecord_bt", "cb_joy_pip_bt", "cb_joy_colorbar_bt" };
                for (int i = 0; i < mapping.Length; i++)
                    w.Get<ComboBox>(mapping[i]).SelectedIndex = i;
                w.Click("bt_joy_connect");
                Assert.Equal("Disconnect", w["bt_joy_connect"].Text);

                // X at 65534 is full deflection and Y at 32767 is centre; full deflection gives
                // 2000, which is 20 × 100, and ticking cb_joy_yaw flips its sign.
                stick.Set("X=65534\nY=32767");
                byte[] f = g.Main();
                Assert.Equal(1, f[5]);
                Assert.Equal(new short[] { 2000, 0 }, new[] { S(f, 7), S(f, 9) });
                w.Get<CheckBox>("cb_joy_yaw").Checked = true;
                Assert.Equal(-2000, S(g.Main(), 7));
                stick.Set("");
                Assert.Equal(0, S(g.Main(), 7));

                // Hat 9000 is expected to send 0x30 in byte 15 with 1 in byte 17 and 0 in byte 18.
                stick.Set("hat=9000");
                f = g.Main();
                Assert.Equal(new byte[] { 0x30, 1, 0 }, new[] { f[15], f[17], f[18] });
                stick.Set("");
                // Clears frames sent for 200 ms after the hat is released, so that the next Main()
                // read gets the button frame.
                g.During(200, Protocol_Class.TYPE_MAIN);

                // These stick button values are expected to produce a zoom far (9) with speed 2,
                // and then a track start (6 with 3 in byte 15), through the mapping set above.
                stick.Set("buttons=3");
                f = g.Main();
                Assert.Equal(new byte[] { 9, 2 }, new[] { f[11], f[12] });
                stick.Set("");
                Assert.Equal(0, g.Main()[11]);
                stick.Set("buttons=1");
                // The button is held for 150 ms before it is released, and the start frame is
                // checked after the release.
                Window.Pump(150);
                stick.Set("");
                f = g.Main();
                Assert.Equal(new byte[] { 6, 3 }, new[] { f[5], f[15] });

                w.Click("bt_joy_connect");
                Assert.Equal("Connect", w["bt_joy_connect"].Text);
            }
        }

        [Fact]
        public void Holding_ctrl_steers_by_the_cursor_offset_and_releasing_stops()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                // The cursor is placed 300 pixels right of the screen centre; holding Ctrl is
                // expected to turn that offset into a yaw speed of 1000, with pitch at 0.
                Rectangle screen = Screen.GetBounds(w.form);
                Cursor.Position = new Point(screen.Width / 2 + 300, screen.Height / 2);
                w.Key("OnKeyDown", Keys.ControlKey);
                byte[] f = g.Main();
                Assert.Equal(1, f[5]);
                Assert.Equal(new short[] { 1000, 0 }, new[] { S(f, 7), S(f, 9) });
                w.Key("OnKeyUp", Keys.ControlKey);
                // After the release, a frame with zero yaw arrives within 300 ms, and then no main
                // frame at all follows in the next 300 ms.
                Assert.Contains(g.During(300, Protocol_Class.TYPE_MAIN), m => S(m, 7) == 0);
                Assert.Empty(g.During(300, Protocol_Class.TYPE_MAIN));
            }
        }

        /// <summary>Distinct colours in the video area as the screen shows it.</summary>
        internal static int Colours(Control video)
        {
            // Copies what is on screen over the video control, not the control's own bitmap, so
            // that this counts what a user would see.
            using (var shot = new Bitmap(video.Width, video.Height))
            {
                using (var g = Graphics.FromImage(shot))
                    g.CopyFromScreen(video.PointToScreen(Point.Empty), Point.Empty, video.Size);
                var colours = new System.Collections.Generic.HashSet<int>();
                // Samples every 7th pixel in each direction, 2 pixels in from the edges; a blank
                // area gives under 4 colours, and the test pattern gives over 20.
                for (int x = 2; x < shot.Width - 2; x += 7)
                    for (int y = 2; y < shot.Height - 2; y += 7)
                        colours.Add(shot.GetPixel(x, y).ToArgb());
                return colours.Count;
            }
        }

        [Fact]
        public void Video_from_a_file_shows_keeps_showing_after_a_resize_and_closes()
        {
            string file = Path.Combine(Path.GetTempPath(), "gimbal_control_test.ts");
            // ffmpeg writes a 20-second 320×240 H.264 test pattern into an MPEG-TS file; the test
            // stops unless ffmpeg exits with 0.
            var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-y -loglevel error -f lavfi -i testsrc=size=320x240:rate=25 -t 20 -c:v libx264 -f mpegts " + file) { UseShellExecute = false });
            ffmpeg.WaitForExit();
            Assert.Equal(0, ffmpeg.ExitCode);
            using (var w = new Window())
            {
                var video = w["videoSourcePlayer"];
                Assert.True(Colours(video) < 4);
                // Tab 1 of tc_video plays the stream or file named in tb_ip_video.
                w.Get<TabControl>("tc_video").SelectedIndex = 1;
                w["tb_ip_video"].Text = file;
                w.Click("bt_open_video");
                Assert.Equal("close video", w["bt_open_video"].Text);
                Assert.True(Window.WaitFor(() => Colours(video) > 20), "no picture in the video area");

                // Shrinks the window to three quarters and pumps messages, so the resize handlers
                // run before the picture is checked again.
                w.form.Size = new Size(w.form.Width * 3 / 4, w.form.Height * 3 / 4);
                Window.Pump(500);
                Assert.True(Window.WaitFor(() => Colours(video) > 20), "no picture after the resize");

                w.Click("bt_open_video");
                Assert.Equal("open video", w["bt_open_video"].Text);
                // After closing, the codec's IsRun must be false, so decoding has stopped and not
                // just the caption.
                Assert.False(w.Get<codec>("codec1").IsRun);
            }
        }

        [Fact]
        public void Parameter_tab_commands_behind_the_check_send_their_frames()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                // These commands are expected without the password check first: gyro calibration
                // (9) and offset (5) go in the second frame, IR correction (13) in the main frame,
                // and the two UART pass-through commands in the UV frame as 10 and 11.
                w.Click("bt_pod_calib_gyro");
                Assert.Equal(9, g.Second()[5]);
                w.Click("bt_pod_offset");
                Assert.Equal(5, g.Second()[5]);
                w.Click("bt_ir_correct");
                Assert.Equal(13, g.Main()[11]);
                w.Click("bt_uart_pass");
                Assert.Equal(new byte[] { 0, 10 }, Gimbal.Valid(g.Next(Protocol_Class.TYPE_UV), 8).Skip(5).Take(2));
                w.Click("bt_uart_pass_IR");
                Assert.Equal(new byte[] { 0, 11 }, Gimbal.Valid(g.Next(Protocol_Class.TYPE_UV), 8).Skip(5).Take(2));

                // The three gains go as 32-bit floats at offsets 6, 10 and 14, after the loop id
                // in byte 5; saving sets the high bit, so id 2 becomes 0x82.
                w.Get<ComboBox>("cb_pid_id").SelectedIndex = 2;
                w["tb_pid_p"].Text = "1.5";
                w["tb_pid_i"].Text = "0.25";
                w["tb_pid_d"].Text = "-2";
                w.Click("bt_pid_set");
                byte[] f = Gimbal.Valid(g.Next(Protocol_Class.TYPE_PID), 19);
                Assert.Equal(2, f[5]);
                Assert.Equal(new[] { 1.5f, 0.25f, -2f }, new[] { BitConverter.ToSingle(f, 6), BitConverter.ToSingle(f, 10), BitConverter.ToSingle(f, 14) });
                w.Click("bt_save_pid");
                Assert.Equal(0x82, Gimbal.Valid(g.Next(Protocol_Class.TYPE_PID), 19)[5]);
                w.Click("bt_auto_pid");
                g.Second();
                // The AHRS send goes to the serial port only: over TCP the timer must not throw.
                w.Get<CheckBox>("cb_ahrs_send").Checked = true;
                Window.Pump(200);
                w.Get<CheckBox>("cb_ahrs_send").Checked = false;

                // Double-clicking label21 sends the flash id and data text parsed as hex bytes
                // 0x1A and 0xFF.
                w["tb_flash_id"].Text = "1A";
                w["tb_flash_data"].Text = "FF";
                w.Raise(w["label21"], "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(new byte[] { 0x1A, 0xFF }, Gimbal.Valid(g.Next(Protocol_Class.TYPE_FLASH), 8).Skip(5).Take(2));

                // Firmware upgrade, past its file dialog: the opening frame, then the gimbal's "ready".
                typeof(Gimbal_Control).GetField("upgrade_data", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(w.form, new byte[120]);
                // Calls the private upgrade method directly with 120 bytes of data; its first
                // frame is of type X, with 3 in byte 5.
                typeof(Gimbal_Control).GetMethod("upgrade", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(w.form, null);
                Assert.Equal(3, Gimbal.Valid(g.Next(Protocol_Class.TYPE_X), 32)[5]);
                // This frame is the same reply that sets restate to 4 in Rule_Tests; here it must
                // make upgrade_start true.
                g.Send(0x55, 0xAA, 0xDC, 0x05, 0x14, 0x00, 0x40, 0x05 ^ 0x14 ^ 0x40);
                Assert.True(Window.WaitFor(() => w.Get<bool>("upgrade_start")));
                // The chunks go to the serial port only, closed here: the upgrade says it failed.
                Assert.StartsWith("upgrade failed", Window.Dismiss());

                // A seven-byte frame of type 0 is expected while cb_timer_cmd is ticked; after it
                // is cleared and 100 ms are drained, no type-0 frame may come in the next 1.5 s.
                Assert.Equal(new byte[] { 0x55, 0xAA, 0xDC, 0x04, 0x00, 0x00, 0x04 }, g.Next(0));
                w.Get<CheckBox>("cb_timer_cmd").Checked = false;
                g.During(100, 0);
                Assert.Empty(g.During(1500, 0));
            }
        }

        [Fact]
        public void Closing_saves_the_settings_and_the_next_start_shows_them()
        {
            using (var w = new Window())
            {
                // These values are changed in the first window and must show in the second window,
                // because closing the first window stores them.
                w["tb_hi_ip"].Text = "127.0.0.9";
                w["tb_udp_mul_con_port"].Text = "10009";
                w.Get<TabControl>("tc_control").SelectedIndex = 2;
                w.Get<ComboBox>("cb_joy_pip_bt").SelectedIndex = 12;
                w.Get<NumericUpDown>("num_zoom_speed").Value = 6;
            }
            using (var w = new Window())
            {
                Assert.Equal("127.0.0.9", w["tb_hi_ip"].Text);
                Assert.Equal("10009", w["tb_udp_mul_con_port"].Text);
                Assert.Equal(2, w.Get<TabControl>("tc_control").SelectedIndex);
                Assert.Equal("button13", w["cb_joy_pip_bt"].Text);
                Assert.Equal(6, w.Get<NumericUpDown>("num_zoom_speed").Value);
                w["tb_hi_ip"].Text = "127.0.0.1";
            }
        }

        [Fact]
        public void Resizing_scales_the_controls_from_the_original_layout()
        {
            using (var w = new Window())
            {
                // Controls[0] is taken as the panel the layout scales against; the button's width
                // must follow the panel's width ratio within 2 pixels, and its font must grow.
                Control panel = w.form.Controls[0], button = w["bt_serial"];
                w.form.Size = new Size(1200, 700);
                Window.Pump(200);
                double width = button.Width, panel_width = panel.Width, font = button.Font.Size;
                w.form.Size = new Size(1800, 1000);
                Window.Pump(200);
                Assert.InRange(button.Width, width * panel.Width / panel_width - 2, width * panel.Width / panel_width + 2);
                Assert.True(button.Font.Size > font);
            }
        }
    }
}
