/*
 * Checks the rules the window's output rests on. Protocol_Class is tested directly for frame
 * lengths, unique type bytes and fields that share offsets, and the window is driven through a
 * loopback Gimbal for the receive parser, the clearing of one-shot commands after a send, the
 * wheel zoom, the stick scaling and dead zone, and the video open errors. S reads signed 16-bit
 * fields as in Job_Tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gimbal_Control.Tests
{
    /// <summary>The rules the window's work rests on: frames, the receive parser, send_check, the wheel, the stick, video errors.</summary>
    public class Rule_Tests
    {
        static short S(byte[] f, int at) { return BitConverter.ToInt16(f, at); }

        [Fact]
        public void Every_frame_has_its_length_one_type_of_its_own_and_a_check_byte()
        {
            var p = new Protocol_Class();
            // Each entry gives the pack method, the pack_buf slot it fills and the frame length;
            // Pack_uv, Pack_Flash, Pack_pid and Pack_X all share slot 3.
            var frames = new (Action pack, int index, int length)[]
            {
                (p.Pack, 0, 20), (p.Pack2, 1, 16), (p.Pack3, 2, 43),
                (p.Pack_uv, 3, 8), (p.Pack_Flash, 3, 8), (p.Pack_pid, 3, 19), (p.Pack_X, 3, 32),
            };
            var types = frames.Select(frame =>
            {
                frame.pack();
                return Gimbal.Valid(p.pack_buf[frame.index].Take(frame.length).ToArray(), frame.length)[4];
            }).ToList();
            Assert.Equal(types.Count, types.Distinct().Count());
            // Byte 4 of every packed frame must be unique and must never be 0x00, 0x14 or 0x40,
            // the values found in byte 4 of the type-0 frame and in bytes 4 and 6 of the upgrade
            // reply.
            Assert.DoesNotContain(types, t => t == 0x00 || t == 0x14 || t == 0x40);
        }

        [Fact]
        public void Fields_that_share_bytes_carry_what_the_state_says()
        {
            var p = new Protocol_Class();
            p.a1.speed_yaw = 250;
            p.a1.speed_pitch = -250;
            p.a1.angle_yaw = 16384;
            p.a1.angle_pitch = -4096;
            p.a1.motor_power = 1;
            p.a1.follow = 1;
            // Bytes 7 and 9 carry the speeds in state 1 and the angles in state 11; motor power
            // and follow are both 1 and combine into 3 in byte 6.
            p.a1.state = 1;
            p.Pack();
            Assert.Equal(new short[] { 250, -250 }, new[] { S(p.pack_buf[0], 7), S(p.pack_buf[0], 9) });
            Assert.Equal(3, p.pack_buf[0][6]);
            p.a1.state = 11;
            p.Pack();
            Assert.Equal(new short[] { 16384, -4096 }, new[] { S(p.pack_buf[0], 7), S(p.pack_buf[0], 9) });

            p.pid.save = 1;
            p.pid.id = 2;
            p.Pack_pid();
            Assert.Equal(0x82, p.pack_buf[3][5]);

            // Pack3 lays the time out as the year as a short at byte 5, month through second in
            // bytes 7 to 11, and milliseconds as a short at byte 12, then longitude, latitude and
            // height as floats at 14, 18 and 22.
            p.m.gps_time = new DateTime(2026, 12, 13, 8, 30, 15, 250);
            p.m.longitude = 113.5f;
            p.m.latitude = -22.25f;
            p.m.height = 480;
            p.Pack3();
            byte[] f = p.pack_buf[2];
            Assert.Equal(new[] { 2026, 12, 13, 8, 30, 15, 250 }, new int[] { S(f, 5), f[7], f[8], f[9], f[10], f[11], S(f, 12) });
            Assert.Equal(new[] { 113.5f, -22.25f, 480f }, new[] { BitConverter.ToSingle(f, 14), BitConverter.ToSingle(f, 18), BitConverter.ToSingle(f, 22) });
        }

        [Fact]
        public void The_parser_joins_a_split_frame_skips_junk_and_takes_an_upgrade_reply()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                byte[] telemetry = Gimbal.Telemetry(1.5, 2.5, 3, 1, 10, 20, 2, 3);
                // Junk bytes come first, including a lone 0x55 and 0xAA, then only the first 20
                // bytes of telemetry; no label may change until the remaining bytes complete the
                // frame.
                g.Send(0x00, 0x55, 0x13, 0xAA);
                g.Send(telemetry.Take(20).ToArray());
                Window.Pump(150);
                Assert.Equal("0.0", w["lb_zoompos"].Text);
                g.Send(telemetry.Skip(20).ToArray());
                Assert.True(Window.WaitFor(() => w["lb_track_state"].Text == "search"));
                Assert.Equal("2K", w["lb_video"].Text);
                Assert.Equal("3", w["lb_zoompos"].Text);

                // The upgrade reply arriving on its own must set restate to 4.
                g.Send(0x55, 0xAA, 0xDC, 0x05, 0x14, 0x00, 0x40, 0x05 ^ 0x14 ^ 0x40);
                Assert.True(Window.WaitFor(() => w.Get<int>("restate") == 4));
            }
        }

        [Fact]
        public void Send_check_clears_one_shot_states_and_commands_after_packing()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                // Goto zero (4) is sent once; the next frame carries state 15 instead. The photo
                // command 0x13 and the track size 0x21 are each cleared by the frame that follows
                // them.
                w.Click("bt_pod_goto_zero");
                Assert.Equal(4, g.Main()[5]);
                w.Click("bt_kj_photo");
                byte[] f = g.Main();
                Assert.Equal(new byte[] { 15, 0x13 }, new[] { f[5], f[11] });
                w.Get<ComboBox>("cb_track_size").SelectedIndex = 1;
                f = g.Main();
                Assert.Equal(new byte[] { 0, 0x21 }, new[] { f[11], f[15] });
                w.Raise(w["bt_kj_zoom_far"], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                f = g.Main();
                Assert.Equal(new byte[] { 9, 0 }, new[] { f[11], f[15] });
                // Zoom far (9) is not cleared: it is still in byte 11 on a later motion frame
                // until a stop is sent.
                w.Click("bt_pod_up");
                Assert.Equal(9, g.Main()[11]);

                w.Click("bt_pod_calib_gyro");
                Assert.Equal(9, g.Second()[5]);
                // In the second frame, the gyro command in byte 5 is cleared once it has been
                // sent, so the colour bar frame has 0 there with 18 in byte 6.
                w.Get<CheckBox>("cb_colorbar").Checked = true;
                f = g.Second();
                Assert.Equal(new byte[] { 0, 18 }, new[] { f[5], f[6] });
            }
        }

        [Fact]
        public void One_wheel_notch_zooms_and_further_notches_wait_for_the_stop()
        {
            using (var w = new Window())
            using (var g = w.Connect())
            {
                var video = w["videoSourcePlayer"];
                // A wheel notch up starts zoom far; a notch in either direction while zooming only
                // sends the stop, so within 500 ms exactly two frames arrive, 9 then 0.
                w.Raise(video, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
                w.Raise(video, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
                var frames = g.During(500, Protocol_Class.TYPE_MAIN);
                Assert.Equal(new byte[] { 9, 0 }, frames.Select(f => f[11]));
                // Once stopped, a notch down starts zoom near (8).
                w.Raise(video, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
                Assert.Equal(8, g.Main()[11]);
            }
        }

        [Fact]
        public void The_stick_is_divided_by_the_zoom_and_small_deflections_stop()
        {
            using (var stick = new Stick())
            using (var w = new Window())
            using (var g = w.Connect())
            {
                g.Send(Gimbal.Telemetry(0, 0, 0, 0, 0, 0, 0, 4));
                Assert.True(Window.WaitFor(() => w["lb_zoompos"].Text == "4"));
                w.Click("bt_joy_connect");
                // X full right: 20 / zoom 4 = 5; Y at 0.3: 0.027 × 20 / 4 = 0.135, over the 0.07 dead zone.
                stick.Set("X=65534\nY=" + (int)(32767 - 0.3 * 32767));
                // 0.135 × 100 = 13.5, which is expected as 13, so the value is truncated, not
                // rounded.
                byte[] f = g.Main();
                Assert.Equal(new short[] { 500, 13 }, new[] { S(f, 7), S(f, 9) });
                // Y at 0.2: 0.008 × 20 / 4 = 0.04, inside the dead zone.
                stick.Set("X=65534\nY=" + (int)(32767 - 0.2 * 32767));
                f = g.Main();
                Assert.Equal(new short[] { 500, 0 }, new[] { S(f, 7), S(f, 9) });
                // A gimbal that reports zoom 0 leaves the stick undivided: 20, and 0.008 × 20 = 0.16.
                g.Send(Gimbal.Telemetry(0, 0, 0, 0, 0, 0, 0, 0));
                f = g.Main();
                Assert.Equal(new short[] { 2000, 16 }, new[] { S(f, 7), S(f, 9) });
            }
        }

        [Fact]
        public void Video_that_does_not_open_gives_ffmpegs_error_and_no_capture_device_the_forms_message()
        {
            using (var w = new Window())
            {
                w.Get<TabControl>("tc_video").SelectedIndex = 1;
                w["tb_ip_video"].Text = "/nonexistent/video.ts";
                // A missing file is expected to show ffmpeg's error text in a dialog; the second
                // press is needed to return the button to "open video".
                w.Click("bt_open_video");
                Assert.Contains("No such file or directory", Window.Dismiss());
                w.Click("bt_open_video");
                Assert.Equal("open video", w["bt_open_video"].Text);

                w.Get<TabControl>("tc_video").SelectedIndex = 0;
                // Tab 0 of tc_video is the capture device; with none present, the window is
                // expected to show this message and keep its caption.
                Assert.Equal("Please check usb capture connect!", Window.Answer(() => w.Click("bt_open_video")));
                Assert.Equal("open video", w["bt_open_video"].Text);
            }
        }
    }
}
