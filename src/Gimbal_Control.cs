/*
 * Buttons, keys, mouse, wheel and a joystick polled by timer1 every 50 ms write command fields
 * into the shared protocol object, set pack_id and pack_len, and call send_check. send_check packs
 * a frame and passes it to send_disp for the link in serial_state: serial port, UDP multicast or
 * TCP. Bytes from the serial event, UDP thread or TCP thread go into one shared buffer parsed by
 * Pro_rx_data. The parser updates status labels through Invoke and sets restate for the background
 * firmware-upgrade loop. Control geometry is recorded after construction and rescaled on each
 * resize; settings load on start and save on close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SharpDX.DirectInput;
using DirectShowLib;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using FFmpeg.AutoGen;
using System.Management;
using System.Drawing;
using System.Threading;
using System.IO;

namespace Gimbal_Control
{
    public unsafe partial class Gimbal_Control : Form
    {
        /// <summary>
        /// Original geometry per control name as "centreX,centreY,width,height,fontSize".
        /// GetAllInitInfo fills it once and ControlsChange reads it on every resize.
        /// </summary>
        private Dictionary<string, string> controlInfo = new Dictionary<string, string>();

        /// <summary>
        /// Width and height of panel1 when first laid out. These are the denominators for scaleX
        /// and scaleY.
        /// </summary>
        double formWidth = 0;//窗体的宽度(原始宽度)
        double formHeight = 0;//窗体的高度(原始高度)
        /// <summary>
        /// Current panel size over the recorded size, recomputed in ControlsChangeInit before each
        /// rescale.
        /// </summary>
        private double scaleX = 0;//水平缩放比例
        private double scaleY = 0;//垂直缩放比例

        /// <summary>
        /// Capture devices from DirectShow, enumerated again each time the device list opens.
        /// </summary>
        public DsDevice[] devices;

        /// <summary>
        /// Valid only while isGetJoystick is true. bt_joy_connect_Click creates and acquires it and
        /// disposes it on disconnect.
        /// </summary>
        Joystick curJoystick;   //joystick指针
        DeviceType joystick_type;
        //___________________________________________________设备指针
        UdpClient udpcSend;       //UdpClient端 

        /// <summary>
        /// UDP receive thread, present only after a UDP multicast connect.
        /// </summary>
        Thread thr_udp_recv = null;

        /// <summary>
        /// Link used by send_disp and Hi_TCP_RecvThread in tcp_hi mode.
        /// </summary>
        TcpClient hi_tcpClient;
        TcpListener hi_tcplistener;
        Thread thr_hi_tcp_recv;
        //___________________________________________________工具指针
        byte[] cmd_send = new byte[45];//系统缓冲器
        /// <summary>
        /// Key latch. It is 1 after a handled key press, so auto-repeat KeyDown events are ignored,
        /// and 0 after any KeyUp.
        /// </summary>
        int iskeydown = 0;
        /// <summary>
        /// Screen size from the constructor. Half of each value is the centre that Ctrl+mouse
        /// steering measures from.
        /// </summary>
        int width1, height1;   //显示屏大小
        /// <summary>
        /// Last seen state of each joystick button, for edge detection in timer1_Tick. The combos
        /// offer buttons 1 to 13, which are indices 0 to 12.
        /// </summary>
        bool[] joy_button = new bool[15];
        private AutoSize form_autosize = new AutoSize();//自适应界面类
        //_____________________________________________________控制参数
        float joy_speed_sen = 0.0f;   //摇杆灵敏度
        /// <summary>
        /// Selects the transport in send_disp and what bt_serial_Click does on the next press.
        /// While Unconnected, nothing is sent.
        /// </summary>
        Control_Method serial_state = Control_Method.Unconnected;

        private Thread thPlayer;

        private Bitmap bitmap;

        /// <summary>
        /// Network video decoder. bt_open_video_Click starts and stops it, and OnSizeChanged pauses
        /// it while the layout is rebuilt.
        /// </summary>
        private codec codec1;

        /// <summary>
        /// USB capture source, handled the same way as codec1.
        /// </summary>
        private usbcam usbcam1;

        private bool CanRun;

        /// <summary>
        /// ProcessorId of the first CPU. It is compared with settings.cpuid to decide whether the
        /// Parameter tab is shown.
        /// </summary>
        private string strCpuID = null;

        /// <summary>
        /// Parser state for Pro_rx_data, kept between calls so that a packet split across reads is
        /// joined.
        /// </summary>
        Rx_Class rx_class = new Rx_Class();
        /// <summary>
        /// Received bytes not yet parsed. Whichever receive path is active appends to it, and
        /// Pro_rx_data consumes it from the front.
        /// </summary>
        List<byte> buffer = new List<byte>(4096);  //读数据缓冲区
        /// <summary>
        /// Hex echo text for send_disp, cleared at each call. The serial handler builds its own
        /// local one.
        /// </summary>
        StringBuilder builder = new StringBuilder();

        Rx_Class hi_tcp_rx_class = new Rx_Class();
        List<byte> hi_tcp_buffer = new List<byte>(4096);

        /// <summary>
        /// Ctrl+mouse steering state: 0 idle; 1 while Ctrl is held and the timer steers by the
        /// cursor; 2 after release, when the timer sends one stop and then sets 0.
        /// </summary>
        int mouse_ctrl_move = 0;

        /// <summary>
        /// head_cnt counts the matched header bytes and head_ok marks the header complete. pack_cnt
        /// is the next index in pack, and pack holds the packet from the header on.
        /// </summary>
        class Rx_Class//可靠串口接收类
        {
            /// <summary>
            /// Expected header, matched byte by byte in Pro_rx_data.
            /// </summary>
            public byte[] head_buf = new byte[3] { 0x55, 0xAA, 0xDC };
            public byte cmd_send_cnt;
            public byte head_cnt;
            public byte head_ok;
            public byte pack_cnt;
            /// <summary>
            /// 100 bytes covers the largest packet the 6-bit length field allows, which is 63 + 3 =
            /// 66 bytes.
            /// </summary>
            public byte[] pack = new byte[100];
        };
        /// <summary>
        /// By implicit numbering these are Unconnected 0, Serial 1, UDP_Mul 2 and tcp_hi 3.
        /// </summary>
        enum Control_Method { Unconnected = 0, Serial = 1, UDP_Mul, tcp_hi }
        //_________________________________________________________系统对象
        private System.Timers.Timer pTimer = new System.Timers.Timer(50);
        /// <summary>
        /// Toggle memory for the keyboard T key, independent of the tracking state reported in
        /// telemetry.
        /// </summary>
        private byte track_state = 0;//跟踪标志
        /// <summary>
        /// Last upgrade reply: 0 to 4 from Pro_rx_data, or 10 when none is waiting. The upgrade
        /// thread resets it to 10 after each look.
        /// </summary>
        public int restate = 10;
        /// <summary>
        /// Index of the 50-byte firmware chunk being sent.
        /// </summary>
        public int uppack_cnt = 0;
        public bool finish = false;
        /// <summary>
        /// While true, timer1_Tick counts upgrade_timer up for the resend timeout.
        /// </summary>
        public bool upgrade_start=false;
        /// <summary>
        /// Chunk frame: 7 header bytes, up to 50 data bytes and a checksum. That is at most 58 of
        /// the 60 bytes.
        /// </summary>
        public byte[] upgrade_pack = new byte[60];
        private int upgrade_index = 0;
        /// <summary>
        /// Number of 50 ms ticks since the last chunk was written. Above 10, the chunk is resent.
        /// </summary>
        private int upgrade_timer = 0;

        //________________________________________________________定义协议
        Protocol_Class protocol = new Protocol_Class();

        /// <summary>
        /// True while a joystick is acquired; it gates polling in timer1_Tick.
        /// </summary>
        bool isGetJoystick = false;
        /// <summary>
        /// Last x and y sent to the gimbal, kept so that an unchanged stick position is not resent.
        /// </summary>
        float[] joy_speed = new float[3];   //-1 -- +1范围

        /// <summary>
        /// A separate Settings instance from the Settings.Default used by the data bindings.
        /// pod_Load reads from it, and pod_FormClosing writes it back and calls Save.
        /// </summary>
        private global::Gimbal_Control.Properties.Settings settings = new global::Gimbal_Control.Properties.Settings();

        /// <summary>
        /// Wheel zoom counter: 0 when idle. The wheel handler sets it to 1, and each tick counts it
        /// up until the zoom stop is sent.
        /// </summary>
        int mousewheel_zoom = 0;

        private tstRtmp rtmp = new tstRtmp();

        /// <summary>
        /// SDL output on the video picture box, handed to the video sources when they start.
        /// </summary>
        private SDLHelper sdlVideo = new SDLHelper();

        public Gimbal_Control()
        {
            // codec1 and usbcam1 must exist before InitializeComponent. Setting ClientSize there
            // raises OnSizeChanged, which reads codec1.IsRun and usbcam1.IsRun.
            codec1 = new codec();
            usbcam1 = new usbcam();

            InitializeComponent();
            // Controls[0] is panel1, the only control added to the form. Every named control's
            // starting geometry is therefore recorded at its laid-out size, before any resize
            // changes it.
            GetAllInitInfo(this.Controls[0]);
            // Bounds of the screen holding the form. Mouse steering compares these with
            // Control.MousePosition, which is also in screen coordinates.
            Rectangle bound = Screen.GetBounds(this);
            width1 = bound.Width;
            height1 = bound.Height;
            // Wheel events over the video area drive zoom through videoSourcePlayer_mousewheel.
            videoSourcePlayer.MouseWheel += new MouseEventHandler(videoSourcePlayer_mousewheel);
        }

        /// <summary>
        /// A delta above 2 starts zooming far and one below -2 starts zooming near, both at
        /// num_zoom_speed. mousewheel_zoom is then set to 1, so further notches are ignored until
        /// timer1 counts past 4 and sends the stop, about 200 ms later. A delta between -2 and 2
        /// still arms that stop.
        /// </summary>
        private void videoSourcePlayer_mousewheel(object sender, MouseEventArgs e)   //远摇
        {
            if (mousewheel_zoom != 0) return;
            if (e.Delta > 2) {
                bt_kj_zoom_far_MouseDown(sender,e);
            } else if (e.Delta < -2) {
                bt_kj_zoom_near_MouseDown(sender, e);
            }
            mousewheel_zoom = 1;
        }

        /// <summary>
        /// Fills the connection lists and restores saved UI values from settings. It also opens the
        /// SDL surface on the video box and hides the Parameter tab unless the stored CPU id
        /// matches this machine.
        /// </summary>
        private void pod_Load(object sender, EventArgs e)
        {
            //___________________________________________________连接界面
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();//获取所有串口 
            Array.Sort(ports);
            cb_com.Items.AddRange(ports);
            // -1 leaves the port box empty when no serial port exists.
            cb_com.SelectedIndex = cb_com.Items.Count > 0 ? 0 : -1;
            cb_bps.SelectedIndex = cb_bps.Items.IndexOf("115200");
            // DataReceived fires on a thread-pool thread, so its handler reaches UI controls only
            // through Invoke.
            serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);//准备
            // timer1 runs before any link is open. Until then, send_disp only echoes to tb_send.
            timer1.Enabled = true;
            //___________________________________________________摇杆界面
            tb_ip_video.Text = settings.tb_ip_video_text;
            tb_udp_mul_ip.Text = settings.tb_udp_mul_ip;
            tb_udp_mul_tel_port.Text = settings.tb_udp_mul_tel_port;
            tb_udp_mul_con_port.Text = settings.tb_udp_mul_con_port;
            // These repeat what the SelectedIndex bindings already loaded from Settings.Default,
            // this time from the separate settings instance.
            tc_control.SelectedIndex = settings.tc_control_index;
            tc_video.SelectedIndex = settings.tc_video_index;
            cb_joy_track_bt.Text = settings.cb_joy_track_bt;
            cb_joy_video_bt.Text = settings.cb_joy_video_bt;
            cb_zoom_far.Text = settings.cb_zoom_far;
            cb_zoom_near.Text = settings.cb_zoom_near;
            cb_joy_gohome_bt.Text = settings.cb_joy_gohome_bt;
            cb_joy_yawmode_bt.Text = settings.cb_joy_yawmode_bt;
            cb_joy_pho_bt.Text = settings.cb_joy_pho_bt;
            cb_joy_startrecord_bt.Text = settings.cb_joy_startrecord_bt;
            cb_joy_stoprecord_bt.Text = settings.cb_joy_stoprecord_bt;
            cb_joy_pip_bt.Text = settings.cb_joy_pip_bt;
            cb_joy_colorbar_bt.Text = settings.cb_joy_colorbar_bt;
            tb_hi_ip.Text = settings.tb_hi_tcp;
            num_zoom_speed.Value = settings.num_zoom_speed;
            //----------------------------------------------摄像头
            // 枚举视频输入设备
            devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            // Devices are added in reverse enumeration order and index 0 is selected, so the last
            // enumerated device is the default. usbcam1 is later given the device name, not an
            // index.
            if (devices.Length != 0)
            {
                for (int i = devices.Length; i != 0; i--)
                {
                    cb_video_device.Items.Add(devices[i - 1].Name);
                }
                cb_video_device.SelectedIndex = 0;
            }

            //--------------------------------------ip
            IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());               //查询可用网络适配器
            foreach (IPAddress ip in ipHost.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)                 //排除IPV6地址
                    cb_local_ip.Items.Add(ip.ToString());
            }
            // Selecting index 0 needs at least one IPv4 address. With none, the list is empty and
            // this assignment throws.
            cb_local_ip.SelectedIndex = 0;

            // SDL renders into the picture box handle at its current size. OnSizeChanged repeats
            // this after every rescale.
            sdlVideo.SDL_Init(videoSourcePlayer.Width, videoSourcePlayer.Height, videoSourcePlayer.Handle);

            // Only the first Win32_Processor instance is read; the break stops after it.
            ManagementClass cimobject1 = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc1 = cimobject1.GetInstances();
            foreach (ManagementObject mo1 in moc1)
            {
                strCpuID = mo1.Properties["ProcessorId"].Value.ToString();
                break;
            }
            // TabPages[3] is tabPage2, the Parameter tab, and setting its Parent to null removes
            // it. bt_open_para_set_Click adds it back and records this CPU id, which
            // pod_FormClosing saves, so the tab stays visible on later runs on the same machine.
            if (!string.Equals(settings.cpuid, strCpuID))
                tabControl1.TabPages[3].Parent = null;

            // Copied once here. The timer reads tb_joy_speed_sen.Value directly on every tick.
            joy_speed_sen = tb_joy_speed_sen.Value;
        }

        /// <summary>
        /// Copies every persisted UI value back into settings and saves them before any link is
        /// torn down.
        /// </summary>
        private void pod_FormClosing(object sender, FormClosingEventArgs e)  //窗体关闭进行参数保存，退出端口
        {
            settings.tb_ip_video_text = tb_ip_video.Text;
            settings.tb_udp_mul_ip = tb_udp_mul_ip.Text;
            settings.tb_udp_mul_tel_port = tb_udp_mul_tel_port.Text;
            settings.tb_udp_mul_con_port = tb_udp_mul_con_port.Text;
            settings.tc_control_index = tc_control.SelectedIndex;
            settings.tc_video_index = tc_video.SelectedIndex;
            settings.cb_joy_track_bt = cb_joy_track_bt.Text;
            settings.cb_joy_video_bt = cb_joy_video_bt.Text;
            settings.cb_zoom_far = cb_zoom_far.Text;
            settings.cb_zoom_near = cb_zoom_near.Text;
            settings.cb_joy_gohome_bt = cb_joy_gohome_bt.Text;
            settings.cb_joy_yawmode_bt = cb_joy_yawmode_bt.Text;
            settings.cb_joy_pho_bt = cb_joy_pho_bt.Text;
            settings.cb_joy_startrecord_bt = cb_joy_startrecord_bt.Text;
            settings.cb_joy_stoprecord_bt = cb_joy_stoprecord_bt.Text;
            settings.cb_joy_pip_bt = cb_joy_pip_bt.Text;
            settings.cb_joy_colorbar_bt = cb_joy_colorbar_bt.Text;
            settings.num_zoom_speed = num_zoom_speed.Value;
            settings.tb_hi_tcp = tb_hi_ip.Text;
            settings.Save();
            // With comclosing set, serialPort_DataReceived returns at once. The DoEvents loop
            // keeps pumping messages, so a handler already blocked in Invoke can finish before the
            // port closes.
            comclosing = true;
            while (comListening) Application.DoEvents();
            serialPort1.Close();
            comclosing = false;

            // UDP and TCP objects exist only for the mode last connected. Aborting the thread and
            // closing udpcRecv ends its blocking Receive.
            if (serial_state == Control_Method.UDP_Mul)
            {
                thr_udp_recv.Abort();
                udpcRecv.Close();
                udpcSend.Close();
            }
            if (serial_state == Control_Method.tcp_hi) hi_tcpClient.Close();
            System.Threading.Thread.Sleep(100);
            pTimer.Enabled = false;
            timer1.Enabled = false;
            CloseCurrentVideoSource();
            codec1.Stop();
        }

        /// <summary>
        /// Left empty; rescaling happens in the OnSizeChanged override for the same resize.
        /// </summary>
        private void pod_SizeChanged(object sender, EventArgs e)    //窗体大小实时调整
        {
        }

        /// <summary>
        /// 获取窗体控件初始化的信息
        /// </summary>
        /// <param name="CrlContainer"></param>
        protected void GetAllInitInfo(Control CrlContainer)
        {
            // Only panel1 has the form as parent, so its size becomes the baseline formWidth and
            // formHeight. Nested containers skip this step.
            if (CrlContainer.Parent == this)
            {
                formWidth = Convert.ToDouble(CrlContainer.Width);//获得窗体宽度  
                formHeight = Convert.ToDouble(CrlContainer.Height);//获得窗体高度 
            }
            // For each named control, stores centre x, centre y, width, height and font size as
            // one comma string. Integer division rounds the centre down: bt_serial at (107, 248),
            // sized 109 by 51, is stored with centre 161, 273. Dictionary.Add throws if two
            // controls share a name. Children of any non-UserControl container are recorded as
            // well.
            foreach (Control crl in CrlContainer.Controls)
            {
                //获得控件的的Left+Width/2,Top+Height/2,Width,Height,FontSize
                if (crl.Name.Trim() != "")
                    controlInfo.Add(crl.Name, (crl.Left + crl.Width / 2) + "," +  (crl.Top + crl.Height / 2) + "," + crl.Width + "," + crl.Height + "," + crl.Font.Size);
                if (!(crl is UserControl) && crl.Controls.Count > 0)
                    GetAllInitInfo(crl);//递归调用
            }
        }

        /// <summary>
        /// 自适应窗体
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ControlsChangeInit(Control CrlContainer)
        {   //计算出缩放比例
            // Ratios of the panel's current size to its recorded size. A panel shrunk from 1884 to
            // 942 wide gives scaleX 0.5.
            scaleX = Convert.ToDouble(CrlContainer.Width) / formWidth;
            scaleY = Convert.ToDouble(CrlContainer.Height) / formHeight;
        }

        /// <summary>
        /// Applies scaleX and scaleY to every named control under the container, children first. It
        /// works from the centre-based values in controlInfo rather than the current geometry, so
        /// repeated resizes do not accumulate rounding error. A control missing from controlInfo,
        /// such as one added after construction, makes the lookup throw.
        /// </summary>
        private void ControlsChange(Control CrlContainer)
        {
            //计算新的控件的Left+Width/2,Top+Height/2,Width,Height
            double[] pos = new double[5];
            foreach (Control crl in CrlContainer.Controls)
            {
                // Unnamed controls are skipped together with their children, because the recursion
                // sits inside this test.
                if (crl.Name.Trim() != "")
                {
                    if (!(crl is UserControl) && crl.Controls.Count > 0)
                        ControlsChange(crl);//递归调用 

                    string[] conpos = controlInfo[crl.Name].Split(',');
                    //以用控件左上角位置计算
                    for (int i = 0; i < 5; i++)
                    {
                        pos[i] = Convert.ToDouble(conpos[i]);
                    }
                    // Width and height scale independently, and the control's centre keeps its
                    // proportion. At scale 0.5, bt_serial becomes 54 wide, because 54.5 rounds to
                    // even. Its left is 161 * 0.5 - 27.25 = 53.25, which rounds to 53.
                    double width = pos[2] * scaleX;//根据比例获得控件的宽度 
                    double height = pos[3] * scaleY;//根据比例获得控件的高度 
                    crl.Left = Convert.ToInt32((pos[0] * scaleX) - (width / 2));//根据比例获得控件的Left位置
                    crl.Top = Convert.ToInt32((pos[1] * scaleY) - (height / 2));//根据比例获得控件的Top位置
                    crl.Width = Convert.ToInt32(width);//根据比例获得控件的宽度 
                    crl.Height = Convert.ToInt32(height);//根据比例获得控件的高度
                    // Font size follows the smaller of the two ratios, so text shrinks with the
                    // tighter axis. A 12-point font at scales 0.5 and 0.8 becomes 6 points.
                    crl.Font = new Font(crl.Font.Name, float.Parse((pos[4] * (Math.Min(scaleX, scaleY))).ToString()));//根据比例获得控件字体大小 
                }
            }
        }
        /// <summary>
        /// Pauses both video sources while the layout and the SDL surface are rebuilt, then resumes
        /// whichever was running.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (codec1.IsRun) codec1.Pause();
            if (usbcam1.IsRun) usbcam1.Pause();
            base.OnSizeChanged(e);
            // controlInfo is still empty when InitializeComponent sets ClientSize, so that early
            // call skips rescaling.
            if (controlInfo.Count > 0)
            {
                ControlsChangeInit(this.Controls[0]);                       //获得比例相关系数
                // A minimised form gives the panel zero size and therefore a zero ratio. Skipping
                // in that case keeps every control from collapsing to nothing.
                if (scaleX != 0 && scaleY != 0)
                    ControlsChange(this.Controls[0]);                       //自适应控件大小
            }
            // SDL is re-created at the picture box's new, rescaled size.
            sdlVideo.SDL_Init(videoSourcePlayer.Width, videoSourcePlayer.Height, videoSourcePlayer.Handle);
            if (codec1.IsRun) codec1.GoOn();
            if (usbcam1.IsRun) usbcam1.GoOn();
        }

        /// <summary>
        /// Ticks since the last packet went out; send_check and the attitude branch reset it. It
        /// paces mouse steering (more than 2 ticks) and the keep-alive (more than 20 ticks, about
        /// one second).
        /// </summary>
        uint time_cnt = 0;
        /// <summary>
        /// Throttles joystick speed packets. The counter must pass 2 after a send, so at most one
        /// goes out per three ticks, about 150 ms.
        /// </summary>
        uint joystick_speed_div = 0;
        /// <summary>
        /// Runs on the UI thread every 50 ms. In order, it polls the joystick, sends the optional
        /// attitude packet, handles Ctrl+mouse steering, sends the wheel-zoom stop and sends the
        /// keep-alive.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)   //50ms计时器
        {
            time_cnt++;
            joystick_speed_div++;
            if (upgrade_start) upgrade_timer++;
            //________________________________________________________摇杆控制部分
            if (isGetJoystick)
            {
                float x, y;
                // Axes report 0 to 65535 with centre 32767, and these lines map them to about -1
                // to +1. Y is negated, so a lower raw Y gives a positive pitch. For example, X =
                // 49151 gives (49151 - 32767) / 32767 = 0.5.
                JoystickState state = curJoystick.GetCurrentState();
                x = (state.X - 32767) / 32767.0f;
                y = -(state.Y - 32767) / 32767.0f;
                if (cb_joy_yaw.Checked)     //偏航反向
                    x = -x;
                if (cb_joy_pitch.Checked)   //俯仰反向
                    y = -y;
                // Cubing keeps small stick movements slow near centre while keeping the sign, and
                // the trackbar (0 to 40) scales the result. At sensitivity 20, x = 0.5 gives 0.125
                // * 20 = 2.5, which is later sent as speed 250.
                x = x * x * x * tb_joy_speed_sen.Value;    //摇杆速度
                y = y * y * y * tb_joy_speed_sen.Value;    //摇杆速度
                // For video sources 0 and 2 the speed is divided by the current zoom position, so
                // the image moves at a similar rate when zoomed in. At zoom 4, a value of 20
                // becomes 5. A zoom of 0 leaves it undivided, as in the mouse steering below.
                if(((protocol.c1.video==0)||(protocol.c1.video==2))&&(protocol.d1.zoompos != 0.0f))
                {
                    x /= protocol.d1.zoompos;
                    y /= protocol.d1.zoompos;
                }
                // The dead zone is applied after scaling. At sensitivity 20, raw deflections under
                // about 0.15 send zero (0.07 / 20 = 0.0035, whose cube root is 0.152).
                if (Math.Abs(x) < 0.07)  //小于一定值后停止
                    x = 0;
                if (Math.Abs(y) < 0.07)
                    y = 0;

                //____________________________________________非8字
                if (state.Buttons[cb_joy_track_bt.SelectedIndex] != joy_button[cb_joy_track_bt.SelectedIndex])  //跟踪
                {
                    // Buttons are edge-detected against joy_button. In each tick only the first
                    // branch of this else-if chain that sees a change or a held hat runs, so speed
                    // packets wait until button changes are handled. If two functions share one
                    // button, the earlier branch consumes the edge and the later one never fires.
                    // A combo whose text matches no item leaves SelectedIndex at -1, and the
                    // lookup throws.
                    joy_button[cb_joy_track_bt.SelectedIndex] = state.Buttons[cb_joy_track_bt.SelectedIndex];
                    // Tracking toggles on release, whereas the other buttons act on press.
                    if (!joy_button[cb_joy_track_bt.SelectedIndex])
                    {
                        // A telemetry track_state of 0 (stop) or 1 (search) starts tracking; 2
                        // (tracking) or 3 (missing) stops it. The numbers follow the status
                        // mapping in Pro_rx_data.
                        if (protocol.f1.track_state < 2)
                        {
                            protocol.e1.cmd = 3;//开始跟踪
                            protocol.a1.state = 6;
                        }
                        else
                        {
                            protocol.e1.cmd = 1;//停止跟踪
                            protocol.a1.state = 1;
                        }
                        // pack_id 0 with length 20 selects the main-packet path in send_check.
                        // That path clears e1.cmd after packing, so the track command is sent
                        // once.
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                        send_check();
                    }
                }
                else if (state.PointOfViewControllers[0] != -1)
                {
                    // Hat values are hundredths of a degree: 0 up, 9000 right, 18000 down and
                    // 27000 left. Diagonals send nothing. A held hat resends the cursor move on
                    // every tick, because the hat is not edge-detected.
                    switch (state.PointOfViewControllers[0])
                    {
                        case 0:
                            bt_track_up_Click(sender, e);
                            break;
                        case 9000:
                            bt_track_right_Click(sender, e);
                            break;
                        case 18000:
                            bt_track_down_Click(sender, e);
                            break;
                        case 27000:
                            bt_track_left_Click(sender, e);
                            break;
                    }
                }
                else if (state.Buttons[cb_zoom_far.SelectedIndex] != joy_button[cb_zoom_far.SelectedIndex]) //远摇
                {
                    joy_button[cb_zoom_far.SelectedIndex] = state.Buttons[cb_zoom_far.SelectedIndex];
                    // Press starts zoom far (cmd1 9) at a fixed speed of 2, and release sends cmd1
                    // 0 to stop. send_check keeps 8, 9 and 0 in cmd1, so the zoom persists in
                    // later packets until the stop.
                    if (joy_button[cb_zoom_far.SelectedIndex])
                    {
                        protocol.c1.speed = 2;
                        protocol.c1.cmd1 = 9;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                    }
                    else
                    {
                        protocol.c1.cmd1 = 0;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                    }
                    send_check();
                }
                else if (state.Buttons[cb_zoom_near.SelectedIndex] != joy_button[cb_zoom_near.SelectedIndex]) //近摇 
                {
                    joy_button[cb_zoom_near.SelectedIndex] = state.Buttons[cb_zoom_near.SelectedIndex];
                    // Same as zoom far, with cmd1 8.
                    if (joy_button[cb_zoom_near.SelectedIndex])
                    {
                        protocol.c1.speed = 2;
                        protocol.c1.cmd1 = 8;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                    }
                    else
                    {
                        protocol.c1.cmd1 = 0;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                    }
                    send_check();
                }
                else if (state.Buttons[cb_joy_video_bt.SelectedIndex] != joy_button[cb_joy_video_bt.SelectedIndex])  //摄像头选择
                {
                    joy_button[cb_joy_video_bt.SelectedIndex] = state.Buttons[cb_joy_video_bt.SelectedIndex];
                    if (joy_button[cb_joy_video_bt.SelectedIndex])
                    {
                        // Invoke from the UI thread runs the delegate inline. Changing cb_imag_sw
                        // raises its SelectedIndexChanged handler, which sends the video command;
                        // after the last item, the selection wraps to 0.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (cb_imag_sw.SelectedIndex == (cb_imag_sw.Items.Count - 1)) cb_imag_sw.SelectedIndex = 0;
                            else cb_imag_sw.SelectedIndex += 1;
                         }));
                    }
                }
                else if (state.Buttons[cb_joy_gohome_bt.SelectedIndex] != joy_button[cb_joy_gohome_bt.SelectedIndex])
                {
                    joy_button[cb_joy_gohome_bt.SelectedIndex] = state.Buttons[cb_joy_gohome_bt.SelectedIndex];
                    if (joy_button[cb_joy_gohome_bt.SelectedIndex])
                    {
                        // State 4 is the same home command that bt_pod_goto_zero sends. send_check
                        // sends it and then replaces it with 15 for later packets.
                        protocol.a1.state = 4;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                        send_check();
                    }
                }
                else if (state.Buttons[cb_joy_pho_bt.SelectedIndex] != joy_button[cb_joy_pho_bt.SelectedIndex])
                {
                    joy_button[cb_joy_pho_bt.SelectedIndex] = state.Buttons[cb_joy_pho_bt.SelectedIndex];
                    if (joy_button[cb_joy_pho_bt.SelectedIndex])
                    {
                        protocol.c1.speed = 2;
                        // cmd1 19 equals 0x13, the bt_kj_photo code; send_check clears it after
                        // one packet.
                        protocol.c1.cmd1 = 19;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                        send_check();
                    }
                }
                else if (state.Buttons[cb_joy_startrecord_bt.SelectedIndex] != joy_button[cb_joy_startrecord_bt.SelectedIndex])
                {
                    joy_button[cb_joy_startrecord_bt.SelectedIndex] = state.Buttons[cb_joy_startrecord_bt.SelectedIndex];
                    if (joy_button[cb_joy_startrecord_bt.SelectedIndex])
                    {
                        protocol.c1.speed = 2;
                        // Also updates c1.recoder so the on-screen record toggle stays in step.
                        // cmd1 20 and 21 equal the 0x14 and 0x15 used by bt_kj_recoder_Click.
                        protocol.c1.recoder = 1;
                        protocol.c1.cmd1 = 20;
                        bt_kj_recoder.Text = "Stop Recoder";
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                        send_check();
                    }
                }
                else if (state.Buttons[cb_joy_stoprecord_bt.SelectedIndex] != joy_button[cb_joy_stoprecord_bt.SelectedIndex])
                {
                    joy_button[cb_joy_stoprecord_bt.SelectedIndex] = state.Buttons[cb_joy_stoprecord_bt.SelectedIndex];
                    if (joy_button[cb_joy_stoprecord_bt.SelectedIndex])
                    {
                        protocol.c1.speed = 2;
                        protocol.c1.recoder = 0;
                        protocol.c1.cmd1 = 21;
                        bt_kj_recoder.Text = "Start Recoder";
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                        send_check();
                    }
                }
                else if (state.Buttons[cb_joy_pip_bt.SelectedIndex] != joy_button[cb_joy_pip_bt.SelectedIndex])
                {
                    joy_button[cb_joy_pip_bt.SelectedIndex] = state.Buttons[cb_joy_pip_bt.SelectedIndex];
                    if (joy_button[cb_joy_pip_bt.SelectedIndex])
                    {
                        // Toggling the checkbox raises cb_pip_CheckedChanged, which sends the PIP
                        // video code.
                        if (cb_pip.Checked) cb_pip.Checked = false;
                        else cb_pip.Checked = true;
                    }
                }
                else if (state.Buttons[cb_joy_colorbar_bt.SelectedIndex] != joy_button[cb_joy_colorbar_bt.SelectedIndex])
                {
                    joy_button[cb_joy_colorbar_bt.SelectedIndex] = state.Buttons[cb_joy_colorbar_bt.SelectedIndex];
                    if (joy_button[cb_joy_colorbar_bt.SelectedIndex])
                    {
                        // The change raises cb_colorbar_CheckedChanged, which sends the colour-bar
                        // command.
                        if (cb_colorbar.Checked) cb_colorbar.Checked = false;
                        else cb_colorbar.Checked = true;
                    }
                }
                else if ((protocol.pack_id == 0) && (protocol.a1.state != 6)) //速度报文
                {
                    // Stick speeds are sent only when three conditions hold. a1.state must not be
                    // 6 (set by track start), so the stick does not override tracking. x or y must
                    // have changed since the last send. And the third-tick throttle must allow it.
                    if ((x != joy_speed[0] || y != joy_speed[1]) && (joystick_speed_div >2))
                    {
                        joystick_speed_div = 0;
                        protocol.a1.state = 1;
                        protocol.pack_len = 20;
                        joy_speed[0] = x;
                        joy_speed[1] = y;
                        // Speeds go out as hundredths in a short, so 2.5 becomes 250.
                        protocol.a1.speed_yaw = (short)(x * 100);
                        protocol.a1.speed_pitch = (short)(y * 100);
                        send_check();
                    }
                }
            }
            //________________________________________________________姿态报文
            if (cb_ahrs_send.Checked)
            {
                // While the box is checked, these attitude fields are refreshed from the AHRS
                // inputs on every tick.
                protocol.m.gps_time = dt_ahrs_time.Value;
                protocol.m.longitude = (float)num_ahrs_longitude.Value;
                protocol.m.latitude = (float)num_ahrs_latitude.Value;
                protocol.m.height = (float)num_ahrs_height.Value;
                protocol.Pack3();
                // The attitude packet is written straight to the serial port as 43 bytes from
                // pack_buf[2], bypassing send_disp and the selected connection mode; with the
                // port closed it is not sent.
                if (serialPort1.IsOpen) serialPort1.Write(protocol.pack_buf[2], 0, 43);
                // Resetting time_cnt here means the keep-alive below never fires while periodic
                // attitude sending is on.
                time_cnt = 0;
            }
            if (mouse_ctrl_move == 1)
            {
                // While Ctrl is held, steering resends every third tick, with speed proportional
                // to the cursor's offset from the screen centre.
                if (time_cnt > 2)
                {
                    time_cnt = 0;
                    protocol.a1.state = 1;
                    if ((protocol.d1.zoompos != 0.0f)&&(protocol.d1.video==0))
                    {
                        // Float path, used when video is 0 and the zoom is known: the offset is
                        // also divided by the zoom. A cursor 300 px right of centre at zoom 4
                        // gives 300 / 4 / 30 * 100 = 250.
                        protocol.a1.speed_pitch = (short)(-(Control.MousePosition.Y - height1 / 2) / protocol.d1.zoompos/30.0f * 100);
                        protocol.a1.speed_yaw = (short)((Control.MousePosition.X - width1 / 2) / protocol.d1.zoompos / 30.0f * 100);
                    }
                    else
                    {
                        // Integer path: the offset is divided by 30 in integers before scaling, so
                        // speed moves in steps of 100. An offset of 300 px gives 1000, and 45 px
                        // gives 100.
                        protocol.a1.speed_pitch = (short)(-(Control.MousePosition.Y - height1 / 2) / 30 * 100);
                        protocol.a1.speed_yaw = (short)((Control.MousePosition.X - width1 / 2) / 30 * 100);
                    }
                    protocol.pack_id = 0;
                    protocol.pack_len = 20;
                    send_check();
                }
            }
            else if (mouse_ctrl_move == 2)
            {
                // Ctrl released: one zero-speed packet goes out, then steering returns to idle.
                mouse_ctrl_move = 0;
                time_cnt = 0;
                protocol.a1.state = 1;
                protocol.a1.speed_pitch = 0;
                protocol.a1.speed_yaw = 0;
                protocol.pack_id = 0;
                protocol.pack_len = 20;
                send_check();
            }

            if (mousewheel_zoom != 0) {
                // Counts up from the 1 set by the wheel handler. When it passes 4 (four ticks,
                // about 200 ms), the zoom stop goes out and wheel input is accepted again.
                mousewheel_zoom++;
                if (mousewheel_zoom > 4)
                {
                    mousewheel_zoom = 0;
                    time_cnt = 0;
                    protocol.c1.cmd1 = 0;
                    protocol.pack_id = 0;
                    protocol.pack_len = 20;
                    send_check();
                }
            }
            if (cb_timer_cmd.Checked)
            {
                // The keep-alive goes out only after more than 20 idle ticks (about 1.05 s),
                // because every send_check resets time_cnt.
                if(time_cnt>20)
                {
                    time_cnt = 0;
                    // Fixed 7-byte frame sent through the current link. It begins with the same
                    // three header bytes that Pro_rx_data matches.
                    send_disp(new byte[]{0x55,0xAA,0xDC,0x04,0x00,0x00,0x04},7);
                }
            }
        }

        private void pTimer_Elapsed(object send, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Packs and sends according to pack_id, which the caller sets together with pack_len.
        /// Every path resets time_cnt. Paths 1 and 0 leave pack_id at 0 with length 20. Path 10
        /// sends the main packet and leaves pack_id at 1, so the secondary packet goes out on the
        /// next call.
        /// </summary>
        private void send_check()
        {
            if (protocol.pack_id == 10)
            {
                protocol.Pack();
                send_disp(protocol.pack_buf[0], 20);
                protocol.pack_id = 1;
                protocol.pack_len = 16;
            }
            else if (protocol.pack_id == 1)
            {
                // Secondary 16-byte packet built by Pack2.
                protocol.Pack2();
                // The a2, c2 and e2 commands are cleared after packing, so each is sent once and
                // later secondary packets carry 0.
                protocol.a2.cmd = 0;
                protocol.c2.cmd = 0;
                protocol.e2.cmd = 0;
                send_disp(protocol.pack_buf[protocol.pack_id], protocol.pack_len);
                protocol.pack_id = 0;
                protocol.pack_len = 20;
            }
            else
            {
                // Main packet. Pack encodes the current fields first; the adjustments below change
                // only what later packets carry.
                protocol.Pack();
                // Any state other than 1, 5, 6, 7 or 15 becomes 15 after it is sent once. For
                // example, home (4), set angle (11), motor (0) and follow (3 and 10) go out in one
                // packet, and the next main packet carries 15.
                if (protocol.a1.state != 1 && protocol.a1.state != 5 && protocol.a1.state != 7 && protocol.a1.state != 15 && protocol.a1.state != 6)
                {
                    protocol.a1.state = 15;//防止进入控制模式
                }
                // Only zoom far (9), zoom near (8) and stop (0) persist in cmd1. Photo, record, IR
                // and fuse codes are sent once.
                if (protocol.c1.cmd1 != 8 && protocol.c1.cmd1 != 9 && protocol.c1.cmd1 != 0)
                {
                    protocol.c1.cmd1 = 0;//防止进入变倍模式
                } 
                if(protocol.a1.state==0&&protocol.a1.speed_pitch==0&&protocol.a1.speed_yaw==0)
                {
                    protocol.a1.state = 15;
                }
                // Track commands in e1.cmd are always one-shot.
                protocol.e1.cmd = 0;
                send_disp(protocol.pack_buf[protocol.pack_id], protocol.pack_len);
            }
            time_cnt = 0;
        }

        //解析接收到的数据
        void Pro_rx_data()
        {
            // Byte-at-a-time parser shared by the serial, UDP and TCP receivers. It consumes
            // buffer from the front in three stages: match the three header bytes in
            // rx_class.head_buf, collect the body until its length field is satisfied, then
            // dispatch on the type byte. Because the state lives in rx_class, a packet split
            // across reads resumes where it left off. It runs on whichever receive thread appended
            // the bytes.
            while (buffer.Count > 0)
            {
                if (rx_class.head_ok == 1)//如果收到报头完整，进入数据包处理
                {
                    // Body bytes continue in pack right after the header, so pack[3] is the length
                    // field and pack[4] is the type.
                    rx_class.pack[rx_class.pack_cnt] = buffer[0];
                    rx_class.pack_cnt++;
                    if (rx_class.pack_cnt < 4)
                    {
                        buffer.RemoveAt(0);
                        continue;
                    }
                    // The packet is complete when the number of bytes after the header equals the
                    // low 6 bits of pack[3]; the length counts itself and everything after it. A
                    // length of 44 completes at 47 bytes, indices 0 to 46, which covers the
                    // telemetry fields read up to index 45.
                    if ((rx_class.pack[3] & 0x3f) != rx_class.pack_cnt - 3)
                    {
                        buffer.RemoveAt(0);
                        continue;
                    }
                    // The state is reset before dispatch, so the next byte starts a fresh header
                    // search.
                    rx_class.head_ok = 0;
                    rx_class.head_cnt = 0;
                    rx_class.pack_cnt = 0;
                    switch (rx_class.pack[4])
                    {
                        case Protocol_Class.TYPE_TELEMETRY: //读到应答
                            // The telemetry payload is split by offset: 22 bytes at 5 into t1, 1
                            // byte at 27 into f1, 6 bytes at 28 into b1 and 12 bytes at 34 into
                            // d1. Together these cover indices 5 to 45 with no gaps.
                            Buffer.BlockCopy(rx_class.pack, 5, protocol.t1.buf, 0, 22);
                            Buffer.BlockCopy(rx_class.pack, 27, protocol.f1.buf, 0, 1);
                            Buffer.BlockCopy(rx_class.pack, 28, protocol.b1.buf, 0, 6);
                            Buffer.BlockCopy(rx_class.pack, 34, protocol.d1.buf, 0, 12);

                            // Each Pro call decodes its raw buf into the typed fields shown below.
                            protocol.t1.Pro();
                            protocol.f1.Pro();
                            protocol.b1.Pro();
                            protocol.d1.Pro();
                            // Invoke blocks this receive thread until the UI thread applies the
                            // labels. The DoEvents waits in pod_FormClosing and the serial
                            // disconnect keep the UI thread pumping messages, so this can
                            // complete.
                            this.Invoke((MethodInvoker)(() =>
                            {
                                lb_pitch_angle.Text = protocol.b1.pitch_angle.ToString("0.##");
                                lb_yaw_angle.Text = protocol.b1.yaw_angle.ToString("0.##");
                                switch (protocol.d1.video)
                                {
                                    case 0:
                                        lb_video.Text = "visibale"; break;
                                    case 1:
                                        lb_video.Text = "IR"; break;
                                    case 2:
                                        lb_video.Text = "2K"; break;
                                }
                                lb_zoompos.Text = protocol.d1.zoompos.ToString("0.#");
                                switch(protocol.f1.track_state)
                                {
                                    case 0:
                                        lb_track_state.Text="stop";break;
                                    case 1:
                                        lb_track_state.Text = "search"; break;
                                    case 2:
                                        lb_track_state.Text = "tracking"; break;
                                    case 3:
                                        lb_track_state.Text = "missing"; break;
                                }
                                lb_longi.Text = protocol.t1.aim_longi.ToString("0.#######");
                                lb_lati.Text = protocol.t1.aim_lati.ToString("0.#######");
                                lb_height.Text = protocol.t1.aim_height.ToString();
                            }));
                            break;
                        case Protocol_Class.TYPE_UPGRADE:  //升级报文应答
                            // The high nibble of byte 6 sets restate for the upgrade thread. 0x00
                            // makes it advance and 0x10 resend; 0x20 and 0x30 end the upgrade with
                            // a message; 0x40 starts it.
                            switch(rx_class.pack[6]&0xf0)
                            {
                                case 0x00: restate = 0;break;
                                case 0x10: restate = 1; break;
                                case 0x20: restate = 2;
                                    {
                                        // MessageBox.Show here blocks the receive thread until the
                                        // user closes the box.
                                        MessageBox.Show("upgrade successful");
                                    }
                                    break;
                                case 0x30: restate = 3;
                                    {
                                        MessageBox.Show("upgrade failed");
                                    }
                                  
                                    break;
                                case 0x40: restate = 4; break;//ready
                            }
                            break;
                    }
                }
                else    //用报文头识别数据包
                {
                    // Header phase: a matching byte is stored at the same index in pack, and after
                    // three matches head_ok switches to the body phase.
                    if (rx_class.head_buf[rx_class.head_cnt] == buffer[0])
                    {
                        rx_class.pack[rx_class.head_cnt] = buffer[0];
                        rx_class.head_cnt++;
                        rx_class.pack_cnt++;
                        if (rx_class.head_cnt == 3)
                            rx_class.head_ok = 1;
                    }
                    else
                    {
                        // A mismatch discards the byte, and matching restarts at head_buf[0] with
                        // the next byte.
                        rx_class.pack_cnt = 0;
                        rx_class.head_cnt = 0;
                    }
                }
                // Every byte, matched or not, is removed once handled.
                buffer.RemoveAt(0);
                // When the port is closing, parsing stops between bytes; unread bytes stay in
                // buffer.
                if (comclosing) return;
            }
        }
        //________________________________________________________________________________________________________________________________________________
        //***********************************************************************COM
        //________________________________________________________________________________________________________________________________________________
        bool comListening = false;    //是否正在监听串口
        /// <summary>
        /// Works with comListening as a handshake. Closers set this flag and spin until
        /// comListening drops, so no serial read is in progress when the port closes.
        /// </summary>
        bool comclosing = false;      //是否正在关闭串口，执行关闭操作时阻止线程再访问串口
        
        #region /*****处理串口数据******/

        /// <summary>
        /// Serial receive handler, running on a thread-pool thread. It reads whatever bytes are
        /// waiting, optionally echoes them as hex, appends them to the shared buffer and parses.
        /// comListening stays true for the whole call, including a blocking Invoke, and the finally
        /// block clears it even when reading or parsing throws.
        /// </summary>
        public void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // 如果正在关闭，忽略操作，直接返回，尽快的完成串口监听线程的一次循环
            if (comclosing) return;
            try
            {
                // 告诉其他方法，我正在处理 
                comListening = true;

                //----------------------------------------
                //{{ 根据委托调用相应函数显示接收
                int n = serialPort1.BytesToRead;    //获取缓冲区字节数目
                // Each read takes only the bytes available now; a packet split across events is
                // joined in buffer.
                byte[] buf = new byte[n];           //声明接收缓冲区数组
                serialPort1.Read(buf, 0, n);        //读取缓冲区的数据
                StringBuilder builder = new StringBuilder();    //本线程自己的,不与发送显示共用
                // The hex echo shows each byte as two uppercase digits and a space, so 10 and 255
                // appear as "0A FF ".
                if (cb_receive_dis.Checked)
                    {
                            foreach (byte b in buf)
                            {
                                builder.Append(b.ToString("X2") + " ");

                            }
                        // 解析完数据进行显示
                        this.Invoke((MethodInvoker)(() =>
                        {
                            tb_receive.AppendText(builder.ToString());
                        }));
                    }

                // Appends to the same buffer the UDP and TCP receive threads feed, then parses
                // everything pending.
                buffer.AddRange(buf);
                Pro_rx_data();
            }
            finally
            {
                comListening = false;
            }
        }
        #endregion

        /// <summary>
        /// UDP接收线程
        /// </summary>
        private void UDP_Mul_RecvThread()
        {
            // Receives multicast datagrams on udpcRecv until an exception ends the loop. This
            // includes the exception raised when the socket is closed or the thread is aborted.
            // Each datagram goes into buffer whole.
            IPEndPoint sender = null;
            while (true)
            {
                try
                {
                    byte[] recv = udpcRecv.Receive(ref sender);
                    if (recv.Length > 0)
                    {
                        buffer.AddRange(recv);
                        Pro_rx_data();
                    }
                }
                catch (Exception) { break; }
            }
        }

        /// <summary>
        /// Bound to the telemetry port and joined to the multicast group in bt_serial_Click; closed
        /// on disconnect or form closing.
        /// </summary>
        UdpClient udpcRecv;
        /// <summary>
        /// 连接按钮按下
        /// </summary>
        private void bt_serial_Click(object sender, EventArgs e)
        {
            // Connects or disconnects depending on serial_state. When unconnected, the selected
            // tab of tc_control chooses the link: 0 serial, 1 UDP multicast, any other tab TCP.
            switch (serial_state)
            {
                case Control_Method.Unconnected:
                    if (tc_control.SelectedIndex == 1)
                    {
                        try
                        {
                            //--------------------------------------------------------------接收udp
                            udpcRecv = new UdpClient(Int32.Parse(tb_udp_mul_tel_port.Text));
                            udpcRecv.EnableBroadcast = false;
                            // Receives on the telemetry port from the group address in
                            // tb_udp_mul_ip. Commands go out from udpcSend to the same group on
                            // the control port, as send_disp shows.
                            udpcRecv.JoinMulticastGroup(IPAddress.Parse(tb_udp_mul_ip.Text));   //组播广播地址
                            IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(cb_local_ip.SelectedItem.ToString()), Int32.Parse(tb_udp_mul_con_port.Text));
                            // udpcSend is not bound, so the system picks its source port at the
                            // first send.
                            udpcSend = new UdpClient();
                            // The receive thread is a foreground thread. It ends only through an
                            // exception from Abort or from a closed socket.
                            thr_udp_recv = new Thread(new ThreadStart(UDP_Mul_RecvThread));    //创建新线程
                            thr_udp_recv.Start();       //启动线程
                            serial_state = Control_Method.UDP_Mul;//连接成功
                            timer1.Enabled = true;
                            bt_serial.Text = "Disconnect";
                        }
                        catch (Exception re) //如果操作时出现错误，提示连接失败
                        {
                            // Any parse or socket error lands here. The receive socket is closed
                            // and the state stays Unconnected.
                            if (udpcRecv != null) udpcRecv.Close();
                            MessageBox.Show("connet error " + re.Message);
                        }
                    }
                    else if(tc_control.SelectedIndex==0)
                    {
                        // Baud rate and port come from the combo text. If opening fails, a message
                        // is shown and control falls through to the IsOpen test, leaving the state
                        // Unconnected.
                        if (!serialPort1.IsOpen)     //打开串口
                        {
                            //设置串口的波特率
                            serialPort1.BaudRate = Convert.ToInt32(cb_bps.Text);
                            //设置串口号   
                            serialPort1.PortName = cb_com.Text;
                            //打开串口，当开启串口失败时执行
                            try
                            {
                                serialPort1.Open();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Please check serial connection!");
                            }
                        }
                        if (serialPort1.IsOpen)
                        {
                            serial_state = Control_Method.Serial;//连接成功
                            timer1.Enabled = true;
                            bt_serial.Text = "Disconnect";
                        }
                    }
                    else
                    {
                        try
                        {
                            // Port 2000 is fixed, matching the read-only labels on the TCP tab.
                            // The constructor connects synchronously; on failure the error is
                            // shown and the break leaves the switch.
                            hi_tcpClient = new TcpClient(tb_hi_ip.Text, 2000);
                        }
                        catch (Exception re) //如果操作时出现错误，提示连接失败
                        {
                            MessageBox.Show("connet error " + re.Message);
                            break;
                        }
                        //创建新线程
                        thr_hi_tcp_recv = new Thread(new ThreadStart(Hi_TCP_RecvThread));
                        //启动线程
                        thr_hi_tcp_recv.Start();
                        // The receive thread starts before this check. serial_state becomes tcp_hi
                        // only when the client reports Connected.
                        if (hi_tcpClient.Connected)
                        {
                            serial_state = Control_Method.tcp_hi;//连接成功
                            bt_serial.Text = "Disconnect";
                        }
                    }
                    break;
                case Control_Method.Serial:
                    // Disconnecting serial also stops timer1, which halts joystick polling and the
                    // keep-alive until the next connect.
                    pTimer.Enabled = false;
                    timer1.Enabled = false;
                    serial_state = Control_Method.Unconnected;
                    // Same closing handshake as pod_FormClosing: new DataReceived calls return at
                    // once, and the DoEvents loop lets a running one finish.
                    comclosing = true;
                    while (comListening) Application.DoEvents();
                    serialPort1.Close();
                    comclosing = false;
                    if (!serialPort1.IsOpen) bt_serial.Text = "Connect";
                    break;
                case Control_Method.UDP_Mul:
                    {
                        pTimer.Enabled = false;
                        timer1.Enabled = false;
                        serial_state = Control_Method.Unconnected;
                        // Abort and closing udpcRecv end UDP_Mul_RecvThread.
                        thr_udp_recv.Abort();
                        udpcRecv.Close();
                        udpcSend.Close();
                        bt_serial.Text = "Connect";
                    }
                    break;
                case Control_Method.tcp_hi:
                    {
                        pTimer.Enabled = false;
                        serial_state = Control_Method.Unconnected;
                        try
                        {
                            // Closing the client makes the blocked Read in Hi_TCP_RecvThread
                            // throw, which ends that thread. If Close itself throws, the break
                            // skips the text reset.
                            hi_tcpClient.Close();
                        }
                        catch (Exception) { break; }
                        bt_serial.Text = "Connect";
                    }
                    break;
            }
        }
        /// ------------------------------------------------------------- 
        /// <summary> 
        /// TCP接收线程 
        /// </summary> 
        private void Hi_TCP_RecvThread()
        {
            //定义一个流对象
            NetworkStream stream = hi_tcpClient.GetStream();

            hi_tcp_rx_class.head_buf[0] = 0xBB;
             hi_tcp_rx_class.head_buf[1] = 0x6d;

            // Reads up to 100 bytes at a time from the gimbal connection and feeds them to the
            // shared buffer and parser. Any exception, such as the one after hi_tcpClient is
            // closed, ends the thread.
            while (true)
            {
                //接收TCP服务端发来的消息
                try
                {
                    var bytes = new byte[100];
                    int recv = stream.Read(bytes, 0, 100);
                    if (recv > 0)
                    {
                        // Take(recv) copies only the bytes actually read.
                        buffer.AddRange(bytes.Take(recv));
                        Pro_rx_data();
                    }
                }
                catch (Exception)//异常后自动退出线程
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Refreshes the port list each time it opens, sorted by name, and reselects the first
        /// entry, so any previous choice is replaced.
        /// </summary>
        private void cb_com_DropDown(object sender, EventArgs e)
        {
            cb_com.Items.Clear();
            //获取所有串口
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(ports);
            cb_com.Items.AddRange(ports);
            cb_com.SelectedIndex = cb_com.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Rebuilds the IPv4 list without selecting an entry. If the user closes it without
        /// choosing, SelectedItem is null and the UDP connect attempt fails into its catch block.
        /// </summary>
        private void cb_local_ip_DropDown(object sender, EventArgs e)
        {
            cb_local_ip.Items.Clear();
            IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());               //查询可用网络适配器
            foreach (IPAddress ip in ipHost.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)                 //排除IPV6地址
                    cb_local_ip.Items.Add(ip.ToString());
            }
        }

        /// <summary>
        /// Manual send: every pair of hex digits in tb_send becomes one byte, and everything else
        /// is skipped. For example, "0a 1B,ff7" gives 0x0A, 0x1B and 0xFF. It writes to the serial
        /// port only, whatever serial_state says.
        /// </summary>
        private void bt_send_Click(object sender, EventArgs e)
        {
            MatchCollection matches = Regex.Matches(tb_send.Text, @"(?i)[\da-f]{2}");
            List<byte> buf = new List<byte>();//填充到这个临时列表中
            //依次添加到列表中
            foreach (Match match in matches)
            {
                buf.Add(Convert.ToByte(match.Value, 16));
            }
            if (serialPort1.IsOpen) serialPort1.Write(buf.ToArray(), 0, buf.Count);
        }

        /// <summary>
        /// Sends len bytes of dat over the link in serial_state and mirrors them as hex in tb_send.
        /// When unconnected nothing is sent, but the echo still runs. It is called from both the UI
        /// thread and the upgrade thread, hence the Invoke at the end.
        /// </summary>
        private void send_disp(byte[] dat, int len)
        {
            switch(serial_state)
            {
                case Control_Method.Serial:
                    // 串口发送数据
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Write(dat, 0, len);
                    }
                    break;
                case Control_Method.UDP_Mul:
                    //--------------------------------------------组播数据发送
                    IPEndPoint remotePoint = new IPEndPoint(IPAddress.Parse(tb_udp_mul_ip.Text), Int32.Parse(tb_udp_mul_con_port.Text));
                    // The destination is parsed from the text boxes on every send, so edits take
                    // effect on the next packet.
                    udpcSend.Send(dat, len, remotePoint);       //发送指定konzhi数据
                    break;
                case Control_Method.tcp_hi:
                    NetworkStream stream = hi_tcpClient.GetStream();
                    // TCP wraps the payload in a frame: two lead bytes, a length byte, the payload
                    // and a one-byte sum of the payload. Payload 0x10, 0x20, 0xF0 sums to 0x120,
                    // so the checksum byte is 0x20 and 7 bytes are written.
                    byte[] buf = new byte[len + 4];
                    int cs = 0;
                    buf[0] = 0xeb;
                    buf[1] = 0x90;
                    buf[2] = (byte)len;
                    Array.Copy(dat, 0, buf, 3, len);
                    for (int i = 0; i < len; i++)
                    {
                        cs += dat[i];
                    }
                    buf[3 + len] = (byte)cs;
                    stream.Write(buf, 0, buf.Length);
                    break;
            }
            // 同步ui
            builder.Clear();
            for (int i = 0; i < len; i++)
            {
                builder.Append(dat[i].ToString("X2") + " ");
            }
            // Invoke runs inline on the UI thread and marshals the call from the upgrade thread.
            // builder is a shared field that is cleared at each call.
            this.Invoke((MethodInvoker)(() =>
            {
                tb_send.Text = builder.ToString();
            }));
        }
      
         /// <summary>
         /// Pitch speed comes from num_speed (0 to 30, two decimals) in hundredths, so 10.00
         /// becomes 1000. Only pitch is set; speed_yaw keeps its last value, so after Right then Up
         /// both axes move until Stop.
         /// </summary>
         private void bt_pod_up_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 1;
            protocol.a1.speed_pitch = (short)(num_speed.Value * 100);
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Same as Up with the speed negated.
        /// </summary>
        private void bt_pod_down_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 1;
            protocol.a1.speed_pitch = (short)(-num_speed.Value * 100);
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Yaw speed negated; speed_pitch keeps its previous value.
        /// </summary>
        private void bt_pod_left_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 1;
            protocol.a1.speed_yaw = (short)(-num_speed.Value * 100);
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        private void bt_pod_right_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 1;
            protocol.a1.speed_yaw = (short)(num_speed.Value * 100);
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Zeros both axes with state 1; W, A, S and D call this on key release.
        /// </summary>
        private void bt_pod_stop_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 1;
            protocol.a1.speed_pitch = 0;
            protocol.a1.speed_yaw = 0;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// State 0 carries the motor flag; send_check sends it once and then turns the state into
        /// 15. motor_power is the toggle memory, and the button shows the state just requested.
        /// </summary>
        private void bt_pod_motor_power_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 0;
            if (protocol.a1.motor_power == 0)
            {
                protocol.a1.motor_power = 1;
                bt_pod_motor_power.Text = "Motor ON";
            }
            else
            {
                protocol.a1.motor_power = 0;
                bt_pod_motor_power.Text = "Motor OFF";
            }
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }
        /// <summary>
        /// State 3 with follow set; send_check sends it once and then stores 15.
        /// </summary>
        private void bt_pod_yaw_follow_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 3;
            protocol.a1.follow = 1;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }
        /// <summary>
        /// State 10 clears follow; it is likewise sent once.
        /// </summary>
        private void bt_pod_yaw_follow_dis_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 10;
            protocol.a1.follow = 0;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }
        /// <summary>
        /// Angles are sent as fractions of a full turn in 16 bits. Yaw 90 becomes 90 / 360 * 65536
        /// = 16384, and pitch -25 becomes -4551 after truncation. State 11 is sent once.
        /// </summary>
        private void bt_pod_set_angle_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 11;
            protocol.a1.angle_yaw = (short)(((double)num_pod_yaw_angle.Value / 360.0f)*65536);
            protocol.a1.angle_pitch = (short)(((double)num_pod_pitch_angle.Value / 360.0)*65536);
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// State 4 is sent once, and the stored state becomes 15.
        /// </summary>
        private void bt_pod_goto_zero_Click(object sender, EventArgs e)
        {
            protocol.a1.state = 4;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Gyro calibration uses the 16-byte secondary packet; send_check clears a2.cmd after
        /// sending.
        /// </summary>
        private void bt_pod_calib_gyro_Click(object sender, EventArgs e)
        {
            protocol.a2.cmd = 9;
            protocol.pack_id = 1;
            protocol.pack_len = 16;
            send_check();
        }

        /// <summary>
        /// Setting the home offset is a2.cmd 5 in the secondary packet.
        /// </summary>
        private void bt_pod_offset_Click(object sender, EventArgs e)
        {
            protocol.a2.cmd = 5;
            protocol.pack_id = 1;
            protocol.pack_len = 16;
            send_check();
        }

        /// <summary>
        /// Sends a template-size change. e1.video follows the image source: indices 0 and 2 give 1,
        /// and index 1 gives 2. e1.cmd encodes Auto, 32, 64 and 128 as 0x28, 0x21, 0x22 and 0x23,
        /// and is sent once.
        /// </summary>
        private void cb_track_size_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cb_imag_sw.SelectedIndex)
            {
                case 0:
                    protocol.e1.video = 1;
                    break;
                case 1:
                    protocol.e1.video = 2;
                    break;
                case 2:
                    protocol.e1.video = 1;
                    break;
                case 3:
                    protocol.e1.video = 2;
                    break;
            }
            switch (cb_track_size.SelectedIndex)
            {
                case 0:
                    protocol.e1.cmd = 0x28;
                    break;
                case 1:
                    protocol.e1.cmd = 0x21;
                    break;
                case 2:
                    protocol.e1.cmd = 0x22;
                    break;
                case 3:
                    protocol.e1.cmd = 0x23;
                    break;
            }
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Moves the tracking cursor with cmd 0x30. A speed of 1 to 7 goes in the low nibble of
        /// parameter2 for vertical moves and parameter1 for horizontal ones. Down and left also set
        /// bit 0x10, so speed 3 down gives parameter2 0x13; up and right leave that bit clear.
        /// </summary>
        private void bt_track_up_Click(object sender, EventArgs e)
        {
            protocol.e1.cmd = 0x30;
            protocol.e1.parameter2 = (byte)((short)num_track_sec_speed.Value & 0x0f);
            protocol.e1.parameter1 = 0;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        private void bt_track_down_Click(object sender, EventArgs e)
        {
            protocol.e1.cmd = 0x30;
            protocol.e1.parameter2 = (byte)(((short)num_track_sec_speed.Value & 0x0f)|0x10);
            protocol.e1.parameter1 = 0;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        private void bt_track_left_Click(object sender, EventArgs e)
        {
            protocol.e1.cmd = 0x30;
            protocol.e1.parameter1 = (byte)(((short)num_track_sec_speed.Value & 0x0f)|0x10);
            protocol.e1.parameter2 = 0;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        private void bt_track_right_Click(object sender, EventArgs e)
        {
            protocol.e1.cmd = 0x30;
            protocol.e1.parameter1 = (byte)((short)num_track_sec_speed.Value & 0x0f);
            protocol.e1.parameter2 = 0;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Start tracking: e1.cmd 3 is sent once. a1.state 6 persists, which blocks joystick speed
        /// packets until a stop sets state 1.
        /// </summary>
        private void bt_track_start_Click(object sender, EventArgs e)
        {
            protocol.e1.cmd = 3;//开始跟踪
            protocol.a1.state = 6;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Same start path with e1.cmd 2, and e1.video set from the image source.
        /// </summary>
        private void bt_track_second_Click(object sender, EventArgs e)
        {
            switch (cb_imag_sw.SelectedIndex)
            {
                case 0:
                    protocol.e1.video = 1;
                    break;
                case 1:
                    protocol.e1.video = 2;
                    break;
                case 2:
                    protocol.e1.video = 1;
                    break;
                case 3:
                    protocol.e1.video = 2;
                    break;
            }
            protocol.a1.state = 6;
            protocol.e1.cmd = 2;//开始跟踪
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Stop tracking: state 1 re-enables joystick speeds, and e1.cmd 1 is sent once.
        /// </summary>
        private void bt_track_stop_Click(object sender, EventArgs e)
        {
            switch (cb_imag_sw.SelectedIndex)
            {
                case 0:
                    protocol.e1.video = 1;
                    break;
                case 1:
                    protocol.e1.video = 2;
                    break;
                case 2:
                    protocol.e1.video = 1;
                    break;
                case 3:
                    protocol.e1.video = 2;
                    break;
            }
            protocol.a1.state = 1;
            protocol.e1.cmd = 1;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Click fires on button release, after MouseDown started the zoom. Came_Stop sends the
        /// stop 200 ms later.
        /// </summary>
        private void bt_kj_zoom_far_Click(object sender, EventArgs e)
        {
            Thread a = new Thread(new ThreadStart(Came_Stop));
            a.Start();
        }
        /// <summary>
        /// Starts zoom far at num_zoom_speed (1 to 7). cmd1 9 persists in later packets until the
        /// stop.
        /// </summary>
        private void bt_kj_zoom_far_MouseDown(object sender, MouseEventArgs e)
        {
            protocol.c1.speed = (byte)num_zoom_speed.Value;
            protocol.c1.cmd1 = 9;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }
        private void bt_kj_zoom_near_Click(object sender, EventArgs e)
        {
            Thread a = new Thread(new ThreadStart(Came_Stop));
            a.Start();
        }
        /// <summary>
        /// Same as zoom far, with cmd1 8.
        /// </summary>
        private void bt_kj_zoom_near_MouseDown(object sender, MouseEventArgs e)
        {
            protocol.c1.speed = (byte)num_zoom_speed.Value;
            protocol.c1.cmd1 = 8;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Focus far is cmd1 10 at speed 2, sent once.
        /// </summary>
        private void bt_kj_focus_far_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 10;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Focus near is cmd1 11 at speed 2, sent once.
        /// </summary>
        private void bt_kj_focus_near_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 11;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Brightness up is cmd1 2 at speed 2, sent once.
        /// </summary>
        private void bt_kj_bright_light_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 2;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Brightness down is cmd1 3 at speed 2, sent once.
        /// </summary>
        private void bt_kj_bright_dark_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 3;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// cmd1 0x13 at speed 2, sent once; the joystick photo button sends the same code.
        /// </summary>
        private void bt_kj_photo_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 0x13;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// c1.recoder remembers whether recording was started, here or by the joystick buttons.
        /// 0x14 starts and 0x15 stops, each sent once.
        /// </summary>
        private void bt_kj_recoder_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            if (protocol.c1.recoder == 0)
            {
                protocol.c1.recoder = 1;
                protocol.c1.cmd1 = 0x14;
                bt_kj_recoder.Text = "Stop Recoder";
            }
            else
            {
                protocol.c1.recoder = 0;
                protocol.c1.cmd1 = 0x15;
                bt_kj_recoder.Text = "Start Recoder";
            }
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// c2.defog is the toggle memory. cmd 22 turns defog on and 23 turns it off through the
        /// secondary packet, where send_check clears c2.cmd after sending.
        /// </summary>
        private void bt_kj_defog_Click(object sender, EventArgs e)
        {
            if (protocol.c2.defog == 0)
            {
                protocol.c2.defog = 1;
                protocol.c2.cmd = 22;
                bt_kj_defog.Text = "Defog OFF";
            }
            else
            {
                protocol.c2.defog = 0;
                protocol.c2.cmd = 23;
                bt_kj_defog.Text = "Defog ON";
            }
            protocol.pack_id = 1;
            protocol.pack_len = 16;
            send_check();
        }

        /// <summary>
        /// IR zoom far sends cmd1 9 with speed 0; cmd1 9 persists until a later packet sets 0.
        /// </summary>
        private void bt_ir_zoom_far_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 0;
            protocol.c1.cmd1 = 9;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        private void bt_ir_zoom_near_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 0;
            protocol.c1.cmd1 = 8;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// IR brightness uses the same codes as the visible-camera brightness handlers.
        /// </summary>
        private void bt_ir_bright_l_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 2;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        private void bt_ir_bright_r_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 3;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// IR palette: Black white sends cmd1 0x0E and Pseudo color sends 0x12, each once.
        /// </summary>
        private void cb_ir_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cb_ir_color.SelectedIndex)
            {
                case 0:
                    protocol.c1.cmd1 = 0x0E;
                    break;
                case 1:
                    protocol.c1.cmd1 = 0x12;
                    break;
            }
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Same photo code as bt_kj_photo.
        /// </summary>
        private void bt_ir_photo_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            protocol.c1.cmd1 = 0x13;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Shares c1.recoder and the bt_kj_recoder text with the visible-camera record button.
        /// </summary>
        private void bt_ir_recoder_Click(object sender, EventArgs e)
        {
            protocol.c1.speed = 2;
            if (protocol.c1.recoder == 0)
            {
                protocol.c1.recoder = 1;
                protocol.c1.cmd1 = 0x14;
                bt_kj_recoder.Text = "Stop Recoder";
            }
            else
            {
                protocol.c1.recoder = 0;
                protocol.c1.cmd1 = 0x15;
                bt_kj_recoder.Text = "Start Recoder";
            }
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// The video code is the list index plus 1, plus another 2 with PIP on: Visible 1, IR 2, 2K
        /// 3. IR with PIP gives 4. cb_pip_CheckedChanged computes it the same way.
        /// </summary>
        private void cb_imag_sw_SelectedIndexChanged(object sender, EventArgs e)
        {
            protocol.c1.video = (byte)(cb_imag_sw.SelectedIndex+1);
            if (cb_pip.Checked)
            {
                protocol.c1.video += 2;
            }
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// IR calibration is cmd1 13, sent once.
        /// </summary>
        private void bt_ir_correct_Click(object sender, EventArgs e)
        {
            protocol.c1.cmd1 = 13;
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }

        /// <summary>
        /// Serial passthrough: an 8-byte packet from Pack_uv sent straight through send_disp. This
        /// bypasses send_check, so time_cnt is not reset. protocol_type 10 selects this variant and
        /// 11 the IR one below.
        /// </summary>
        private void bt_uart_pass_Click(object sender, EventArgs e)
        {
            protocol.uv.save = 0;
            protocol.uv.protocol_type = 10;
            protocol.Pack_uv();
            send_disp(protocol.pack_buf[3], 8);
        }

        private void bt_uart_pass_IR_Click(object sender, EventArgs e)
        {
            protocol.uv.save = 0;
            protocol.uv.protocol_type = 11;
            protocol.Pack_uv();
            send_disp(protocol.pack_buf[3], 8);
        }

        /// <summary>
        /// Bound to a double-click on the DATA label. ID and DATA are parsed as hex bytes, so "1F"
        /// gives 31. Values above FF or non-hex text make Convert.ToByte throw.
        /// </summary>
        private void Set_Flash_Param(object sender, EventArgs e)
        {
            protocol.flash.id = Convert.ToByte(tb_flash_id.Text, 16);
            protocol.flash.data = Convert.ToByte(tb_flash_data.Text, 16);
            protocol.Pack_Flash();
            send_disp(protocol.pack_buf[3], 8);
        }

        private void Came_Stop()
        {
            // The 200 ms delay runs on its own thread so that the UI does not block. The stop is
            // then sent on the UI thread, after any zoom command already queued.
            System.Threading.Thread.Sleep(200);
            this.Invoke((MethodInvoker)(() =>
            {
                protocol.c1.cmd1 = 0;
                protocol.pack_id = 0;
                protocol.pack_len = 20;
                send_check();
            }));
        }

        private void bt_pid_set_Click(object sender, EventArgs e)
        {
            protocol.pid.save = 0;
            protocol.pid.id = (byte)cb_pid_id.SelectedIndex;
            protocol.pid.pid[0] = Convert.ToSingle(tb_pid_p.Text);
            protocol.pid.pid[1] = Convert.ToSingle(tb_pid_i.Text);
            protocol.pid.pid[2] = Convert.ToSingle(tb_pid_d.Text);
            protocol.Pack_pid();
            send_disp(protocol.pack_buf[3], 19);
        }

        private void bt_save_pid_Click(object sender, EventArgs e)
        {
            protocol.pid.save = 1;
            protocol.pid.id = (byte)cb_pid_id.SelectedIndex;
            protocol.pid.pid[0] = Convert.ToSingle(tb_pid_p.Text);
            protocol.pid.pid[1] = Convert.ToSingle(tb_pid_i.Text);
            protocol.pid.pid[2] = Convert.ToSingle(tb_pid_d.Text);
            protocol.Pack_pid();
            send_disp(protocol.pack_buf[3], 19);
        }

        /// <summary>
        /// Sends a track point from the x and y boxes in the secondary packet (e2.cmd 0xa), as the
        /// double-click handler does.
        /// </summary>
        private void bt_track_point_Click(object sender, EventArgs e)
        {
            protocol.e2.cmd = 0xa;
            protocol.e2.para1 = Convert.ToInt16(tb_track_point_x.Text);
            protocol.e2.para2 = Convert.ToInt16(tb_track_point_y.Text);
            protocol.pack_id = 1;
            protocol.pack_len = 16;
            send_check();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whichever control has focus. iskeydown
        /// latches the first press so key auto-repeat does not resend, and any KeyUp clears it. N
        /// and M do not set the latch, so holding them steps num_speed by 1 on every repeat.
        /// </summary>
        private void pod_KeyDown(object sender, KeyEventArgs e)//通过键盘控制摄像头
        {
            if (iskeydown == 0)
            {
                switch (e.KeyCode)
                {
                    case Keys.W:
                        iskeydown = 1;
                        bt_pod_up_Click(sender, e);
                        break;
                    case Keys.A:
                        iskeydown = 1;
                        bt_pod_left_Click(sender, e);
                        break;
                    case Keys.D:
                        iskeydown = 1;
                        bt_pod_right_Click(sender, e);
                        break;
                    case Keys.S:
                        iskeydown = 1;
                        bt_pod_down_Click(sender, e);
                        break;
                    // T toggles a local flag, not the telemetry track state, to choose between
                    // start and stop.
                    case Keys.T:
                        iskeydown = 1;
                        if (track_state == 0)
                        {
                            track_state = 1;
                            bt_track_start_Click(sender, e);
                        }
                        else
                        {
                            track_state = 0;
                            bt_track_stop_Click(sender, e);
                        }
                        break;
                    // L and K start zooming far and near at num_zoom_speed, which lasts until
                    // their KeyUp.
                    case Keys.L:
                        iskeydown = 1;
                        protocol.c1.speed = (byte)num_zoom_speed.Value;
                        protocol.c1.cmd1 = 9;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                        send_check();
                        break;
                    case Keys.K:
                        iskeydown = 1;
                        protocol.c1.speed = (byte)num_zoom_speed.Value;
                        protocol.c1.cmd1 = 8;
                        protocol.pack_id = 0;
                        protocol.pack_len = 20;
                        send_check();
                        break;
                    case Keys.V:
                        iskeydown = 1;
                        if (cb_imag_sw.SelectedIndex == (cb_imag_sw.Items.Count - 1)) cb_imag_sw.SelectedIndex = 0;
                        else cb_imag_sw.SelectedIndex += 1;
                        break;
                   case Keys.N:
                        if (num_speed.Value > num_speed.Minimum) num_speed.Value--;
                        break;
                    case Keys.M:
                        if (num_speed.Value < num_speed.Maximum) num_speed.Value++;
                        break;
                    // Ctrl starts mouse steering in timer1_Tick. The latch is not set, so repeats
                    // just write 1 again.
                    case Keys.ControlKey:
                        mouse_ctrl_move = 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Releasing any key clears the latch. Direction keys send a full stop. L and K clear cmd1
        /// and send the zoom stop 200 ms later through Came_Stop. Ctrl makes the timer send one
        /// zero-speed packet.
        /// </summary>
        private void pod_KeyUp(object sender, KeyEventArgs e)//通过键盘控制摄像头
        {
            iskeydown = 0;
            switch (e.KeyCode)
            {
                case Keys.W:
                    bt_pod_stop_Click(sender, e);
                    break;
                case Keys.A:
                    bt_pod_stop_Click(sender, e);
                    break;
                case Keys.D:
                    bt_pod_stop_Click(sender, e);
                    break;
                case Keys.S:
                    bt_pod_stop_Click(sender, e);
                    break;
               case Keys.L:
                    protocol.c1.cmd1 = 0;
                    Thread a = new Thread(new ThreadStart(Came_Stop));
                    a.Start();
                    break;
                case Keys.K:
                    protocol.c1.cmd1 = 0;
                    Thread b = new Thread(new ThreadStart(Came_Stop));
                    b.Start();
                    break;
                case Keys.ControlKey:
                    mouse_ctrl_move = 2;
                    break;
            }
        }

        /// <summary>
        /// Re-enumerates capture devices each time the list opens, in the same reversed order as
        /// pod_Load.
        /// </summary>
        private void cb_video_device_DropDown(object sender, EventArgs e)
        {
            cb_video_device.Items.Clear();
            // 枚举视频输入设备
            devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            if (devices.Length != 0)
            {
                for (int i = devices.Length; i != 0; i--)
                {
                    cb_video_device.Items.Add(devices[i - 1].Name);
                }
                cb_video_device.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// One button toggles video. It stops whichever source is running. Otherwise it starts the
        /// USB capture named in cb_video_device (tab 0) or the network stream at tb_ip_video (other
        /// tab); both render through sdlVideo.
        /// </summary>
        private void bt_open_video_Click(object sender, EventArgs e)
        {
            if(usbcam1.IsRun)
            {
                usbcam1.Stop();
                bt_open_video.Text = "open video";
            }
            else if (codec1.IsRun)
            {
                codec1.Stop();
                bt_open_video.Text = "open video";
            }
            else if (tc_video.SelectedIndex == 0)
            {
                if (cb_video_device.SelectedItem == null)
                {
                    MessageBox.Show("Please check usb capture connect!");
                }
                else
                {
                    usbcam1.device = cb_video_device.SelectedItem.ToString();
                    usbcam1.Start(sdlVideo);
                    bt_open_video.Text = "close video";
                }
            }
            else
            {
                codec1.Start(tb_ip_video.Text, sdlVideo);
                bt_open_video.Text = "close video";
            }
        }

        private void CloseCurrentVideoSource()
        {
        }

        private void videoSourcePlayer_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Maps the click to a 1920 by 1080 frame with its origin at the centre. The middle of the
        /// 1504 by 846 box, (752, 423), gives (0, 0), and its top-left corner gives (-960, -540).
        /// It then sends the main packet with state 6 directly from pack_buf[0]. After that,
        /// send_check with pack_id 1 sends the secondary point packet and clears e2.cmd.
        /// </summary>
        private void videoSourcePlayer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Size maxSize = videoSourcePlayer.Size;
            float a = e.X * 1920f /maxSize.Width;
            float b = e.Y * 1080f /maxSize.Height;
            short x = (short)(a - 960);
            short y = (short)(b - 540);
            tb_track_point_x.Text = Convert.ToString(x);
            tb_track_point_y.Text = Convert.ToString(y);
            protocol.e2.cmd = 0xa;
            protocol.e2.para1 = x;
            protocol.e2.para2 = y;
            protocol.pack_id = 1;
            protocol.pack_len = 16;
            protocol.a1.state = 6;
            protocol.Pack();
            send_disp(protocol.pack_buf[0], 20);
            send_check();
        }

        /// <summary>
        /// The right button stops tracking and the middle button cycles the image source. Left
        /// clicks are handled by the double-click handler.
        /// </summary>
        private void videoSourcePlayer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bt_track_stop_Click(sender, e);
            }
            else if (e.Button == MouseButtons.Middle)
            {
                if (cb_imag_sw.SelectedIndex == (cb_imag_sw.Items.Count - 1)) cb_imag_sw.SelectedIndex = 0;
                else cb_imag_sw.SelectedIndex += 1;
            }
        }

        /// <summary>
        /// PID auto-tuning is a2.cmd 1 in the secondary packet.
        /// </summary>
        private void bt_auto_pid_Click(object sender, EventArgs e)
        {
            protocol.a2.cmd = 1;
            protocol.pack_id = 1;
            protocol.pack_len = 16;
            send_check();
        }
        #region ffmpeg解码视频解码
        /// <summary>
        /// Turns an FFmpeg error code into text. av_strerror writes a NUL-terminated message into a
        /// 1024-byte stack buffer, which is then read back as an ANSI string.
        /// </summary>
        internal static unsafe string GetErrorMessage(int error)  //ffmpeg的错误信息
        {
            var bufferSize = 1024;
            var buffer = stackalloc byte[bufferSize];
            ffmpeg.av_strerror(error, buffer, (ulong)bufferSize);
            return Marshal.PtrToStringAnsi((IntPtr)buffer);
        }
        #endregion

        Thread threadUpgrade;
        #region 固件更新
        /// <summary>
        /// Loads the chosen .bin file fully into upgrade_data before starting the upgrade thread,
        /// so the whole image is sent from memory.
        /// </summary>
        private void bt_upgrade_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "bin文件|*.bin";
            ofd.ValidateNames = true; //要求用户输入的文件名有效
            ofd.CheckPathExists = true; //要求文件路径所示的目录必须存在
            ofd.CheckFileExists = true; //文件必须存在,确保用户输入的文件名存在，若不存在则给出警告

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string strPath = ofd.FileName;
                FileStream filereader1 = new FileStream(strPath, FileMode.Open);
                BinaryReader r1 = new BinaryReader(filereader1);
                upgrade_data = new byte[filereader1.Length];
                r1.Read(upgrade_data, 0, (int)filereader1.Length);
                r1.Close();
                filereader1.Close();
                upgrade();
            }
        }

        /// <summary>
        /// Runs the upgrade handshake on a background thread; this local hides the threadUpgrade
        /// field. It sends the start command, then polls restate every millisecond. On 4 it begins
        /// at chunk 0; on 0 it advances one chunk; on 1 it resends the same chunk; on 2 or 3 it
        /// ends the loop. More than 10 timer ticks (about 550 ms) without a reply also resends.
        /// restate is reset to 10 after each pass, so each reply is acted on once.
        /// </summary>
        private void upgrade()
        {
            Thread threadUpgrade = new Thread(() =>
            {
                try
                {
                    // The start command goes through send_disp on the current link, but
                    // pack_upgrade writes chunks to serialPort1 directly. If the port is closed,
                    // the write throws and the catch below reports the failure.
                    protocol.x.cmd = 0x03;
                    protocol.Pack_X();
                    send_disp(protocol.pack_buf[3], 32);
                    while (true)
                    {
                        if (restate == 3 || restate == 2)
                        {
                            restate = 10;
                            upgrade_start = false;
                            break;
                        }
                        else if (restate == 4)
                        {
                            uppack_cnt = 0;
                            upgrade_start = true;
                            pack_upgrade();
                            upgrade_timer = 0;
                        }
                        else if (restate == 0)
                        {
                            uppack_cnt++;
                            pack_upgrade();
                            upgrade_timer = 0;
                        }
                        else if (restate == 1)
                        {
                            pack_upgrade();
                            upgrade_timer = 0;
                        }
                        if (upgrade_timer > 10)
                        {
                            pack_upgrade();
                            upgrade_timer = 0;
                        }
                        restate = 10;
                        Thread.Sleep(1);
                    }
                }
                catch (Exception re)
                {
                    MessageBox.Show("upgrade failed " + re.Message);
                }
            });
            // Background, so the thread does not keep the process alive after the form closes.
            threadUpgrade.IsBackground = true;
            threadUpgrade.Start();
        }

        /// <summary>
        /// Builds and writes chunk number uppack_cnt. The frame holds the header bytes, a length
        /// byte (data length + 5), the type, the chunk index split across bytes 5 and 6, up to 50
        /// data bytes and an XOR checksum. A 120-byte file gives chunks of 50, 50 and 20; the last
        /// has byte 3 = 25, the 0x10 flag, and is 28 bytes long.
        /// </summary>
        private void pack_upgrade()//length为数据域的长度
        {
            int length;
            // The test is strictly greater than 50, so a remainder of exactly 50 is sent as the
            // last chunk; a 100-byte file needs two chunks.
            if ((upgrade_data.Length - uppack_cnt * 50) > 50)
            {
                upgrade_pack[6] = 0x00;
                length = 50;
            }
            else
            {
                length = (upgrade_data.Length - uppack_cnt * 50);
                upgrade_pack[6] = 0x10;//是最后一包
            }
            upgrade_pack[0] = 0x55;
            upgrade_pack[1] = 0xAA;
            upgrade_pack[2] = 0xDC;
            upgrade_pack[3] = (byte)(length + 5);
            upgrade_pack[4] = Protocol_Class.TYPE_UPGRADE;
            upgrade_pack[5] = (byte)(uppack_cnt & 0xff);
            // Bits 8 to 11 of the index go in byte 6's low nibble, beside the flag in the high
            // nibble. That leaves room for 4096 chunks (204,800 bytes) before the index reaches
            // the flag.
            upgrade_pack[6] |= (byte)(uppack_cnt >> 8);
            // Data starts at byte offset chunk × 50, so a resend of the same uppack_cnt repeats
            // exactly the same bytes.
            upgrade_index = uppack_cnt * 50;//发第几包从第几个字节开始 
            for (int i = 7; i < length + 7; i++)
            {
                upgrade_pack[i] = upgrade_data[upgrade_index++];
            }
            // XOR over bytes 3 to the end of the data, excluding the header. Seeding with 0
            // matters because the array is reused between chunks.
            upgrade_pack[length + 7] = 0x00;
            for (int i = 3; i < length + 7; i++)
            {
                upgrade_pack[length + 7] ^= upgrade_pack[i];

            }
            // Writes length + 8 bytes: 7 before the data and 1 checksum. The 60-byte buffer holds
            // the largest frame, 58 bytes.
            serialPort1.Write(upgrade_pack, 0, length + 8);
        }
        #endregion

        /// <summary>
        /// Whole firmware image read in bt_upgrade_Click; pack_upgrade slices it into chunks.
        /// </summary>
        private byte[] upgrade_data;
        private void pod_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Toggles joystick polling. Connect walks all DirectInput devices and acquires every
        /// gamepad or joystick. The loop does not stop at a match, so the last one found is the one
        /// timer1_Tick polls.
        /// </summary>
        private void bt_joy_connect_Click(object sender, EventArgs e)
        {
            if (isGetJoystick)
            {
                isGetJoystick = false;
                curJoystick.Unacquire();
                curJoystick.Dispose();
                bt_joy_connect.Text = "Connect";
            }
            else
            {
                DirectInput directInput = new DirectInput();
                // Find a Joystick Guid
                foreach (var deviceInstance in directInput.GetDevices())
                {
                    if ((deviceInstance.Type == DeviceType.Gamepad) || (deviceInstance.Type == DeviceType.Joystick))
                    {
                        curJoystick = new Joystick(directInput, deviceInstance.InstanceGuid);
                        curJoystick.Acquire();
                        isGetJoystick = true;
                        bt_joy_connect.Text = "Disconnect";
                        joystick_type = deviceInstance.Type;
                    }
                }
                if (isGetJoystick==false)
                {
                        MessageBox.Show("Please check joystick connection!");
                }
            }
          
        }

        private void cb_local_rec_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resends the image source with the PIP offset of 2, matching
        /// cb_imag_sw_SelectedIndexChanged.
        /// </summary>
        private void cb_pip_CheckedChanged(object sender, EventArgs e)
        {
            protocol.c1.video = (byte)(cb_imag_sw.SelectedIndex + 1);
            if (cb_pip.Checked)
            {
                protocol.c1.video += 2;
            }
            protocol.pack_id = 0;
            protocol.pack_len = 20;
            send_check();
        }


        /// <summary>
        /// Colour bar on is c2.cmd 18 and off is 19, both in the secondary packet.
        /// </summary>
        private void cb_colorbar_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_colorbar.Checked)
            {
                protocol.c2.cmd = 18;
            }
            else
            {
                protocol.c2.cmd = 19;
            }
            protocol.pack_id = 1;
            protocol.pack_len = 16;
            send_check();
        }

        /// <summary>
        /// Fuse uses cmd1 22, with speed 1 for on and 0 for off. 22 is not one of the kept codes,
        /// so send_check clears it after this packet.
        /// </summary>
        private void cb_fuse_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_fuse.Checked)
            {
                protocol.c1.speed = 1;
                protocol.c1.cmd1 = 22;
                protocol.pack_id = 0;
                protocol.pack_len = 20;
            }
            else
            {
                protocol.c1.speed = 0;
                protocol.c1.cmd1 = 22;
                protocol.pack_id = 0;
                protocol.pack_len = 20;
            }
            send_check();
        }

        /// <summary>
        /// Unlocks the Parameter tab when tb_password equals a fixed key string. tabPage2 is added
        /// again at the end of tabControl1 and this machine's CPU id is stored. pod_FormClosing
        /// saves the id, so pod_Load keeps the tab visible next time.
        /// </summary>
        private void bt_open_para_set_Click(object sender, EventArgs e)
        {
            string keystr = "PARAMETER_PASSWORD_PLACEHOLDER";
            if (tb_password.Text.CompareTo(keystr) == 0)
            {
                tabPage2.Parent = tabControl1;
                settings.cpuid = strCpuID;
            }
        }

    }
}
