namespace Gimbal_Control
{
    partial class Gimbal_Control
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gimbal_Control));
            this.bt_serial = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.bt_pod_yaw_follow_dis = new System.Windows.Forms.Button();
            this.bt_pod_goto_zero = new System.Windows.Forms.Button();
            this.num_pod_pitch_angle = new System.Windows.Forms.NumericUpDown();
            this.num_pod_yaw_angle = new System.Windows.Forms.NumericUpDown();
            this.bt_pod_set_angle = new System.Windows.Forms.Button();
            this.bt_pod_yaw_follow = new System.Windows.Forms.Button();
            this.bt_pod_motor_power = new System.Windows.Forms.Button();
            this.num_speed = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.bt_pod_stop = new System.Windows.Forms.Button();
            this.bt_pod_left = new System.Windows.Forms.Button();
            this.bt_pod_down = new System.Windows.Forms.Button();
            this.bt_pod_right = new System.Windows.Forms.Button();
            this.bt_pod_up = new System.Windows.Forms.Button();
            this.bt_pod_calib_gyro = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tb_track_point_y = new System.Windows.Forms.TextBox();
            this.tb_track_point_x = new System.Windows.Forms.TextBox();
            this.cb_track_size = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bt_track_stop = new System.Windows.Forms.Button();
            this.bt_track_start = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cb_colorbar = new System.Windows.Forms.CheckBox();
            this.cb_pip = new System.Windows.Forms.CheckBox();
            this.cb_ir_color = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.bt_kj_defog = new System.Windows.Forms.Button();
            this.bt_kj_recoder = new System.Windows.Forms.Button();
            this.cb_imag_sw = new System.Windows.Forms.ComboBox();
            this.bt_kj_photo = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.bt_kj_zoom_far = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.bt_kj_zoom_near = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.tc_video = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.cb_video_device = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tb_ip_video = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.bt_open_video = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tc_control = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.cb_bps = new System.Windows.Forms.ComboBox();
            this.cb_com = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label49 = new System.Windows.Forms.Label();
            this.cb_local_ip = new System.Windows.Forms.ComboBox();
            this.tb_udp_mul_con_port = new System.Windows.Forms.TextBox();
            this.tb_udp_mul_tel_port = new System.Windows.Forms.TextBox();
            this.tb_udp_mul_ip = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tb_hi_ip = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.bt_open_para_set = new System.Windows.Forms.Button();
            this.bt_joy_connect = new System.Windows.Forms.Button();
            this.tb_joy_speed_sen = new System.Windows.Forms.TrackBar();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.num_track_sec_speed = new System.Windows.Forms.NumericUpDown();
            this.cb_joy_pitch = new System.Windows.Forms.CheckBox();
            this.cb_joy_yaw = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cb_joy_colorbar_bt = new System.Windows.Forms.ComboBox();
            this.cb_joy_pip_bt = new System.Windows.Forms.ComboBox();
            this.cb_joy_stoprecord_bt = new System.Windows.Forms.ComboBox();
            this.cb_joy_startrecord_bt = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.cb_joy_pho_bt = new System.Windows.Forms.ComboBox();
            this.cb_zoom_far = new System.Windows.Forms.ComboBox();
            this.cb_zoom_near = new System.Windows.Forms.ComboBox();
            this.cb_joy_yawmode_bt = new System.Windows.Forms.ComboBox();
            this.cb_joy_gohome_bt = new System.Windows.Forms.ComboBox();
            this.cb_joy_video_bt = new System.Windows.Forms.ComboBox();
            this.cb_joy_track_bt = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bt_upgrade = new System.Windows.Forms.Button();
            this.cb_timer_cmd = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.num_plane_roll = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.num_plane_pitch = new System.Windows.Forms.NumericUpDown();
            this.num_plane_yaw = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.bt_launch_height = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.cb_ahrs_send = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dt_ahrs_time = new System.Windows.Forms.DateTimePicker();
            this.num_ahrs_height = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.num_ahrs_latitude = new System.Windows.Forms.NumericUpDown();
            this.num_ahrs_longitude = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.bt_uart_pass_IR = new System.Windows.Forms.Button();
            this.bt_auto_pid = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cb_pid_id = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.bt_save_pid = new System.Windows.Forms.Button();
            this.bt_pid_set = new System.Windows.Forms.Button();
            this.tb_pid_d = new System.Windows.Forms.TextBox();
            this.tb_pid_i = new System.Windows.Forms.TextBox();
            this.tb_pid_p = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_flash_data = new System.Windows.Forms.TextBox();
            this.tb_flash_id = new System.Windows.Forms.TextBox();
            this.bt_uart_pass = new System.Windows.Forms.Button();
            this.bt_pod_offset = new System.Windows.Forms.Button();
            this.bt_ir_correct = new System.Windows.Forms.Button();
            this.tb_send = new System.Windows.Forms.TextBox();
            this.bt_send = new System.Windows.Forms.Button();
            this.tb_receive = new System.Windows.Forms.TextBox();
            this.cb_receive_dis = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lb_zoompos = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lb_height = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lb_lati = new System.Windows.Forms.Label();
            this.lb_longi = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lb_track_state = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lb_video = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lb_pitch_angle = new System.Windows.Forms.Label();
            this.lb_yaw_angle = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.videoSourcePlayer = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.num_zoom_speed = new System.Windows.Forms.NumericUpDown();
            this.cb_fuse = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_pod_pitch_angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pod_yaw_angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tc_video.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tc_control.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_joy_speed_sen)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_track_sec_speed)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_plane_roll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_plane_pitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_plane_yaw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ahrs_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ahrs_latitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ahrs_longitude)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoSourcePlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_zoom_speed)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_serial
            // 
            this.bt_serial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_serial.Location = new System.Drawing.Point(107, 248);
            this.bt_serial.Name = "bt_serial";
            this.bt_serial.Size = new System.Drawing.Size(109, 51);
            this.bt_serial.TabIndex = 4;
            this.bt_serial.Text = "Connect";
            this.bt_serial.UseVisualStyleBackColor = true;
            this.bt_serial.Click += new System.EventHandler(this.bt_serial_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.bt_pod_yaw_follow_dis);
            this.groupBox1.Controls.Add(this.bt_pod_goto_zero);
            this.groupBox1.Controls.Add(this.num_pod_pitch_angle);
            this.groupBox1.Controls.Add(this.num_pod_yaw_angle);
            this.groupBox1.Controls.Add(this.bt_pod_set_angle);
            this.groupBox1.Controls.Add(this.bt_pod_yaw_follow);
            this.groupBox1.Controls.Add(this.bt_pod_motor_power);
            this.groupBox1.Controls.Add(this.num_speed);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.bt_pod_stop);
            this.groupBox1.Controls.Add(this.bt_pod_left);
            this.groupBox1.Controls.Add(this.bt_pod_down);
            this.groupBox1.Controls.Add(this.bt_pod_right);
            this.groupBox1.Controls.Add(this.bt_pod_up);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 335);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Motion";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(139, 289);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(56, 16);
            this.label50.TabIndex = 19;
            this.label50.Text = "Pitch:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 289);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 16);
            this.label13.TabIndex = 18;
            this.label13.Text = "Yaw:";
            // 
            // bt_pod_yaw_follow_dis
            // 
            this.bt_pod_yaw_follow_dis.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_yaw_follow_dis.Location = new System.Drawing.Point(218, 168);
            this.bt_pod_yaw_follow_dis.Name = "bt_pod_yaw_follow_dis";
            this.bt_pod_yaw_follow_dis.Size = new System.Drawing.Size(100, 50);
            this.bt_pod_yaw_follow_dis.TabIndex = 17;
            this.bt_pod_yaw_follow_dis.Text = "Follow disable";
            this.bt_pod_yaw_follow_dis.UseVisualStyleBackColor = true;
            this.bt_pod_yaw_follow_dis.Click += new System.EventHandler(this.bt_pod_yaw_follow_dis_Click);
            // 
            // bt_pod_goto_zero
            // 
            this.bt_pod_goto_zero.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_goto_zero.Location = new System.Drawing.Point(218, 15);
            this.bt_pod_goto_zero.Name = "bt_pod_goto_zero";
            this.bt_pod_goto_zero.Size = new System.Drawing.Size(100, 50);
            this.bt_pod_goto_zero.TabIndex = 15;
            this.bt_pod_goto_zero.Text = "Home position";
            this.bt_pod_goto_zero.UseVisualStyleBackColor = true;
            this.bt_pod_goto_zero.Click += new System.EventHandler(this.bt_pod_goto_zero_Click);
            // 
            // num_pod_pitch_angle
            // 
            this.num_pod_pitch_angle.DecimalPlaces = 2;
            this.num_pod_pitch_angle.Location = new System.Drawing.Point(206, 287);
            this.num_pod_pitch_angle.Maximum = new decimal(new int[] {
            110,
            0,
            0,
            0});
            this.num_pod_pitch_angle.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.num_pod_pitch_angle.Name = "num_pod_pitch_angle";
            this.num_pod_pitch_angle.Size = new System.Drawing.Size(58, 26);
            this.num_pod_pitch_angle.TabIndex = 13;
            // 
            // num_pod_yaw_angle
            // 
            this.num_pod_yaw_angle.DecimalPlaces = 2;
            this.num_pod_yaw_angle.Location = new System.Drawing.Point(59, 287);
            this.num_pod_yaw_angle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.num_pod_yaw_angle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.num_pod_yaw_angle.Name = "num_pod_yaw_angle";
            this.num_pod_yaw_angle.Size = new System.Drawing.Size(62, 26);
            this.num_pod_yaw_angle.TabIndex = 12;
            // 
            // bt_pod_set_angle
            // 
            this.bt_pod_set_angle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_set_angle.Location = new System.Drawing.Point(218, 221);
            this.bt_pod_set_angle.Name = "bt_pod_set_angle";
            this.bt_pod_set_angle.Size = new System.Drawing.Size(100, 50);
            this.bt_pod_set_angle.TabIndex = 11;
            this.bt_pod_set_angle.Text = "Turn to the Angle";
            this.bt_pod_set_angle.UseVisualStyleBackColor = true;
            this.bt_pod_set_angle.Click += new System.EventHandler(this.bt_pod_set_angle_Click);
            // 
            // bt_pod_yaw_follow
            // 
            this.bt_pod_yaw_follow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_yaw_follow.Location = new System.Drawing.Point(218, 117);
            this.bt_pod_yaw_follow.Name = "bt_pod_yaw_follow";
            this.bt_pod_yaw_follow.Size = new System.Drawing.Size(100, 50);
            this.bt_pod_yaw_follow.TabIndex = 8;
            this.bt_pod_yaw_follow.Text = "Follow Mode";
            this.bt_pod_yaw_follow.UseVisualStyleBackColor = true;
            this.bt_pod_yaw_follow.Click += new System.EventHandler(this.bt_pod_yaw_follow_Click);
            // 
            // bt_pod_motor_power
            // 
            this.bt_pod_motor_power.Cursor = System.Windows.Forms.Cursors.Default;
            this.bt_pod_motor_power.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_motor_power.Location = new System.Drawing.Point(218, 66);
            this.bt_pod_motor_power.Name = "bt_pod_motor_power";
            this.bt_pod_motor_power.Size = new System.Drawing.Size(100, 50);
            this.bt_pod_motor_power.TabIndex = 7;
            this.bt_pod_motor_power.Text = "Motor OFF";
            this.bt_pod_motor_power.UseVisualStyleBackColor = true;
            this.bt_pod_motor_power.Click += new System.EventHandler(this.bt_pod_motor_power_Click);
            // 
            // num_speed
            // 
            this.num_speed.DecimalPlaces = 2;
            this.num_speed.Location = new System.Drawing.Point(70, 219);
            this.num_speed.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_speed.Name = "num_speed";
            this.num_speed.Size = new System.Drawing.Size(62, 26);
            this.num_speed.TabIndex = 6;
            this.num_speed.Value = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 221);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "speed:";
            // 
            // bt_pod_stop
            // 
            this.bt_pod_stop.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_stop.Location = new System.Drawing.Point(66, 73);
            this.bt_pod_stop.Name = "bt_pod_stop";
            this.bt_pod_stop.Size = new System.Drawing.Size(65, 50);
            this.bt_pod_stop.TabIndex = 4;
            this.bt_pod_stop.Text = "Stop";
            this.bt_pod_stop.UseVisualStyleBackColor = true;
            this.bt_pod_stop.Click += new System.EventHandler(this.bt_pod_stop_Click);
            // 
            // bt_pod_left
            // 
            this.bt_pod_left.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_left.Location = new System.Drawing.Point(1, 73);
            this.bt_pod_left.Name = "bt_pod_left";
            this.bt_pod_left.Size = new System.Drawing.Size(65, 50);
            this.bt_pod_left.TabIndex = 3;
            this.bt_pod_left.Text = "Left";
            this.bt_pod_left.UseVisualStyleBackColor = true;
            this.bt_pod_left.Click += new System.EventHandler(this.bt_pod_left_Click);
            // 
            // bt_pod_down
            // 
            this.bt_pod_down.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_down.Location = new System.Drawing.Point(66, 126);
            this.bt_pod_down.Name = "bt_pod_down";
            this.bt_pod_down.Size = new System.Drawing.Size(65, 50);
            this.bt_pod_down.TabIndex = 2;
            this.bt_pod_down.Text = "Down";
            this.bt_pod_down.UseVisualStyleBackColor = true;
            this.bt_pod_down.Click += new System.EventHandler(this.bt_pod_down_Click);
            // 
            // bt_pod_right
            // 
            this.bt_pod_right.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_right.Location = new System.Drawing.Point(131, 73);
            this.bt_pod_right.Name = "bt_pod_right";
            this.bt_pod_right.Size = new System.Drawing.Size(65, 50);
            this.bt_pod_right.TabIndex = 1;
            this.bt_pod_right.Text = "Right";
            this.bt_pod_right.UseVisualStyleBackColor = true;
            this.bt_pod_right.Click += new System.EventHandler(this.bt_pod_right_Click);
            // 
            // bt_pod_up
            // 
            this.bt_pod_up.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_up.Location = new System.Drawing.Point(66, 20);
            this.bt_pod_up.Name = "bt_pod_up";
            this.bt_pod_up.Size = new System.Drawing.Size(65, 50);
            this.bt_pod_up.TabIndex = 0;
            this.bt_pod_up.Text = "Up";
            this.bt_pod_up.UseVisualStyleBackColor = true;
            this.bt_pod_up.Click += new System.EventHandler(this.bt_pod_up_Click);
            // 
            // bt_pod_calib_gyro
            // 
            this.bt_pod_calib_gyro.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pod_calib_gyro.Location = new System.Drawing.Point(12, 232);
            this.bt_pod_calib_gyro.Name = "bt_pod_calib_gyro";
            this.bt_pod_calib_gyro.Size = new System.Drawing.Size(153, 45);
            this.bt_pod_calib_gyro.TabIndex = 16;
            this.bt_pod_calib_gyro.Text = "Calibrate Gyro";
            this.bt_pod_calib_gyro.UseVisualStyleBackColor = true;
            this.bt_pod_calib_gyro.Click += new System.EventHandler(this.bt_pod_calib_gyro_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.tb_track_point_y);
            this.groupBox2.Controls.Add(this.tb_track_point_x);
            this.groupBox2.Controls.Add(this.cb_track_size);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.bt_track_stop);
            this.groupBox2.Controls.Add(this.bt_track_start);
            this.groupBox2.Location = new System.Drawing.Point(6, 347);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 170);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Track";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(139, 90);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 16);
            this.label25.TabIndex = 13;
            this.label25.Text = "y:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(25, 90);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(24, 16);
            this.label24.TabIndex = 12;
            this.label24.Text = "x:";
            // 
            // tb_track_point_y
            // 
            this.tb_track_point_y.Location = new System.Drawing.Point(175, 87);
            this.tb_track_point_y.Name = "tb_track_point_y";
            this.tb_track_point_y.Size = new System.Drawing.Size(44, 26);
            this.tb_track_point_y.TabIndex = 11;
            this.tb_track_point_y.Text = "0";
            // 
            // tb_track_point_x
            // 
            this.tb_track_point_x.Location = new System.Drawing.Point(55, 87);
            this.tb_track_point_x.Name = "tb_track_point_x";
            this.tb_track_point_x.Size = new System.Drawing.Size(44, 26);
            this.tb_track_point_x.TabIndex = 10;
            this.tb_track_point_x.Text = "0";
            // 
            // cb_track_size
            // 
            this.cb_track_size.FormattingEnabled = true;
            this.cb_track_size.Items.AddRange(new object[] {
            "Auto",
            "32",
            "64",
            "128"});
            this.cb_track_size.Location = new System.Drawing.Point(164, 132);
            this.cb_track_size.Name = "cb_track_size";
            this.cb_track_size.Size = new System.Drawing.Size(77, 24);
            this.cb_track_size.TabIndex = 3;
            this.cb_track_size.Text = "Auto";
            this.cb_track_size.SelectedIndexChanged += new System.EventHandler(this.cb_track_size_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Template size:";
            // 
            // bt_track_stop
            // 
            this.bt_track_stop.Location = new System.Drawing.Point(206, 20);
            this.bt_track_stop.Name = "bt_track_stop";
            this.bt_track_stop.Size = new System.Drawing.Size(100, 50);
            this.bt_track_stop.TabIndex = 1;
            this.bt_track_stop.Text = "Stop Track";
            this.bt_track_stop.UseVisualStyleBackColor = true;
            this.bt_track_stop.Click += new System.EventHandler(this.bt_track_stop_Click);
            // 
            // bt_track_start
            // 
            this.bt_track_start.Location = new System.Drawing.Point(21, 20);
            this.bt_track_start.Name = "bt_track_start";
            this.bt_track_start.Size = new System.Drawing.Size(100, 50);
            this.bt_track_start.TabIndex = 0;
            this.bt_track_start.Text = "Track";
            this.bt_track_start.UseVisualStyleBackColor = true;
            this.bt_track_start.Click += new System.EventHandler(this.bt_track_start_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cb_fuse);
            this.groupBox3.Controls.Add(this.num_zoom_speed);
            this.groupBox3.Controls.Add(this.cb_colorbar);
            this.groupBox3.Controls.Add(this.cb_pip);
            this.groupBox3.Controls.Add(this.cb_ir_color);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.bt_kj_defog);
            this.groupBox3.Controls.Add(this.bt_kj_recoder);
            this.groupBox3.Controls.Add(this.cb_imag_sw);
            this.groupBox3.Controls.Add(this.bt_kj_photo);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.bt_kj_zoom_far);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.bt_kj_zoom_near);
            this.groupBox3.Location = new System.Drawing.Point(6, 523);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 275);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Image";
            // 
            // cb_colorbar
            // 
            this.cb_colorbar.AutoSize = true;
            this.cb_colorbar.Location = new System.Drawing.Point(235, 64);
            this.cb_colorbar.Name = "cb_colorbar";
            this.cb_colorbar.Size = new System.Drawing.Size(99, 20);
            this.cb_colorbar.TabIndex = 21;
            this.cb_colorbar.Text = "color bar";
            this.cb_colorbar.UseVisualStyleBackColor = true;
            this.cb_colorbar.Visible = false;
            this.cb_colorbar.CheckedChanged += new System.EventHandler(this.cb_colorbar_CheckedChanged);
            // 
            // cb_pip
            // 
            this.cb_pip.AutoSize = true;
            this.cb_pip.Checked = true;
            this.cb_pip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_pip.Location = new System.Drawing.Point(235, 25);
            this.cb_pip.Name = "cb_pip";
            this.cb_pip.Size = new System.Drawing.Size(51, 20);
            this.cb_pip.TabIndex = 20;
            this.cb_pip.Text = "PIP";
            this.cb_pip.UseVisualStyleBackColor = true;
            this.cb_pip.CheckedChanged += new System.EventHandler(this.cb_pip_CheckedChanged);
            // 
            // cb_ir_color
            // 
            this.cb_ir_color.FormattingEnabled = true;
            this.cb_ir_color.Items.AddRange(new object[] {
            "Black white",
            "Pseudo color"});
            this.cb_ir_color.Location = new System.Drawing.Point(101, 62);
            this.cb_ir_color.Name = "cb_ir_color";
            this.cb_ir_color.Size = new System.Drawing.Size(121, 24);
            this.cb_ir_color.TabIndex = 19;
            this.cb_ir_color.Text = "Black white";
            this.cb_ir_color.SelectedIndexChanged += new System.EventHandler(this.cb_ir_color_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 16);
            this.label10.TabIndex = 18;
            this.label10.Text = "IR Color:";
            // 
            // bt_kj_defog
            // 
            this.bt_kj_defog.Location = new System.Drawing.Point(222, 213);
            this.bt_kj_defog.Name = "bt_kj_defog";
            this.bt_kj_defog.Size = new System.Drawing.Size(100, 50);
            this.bt_kj_defog.TabIndex = 11;
            this.bt_kj_defog.Text = " Defog ON";
            this.bt_kj_defog.UseVisualStyleBackColor = true;
            this.bt_kj_defog.Click += new System.EventHandler(this.bt_kj_defog_Click);
            // 
            // bt_kj_recoder
            // 
            this.bt_kj_recoder.Location = new System.Drawing.Point(114, 213);
            this.bt_kj_recoder.Name = "bt_kj_recoder";
            this.bt_kj_recoder.Size = new System.Drawing.Size(100, 50);
            this.bt_kj_recoder.TabIndex = 10;
            this.bt_kj_recoder.Text = "Start Record";
            this.bt_kj_recoder.UseVisualStyleBackColor = true;
            this.bt_kj_recoder.Click += new System.EventHandler(this.bt_kj_recoder_Click);
            // 
            // cb_imag_sw
            // 
            this.cb_imag_sw.FormattingEnabled = true;
            this.cb_imag_sw.Items.AddRange(new object[] {
            "Visible",
            "IR",
            "2K"});
            this.cb_imag_sw.Location = new System.Drawing.Point(133, 23);
            this.cb_imag_sw.Name = "cb_imag_sw";
            this.cb_imag_sw.Size = new System.Drawing.Size(88, 24);
            this.cb_imag_sw.TabIndex = 1;
            this.cb_imag_sw.Text = "Visible";
            this.cb_imag_sw.SelectedIndexChanged += new System.EventHandler(this.cb_imag_sw_SelectedIndexChanged);
            // 
            // bt_kj_photo
            // 
            this.bt_kj_photo.Location = new System.Drawing.Point(6, 213);
            this.bt_kj_photo.Name = "bt_kj_photo";
            this.bt_kj_photo.Size = new System.Drawing.Size(100, 50);
            this.bt_kj_photo.TabIndex = 9;
            this.bt_kj_photo.Text = "Photograph";
            this.bt_kj_photo.UseVisualStyleBackColor = true;
            this.bt_kj_photo.Click += new System.EventHandler(this.bt_kj_photo_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Video Switch:";
            // 
            // bt_kj_zoom_far
            // 
            this.bt_kj_zoom_far.Location = new System.Drawing.Point(100, 112);
            this.bt_kj_zoom_far.Name = "bt_kj_zoom_far";
            this.bt_kj_zoom_far.Size = new System.Drawing.Size(72, 46);
            this.bt_kj_zoom_far.TabIndex = 0;
            this.bt_kj_zoom_far.Text = "+";
            this.bt_kj_zoom_far.UseVisualStyleBackColor = true;
            this.bt_kj_zoom_far.Click += new System.EventHandler(this.bt_kj_zoom_far_Click);
            this.bt_kj_zoom_far.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bt_kj_zoom_far_MouseDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Zoom:";
            // 
            // bt_kj_zoom_near
            // 
            this.bt_kj_zoom_near.Location = new System.Drawing.Point(253, 112);
            this.bt_kj_zoom_near.Name = "bt_kj_zoom_near";
            this.bt_kj_zoom_near.Size = new System.Drawing.Size(69, 46);
            this.bt_kj_zoom_near.TabIndex = 2;
            this.bt_kj_zoom_near.Text = "-";
            this.bt_kj_zoom_near.UseVisualStyleBackColor = true;
            this.bt_kj_zoom_near.Click += new System.EventHandler(this.bt_kj_zoom_near_Click);
            this.bt_kj_zoom_near.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bt_kj_zoom_near_MouseDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(1531, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(348, 844);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(340, 814);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Connect";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.tc_video);
            this.groupBox11.Controls.Add(this.bt_open_video);
            this.groupBox11.Location = new System.Drawing.Point(3, 319);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(334, 226);
            this.groupBox11.TabIndex = 32;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Video";
            // 
            // tc_video
            // 
            this.tc_video.Controls.Add(this.tabPage9);
            this.tc_video.Controls.Add(this.tabPage10);
            this.tc_video.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Gimbal_Control.Properties.Settings.Default, "tc_video_index", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tc_video.Location = new System.Drawing.Point(4, 22);
            this.tc_video.Name = "tc_video";
            this.tc_video.SelectedIndex = global::Gimbal_Control.Properties.Settings.Default.tc_video_index;
            this.tc_video.Size = new System.Drawing.Size(330, 141);
            this.tc_video.TabIndex = 31;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.cb_video_device);
            this.tabPage9.Controls.Add(this.label42);
            this.tabPage9.Location = new System.Drawing.Point(4, 26);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(322, 111);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "usb capture";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // cb_video_device
            // 
            this.cb_video_device.FormattingEnabled = true;
            this.cb_video_device.Location = new System.Drawing.Point(124, 39);
            this.cb_video_device.Name = "cb_video_device";
            this.cb_video_device.Size = new System.Drawing.Size(179, 24);
            this.cb_video_device.TabIndex = 3;
            this.cb_video_device.DropDown += new System.EventHandler(this.cb_video_device_DropDown);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 42);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 16);
            this.label42.TabIndex = 2;
            this.label42.Text = "Device Name：";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.tb_ip_video);
            this.tabPage10.Controls.Add(this.label47);
            this.tabPage10.Location = new System.Drawing.Point(4, 26);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(322, 111);
            this.tabPage10.TabIndex = 1;
            this.tabPage10.Text = "net";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tb_ip_video
            // 
            this.tb_ip_video.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "tb_ip_video_text", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tb_ip_video.Location = new System.Drawing.Point(45, 27);
            this.tb_ip_video.Name = "tb_ip_video";
            this.tb_ip_video.Size = new System.Drawing.Size(259, 26);
            this.tb_ip_video.TabIndex = 27;
            this.tb_ip_video.Text = global::Gimbal_Control.Properties.Settings.Default.tb_ip_video_text;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(7, 30);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(32, 16);
            this.label47.TabIndex = 30;
            this.label47.Text = "IP:";
            // 
            // bt_open_video
            // 
            this.bt_open_video.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_open_video.Location = new System.Drawing.Point(107, 169);
            this.bt_open_video.Name = "bt_open_video";
            this.bt_open_video.Size = new System.Drawing.Size(109, 51);
            this.bt_open_video.TabIndex = 14;
            this.bt_open_video.Text = "open video";
            this.bt_open_video.UseVisualStyleBackColor = true;
            this.bt_open_video.Click += new System.EventHandler(this.bt_open_video_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tc_control);
            this.groupBox4.Controls.Add(this.bt_serial);
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(334, 310);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Control";
            // 
            // tc_control
            // 
            this.tc_control.Controls.Add(this.tabPage6);
            this.tc_control.Controls.Add(this.tabPage8);
            this.tc_control.Controls.Add(this.tabPage3);
            this.tc_control.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Gimbal_Control.Properties.Settings.Default, "tc_control_index", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tc_control.Location = new System.Drawing.Point(4, 22);
            this.tc_control.Name = "tc_control";
            this.tc_control.SelectedIndex = global::Gimbal_Control.Properties.Settings.Default.tc_control_index;
            this.tc_control.Size = new System.Drawing.Size(330, 199);
            this.tc_control.TabIndex = 33;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.cb_bps);
            this.tabPage6.Controls.Add(this.cb_com);
            this.tabPage6.Controls.Add(this.label1);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(322, 169);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "serial port";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // cb_bps
            // 
            this.cb_bps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_bps.FormattingEnabled = true;
            this.cb_bps.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "921600"});
            this.cb_bps.Location = new System.Drawing.Point(75, 95);
            this.cb_bps.Name = "cb_bps";
            this.cb_bps.Size = new System.Drawing.Size(121, 24);
            this.cb_bps.TabIndex = 25;
            // 
            // cb_com
            // 
            this.cb_com.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_com.FormattingEnabled = true;
            this.cb_com.Location = new System.Drawing.Point(75, 31);
            this.cb_com.Name = "cb_com";
            this.cb_com.Size = new System.Drawing.Size(121, 24);
            this.cb_com.TabIndex = 23;
            this.cb_com.DropDown += new System.EventHandler(this.cb_com_DropDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "Port:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 24;
            this.label2.Text = "Baud:";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label49);
            this.tabPage8.Controls.Add(this.cb_local_ip);
            this.tabPage8.Controls.Add(this.tb_udp_mul_con_port);
            this.tabPage8.Controls.Add(this.tb_udp_mul_tel_port);
            this.tabPage8.Controls.Add(this.tb_udp_mul_ip);
            this.tabPage8.Controls.Add(this.label48);
            this.tabPage8.Controls.Add(this.label15);
            this.tabPage8.Controls.Add(this.label14);
            this.tabPage8.Location = new System.Drawing.Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(322, 169);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "UDP Multicast";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(11, 126);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(80, 16);
            this.label49.TabIndex = 8;
            this.label49.Text = "Local_IP:";
            // 
            // cb_local_ip
            // 
            this.cb_local_ip.FormattingEnabled = true;
            this.cb_local_ip.Location = new System.Drawing.Point(169, 123);
            this.cb_local_ip.Name = "cb_local_ip";
            this.cb_local_ip.Size = new System.Drawing.Size(147, 24);
            this.cb_local_ip.TabIndex = 7;
            this.cb_local_ip.DropDown += new System.EventHandler(this.cb_local_ip_DropDown);
            // 
            // tb_udp_mul_con_port
            // 
            this.tb_udp_mul_con_port.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "tb_udp_mul_con_port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tb_udp_mul_con_port.Location = new System.Drawing.Point(169, 94);
            this.tb_udp_mul_con_port.Name = "tb_udp_mul_con_port";
            this.tb_udp_mul_con_port.Size = new System.Drawing.Size(67, 26);
            this.tb_udp_mul_con_port.TabIndex = 6;
            this.tb_udp_mul_con_port.Text = global::Gimbal_Control.Properties.Settings.Default.tb_udp_mul_con_port;
            // 
            // tb_udp_mul_tel_port
            // 
            this.tb_udp_mul_tel_port.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "tb_udp_mul_tel_port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tb_udp_mul_tel_port.Location = new System.Drawing.Point(169, 64);
            this.tb_udp_mul_tel_port.Name = "tb_udp_mul_tel_port";
            this.tb_udp_mul_tel_port.Size = new System.Drawing.Size(67, 26);
            this.tb_udp_mul_tel_port.TabIndex = 5;
            this.tb_udp_mul_tel_port.Text = global::Gimbal_Control.Properties.Settings.Default.tb_udp_mul_tel_port;
            // 
            // tb_udp_mul_ip
            // 
            this.tb_udp_mul_ip.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "tb_udp_mul_ip", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tb_udp_mul_ip.Location = new System.Drawing.Point(169, 34);
            this.tb_udp_mul_ip.Name = "tb_udp_mul_ip";
            this.tb_udp_mul_ip.Size = new System.Drawing.Size(135, 26);
            this.tb_udp_mul_ip.TabIndex = 4;
            this.tb_udp_mul_ip.Text = global::Gimbal_Control.Properties.Settings.Default.tb_udp_mul_ip;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(11, 97);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(112, 16);
            this.label48.TabIndex = 3;
            this.label48.Text = "Control Port:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(152, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "Telemetering Port:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(128, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "Destination IP:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tb_hi_ip);
            this.tabPage3.Controls.Add(this.label57);
            this.tabPage3.Controls.Add(this.label56);
            this.tabPage3.Controls.Add(this.label55);
            this.tabPage3.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.label53);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(322, 169);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "gimbal tcp";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tb_hi_ip
            // 
            this.tb_hi_ip.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "tb_hi_tcp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tb_hi_ip.Location = new System.Drawing.Point(141, 21);
            this.tb_hi_ip.Name = "tb_hi_ip";
            this.tb_hi_ip.Size = new System.Drawing.Size(134, 26);
            this.tb_hi_ip.TabIndex = 5;
            this.tb_hi_ip.Text = global::Gimbal_Control.Properties.Settings.Default.tb_hi_tcp;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(138, 106);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(40, 16);
            this.label57.TabIndex = 4;
            this.label57.Text = "2000";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(138, 62);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(40, 16);
            this.label56.TabIndex = 3;
            this.label56.Text = "2000";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(23, 106);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(96, 16);
            this.label55.TabIndex = 2;
            this.label55.Text = "Local port:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(23, 62);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(104, 16);
            this.label54.TabIndex = 1;
            this.label54.Text = "Gimbal port:";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(23, 24);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(88, 16);
            this.label53.TabIndex = 0;
            this.label53.Text = "Gimbal IP:";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(340, 814);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Control";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label7);
            this.tabPage7.Controls.Add(this.tb_password);
            this.tabPage7.Controls.Add(this.bt_open_para_set);
            this.tabPage7.Controls.Add(this.bt_joy_connect);
            this.tabPage7.Controls.Add(this.tb_joy_speed_sen);
            this.tabPage7.Controls.Add(this.groupBox10);
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.Controls.Add(this.label37);
            this.tabPage7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(340, 814);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "Joystick";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(67, 706);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "password:";
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(164, 703);
            this.tb_password.Name = "tb_password";
            this.tb_password.Size = new System.Drawing.Size(120, 26);
            this.tb_password.TabIndex = 11;
            // 
            // bt_open_para_set
            // 
            this.bt_open_para_set.Location = new System.Drawing.Point(70, 747);
            this.bt_open_para_set.Name = "bt_open_para_set";
            this.bt_open_para_set.Size = new System.Drawing.Size(155, 51);
            this.bt_open_para_set.TabIndex = 10;
            this.bt_open_para_set.Text = "parameter set";
            this.bt_open_para_set.UseVisualStyleBackColor = true;
            this.bt_open_para_set.Click += new System.EventHandler(this.bt_open_para_set_Click);
            // 
            // bt_joy_connect
            // 
            this.bt_joy_connect.Location = new System.Drawing.Point(17, 29);
            this.bt_joy_connect.Name = "bt_joy_connect";
            this.bt_joy_connect.Size = new System.Drawing.Size(125, 47);
            this.bt_joy_connect.TabIndex = 9;
            this.bt_joy_connect.Text = "Connect";
            this.bt_joy_connect.UseVisualStyleBackColor = true;
            this.bt_joy_connect.Click += new System.EventHandler(this.bt_joy_connect_Click);
            // 
            // tb_joy_speed_sen
            // 
            this.tb_joy_speed_sen.Location = new System.Drawing.Point(129, 93);
            this.tb_joy_speed_sen.Maximum = 40;
            this.tb_joy_speed_sen.Name = "tb_joy_speed_sen";
            this.tb_joy_speed_sen.Size = new System.Drawing.Size(190, 45);
            this.tb_joy_speed_sen.TabIndex = 8;
            this.tb_joy_speed_sen.Value = 20;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.label45);
            this.groupBox10.Controls.Add(this.num_track_sec_speed);
            this.groupBox10.Controls.Add(this.cb_joy_pitch);
            this.groupBox10.Controls.Add(this.cb_joy_yaw);
            this.groupBox10.Location = new System.Drawing.Point(18, 164);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(301, 133);
            this.groupBox10.TabIndex = 7;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Rocker";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 97);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(152, 16);
            this.label12.TabIndex = 10;
            this.label12.Text = "cursor move speed:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(9, 30);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(88, 16);
            this.label45.TabIndex = 7;
            this.label45.Text = "Direction:";
            // 
            // num_track_sec_speed
            // 
            this.num_track_sec_speed.Location = new System.Drawing.Point(177, 95);
            this.num_track_sec_speed.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.num_track_sec_speed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_track_sec_speed.Name = "num_track_sec_speed";
            this.num_track_sec_speed.Size = new System.Drawing.Size(89, 26);
            this.num_track_sec_speed.TabIndex = 9;
            this.num_track_sec_speed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cb_joy_pitch
            // 
            this.cb_joy_pitch.AutoSize = true;
            this.cb_joy_pitch.Location = new System.Drawing.Point(109, 55);
            this.cb_joy_pitch.Name = "cb_joy_pitch";
            this.cb_joy_pitch.Size = new System.Drawing.Size(131, 20);
            this.cb_joy_pitch.TabIndex = 6;
            this.cb_joy_pitch.Text = "Pitch reverse";
            this.cb_joy_pitch.UseVisualStyleBackColor = true;
            // 
            // cb_joy_yaw
            // 
            this.cb_joy_yaw.AutoSize = true;
            this.cb_joy_yaw.Location = new System.Drawing.Point(109, 31);
            this.cb_joy_yaw.Name = "cb_joy_yaw";
            this.cb_joy_yaw.Size = new System.Drawing.Size(115, 20);
            this.cb_joy_yaw.TabIndex = 5;
            this.cb_joy_yaw.Text = "Yaw reverse";
            this.cb_joy_yaw.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cb_joy_colorbar_bt);
            this.groupBox9.Controls.Add(this.cb_joy_pip_bt);
            this.groupBox9.Controls.Add(this.cb_joy_stoprecord_bt);
            this.groupBox9.Controls.Add(this.cb_joy_startrecord_bt);
            this.groupBox9.Controls.Add(this.label52);
            this.groupBox9.Controls.Add(this.label51);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.label44);
            this.groupBox9.Controls.Add(this.label43);
            this.groupBox9.Controls.Add(this.cb_joy_pho_bt);
            this.groupBox9.Controls.Add(this.cb_zoom_far);
            this.groupBox9.Controls.Add(this.cb_zoom_near);
            this.groupBox9.Controls.Add(this.cb_joy_yawmode_bt);
            this.groupBox9.Controls.Add(this.cb_joy_gohome_bt);
            this.groupBox9.Controls.Add(this.cb_joy_video_bt);
            this.groupBox9.Controls.Add(this.cb_joy_track_bt);
            this.groupBox9.Controls.Add(this.label41);
            this.groupBox9.Controls.Add(this.label40);
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Location = new System.Drawing.Point(18, 319);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(301, 369);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Button";
            // 
            // cb_joy_colorbar_bt
            // 
            this.cb_joy_colorbar_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_colorbar_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_colorbar_bt.FormattingEnabled = true;
            this.cb_joy_colorbar_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_colorbar_bt.Location = new System.Drawing.Point(129, 325);
            this.cb_joy_colorbar_bt.Name = "cb_joy_colorbar_bt";
            this.cb_joy_colorbar_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_colorbar_bt.TabIndex = 26;
            this.cb_joy_colorbar_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_colorbar_bt;
            this.cb_joy_colorbar_bt.Visible = false;
            // 
            // cb_joy_pip_bt
            // 
            this.cb_joy_pip_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_pip_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_pip_bt.FormattingEnabled = true;
            this.cb_joy_pip_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_pip_bt.Location = new System.Drawing.Point(129, 295);
            this.cb_joy_pip_bt.Name = "cb_joy_pip_bt";
            this.cb_joy_pip_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_pip_bt.TabIndex = 25;
            this.cb_joy_pip_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_pip_bt;
            // 
            // cb_joy_stoprecord_bt
            // 
            this.cb_joy_stoprecord_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_stoprecord_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_stoprecord_bt.FormattingEnabled = true;
            this.cb_joy_stoprecord_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_stoprecord_bt.Location = new System.Drawing.Point(129, 265);
            this.cb_joy_stoprecord_bt.Name = "cb_joy_stoprecord_bt";
            this.cb_joy_stoprecord_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_stoprecord_bt.TabIndex = 24;
            this.cb_joy_stoprecord_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_stoprecord_bt;
            // 
            // cb_joy_startrecord_bt
            // 
            this.cb_joy_startrecord_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_startrecord_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_startrecord_bt.FormattingEnabled = true;
            this.cb_joy_startrecord_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_startrecord_bt.Location = new System.Drawing.Point(129, 235);
            this.cb_joy_startrecord_bt.Name = "cb_joy_startrecord_bt";
            this.cb_joy_startrecord_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_startrecord_bt.TabIndex = 23;
            this.cb_joy_startrecord_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_startrecord_bt;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 328);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(88, 16);
            this.label52.TabIndex = 22;
            this.label52.Text = "Color bar:";
            this.label52.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 298);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(40, 16);
            this.label51.TabIndex = 21;
            this.label51.Text = "PIP:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 268);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 16);
            this.label11.TabIndex = 17;
            this.label11.Text = "StopRecord:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 238);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "StartRecord:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 208);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "Photograph:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 118);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(88, 16);
            this.label44.TabIndex = 11;
            this.label44.Text = "Zoom near:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 88);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(80, 16);
            this.label43.TabIndex = 10;
            this.label43.Text = "Zoom far:";
            // 
            // cb_joy_pho_bt
            // 
            this.cb_joy_pho_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_pho_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_pho_bt.FormattingEnabled = true;
            this.cb_joy_pho_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_pho_bt.Location = new System.Drawing.Point(129, 205);
            this.cb_joy_pho_bt.Name = "cb_joy_pho_bt";
            this.cb_joy_pho_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_pho_bt.TabIndex = 15;
            this.cb_joy_pho_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_pho_bt;
            // 
            // cb_zoom_far
            // 
            this.cb_zoom_far.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_zoom_far", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_zoom_far.FormattingEnabled = true;
            this.cb_zoom_far.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cb_zoom_far.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_zoom_far.Location = new System.Drawing.Point(129, 85);
            this.cb_zoom_far.Name = "cb_zoom_far";
            this.cb_zoom_far.Size = new System.Drawing.Size(95, 24);
            this.cb_zoom_far.TabIndex = 13;
            this.cb_zoom_far.Text = global::Gimbal_Control.Properties.Settings.Default.cb_zoom_far;
            // 
            // cb_zoom_near
            // 
            this.cb_zoom_near.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_zoom_near", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_zoom_near.FormattingEnabled = true;
            this.cb_zoom_near.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cb_zoom_near.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_zoom_near.Location = new System.Drawing.Point(129, 115);
            this.cb_zoom_near.Name = "cb_zoom_near";
            this.cb_zoom_near.Size = new System.Drawing.Size(95, 24);
            this.cb_zoom_near.TabIndex = 12;
            this.cb_zoom_near.Text = global::Gimbal_Control.Properties.Settings.Default.cb_zoom_near;
            // 
            // cb_joy_yawmode_bt
            // 
            this.cb_joy_yawmode_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_yawmode_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_yawmode_bt.FormattingEnabled = true;
            this.cb_joy_yawmode_bt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cb_joy_yawmode_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_yawmode_bt.Location = new System.Drawing.Point(129, 175);
            this.cb_joy_yawmode_bt.Name = "cb_joy_yawmode_bt";
            this.cb_joy_yawmode_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_yawmode_bt.TabIndex = 9;
            this.cb_joy_yawmode_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_yawmode_bt;
            // 
            // cb_joy_gohome_bt
            // 
            this.cb_joy_gohome_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_gohome_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_gohome_bt.FormattingEnabled = true;
            this.cb_joy_gohome_bt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cb_joy_gohome_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_gohome_bt.Location = new System.Drawing.Point(129, 145);
            this.cb_joy_gohome_bt.Name = "cb_joy_gohome_bt";
            this.cb_joy_gohome_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_gohome_bt.TabIndex = 8;
            this.cb_joy_gohome_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_gohome_bt;
            // 
            // cb_joy_video_bt
            // 
            this.cb_joy_video_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_video_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_video_bt.FormattingEnabled = true;
            this.cb_joy_video_bt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cb_joy_video_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_video_bt.Location = new System.Drawing.Point(129, 55);
            this.cb_joy_video_bt.Name = "cb_joy_video_bt";
            this.cb_joy_video_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_video_bt.TabIndex = 7;
            this.cb_joy_video_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_video_bt;
            // 
            // cb_joy_track_bt
            // 
            this.cb_joy_track_bt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Gimbal_Control.Properties.Settings.Default, "cb_joy_track_bt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cb_joy_track_bt.FormattingEnabled = true;
            this.cb_joy_track_bt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cb_joy_track_bt.Items.AddRange(new object[] {
            "button1",
            "button2",
            "button3",
            "button4",
            "button5",
            "button6",
            "button7",
            "button8",
            "button9",
            "button10",
            "button11",
            "button12",
            "button13"});
            this.cb_joy_track_bt.Location = new System.Drawing.Point(129, 25);
            this.cb_joy_track_bt.Name = "cb_joy_track_bt";
            this.cb_joy_track_bt.Size = new System.Drawing.Size(95, 24);
            this.cb_joy_track_bt.TabIndex = 6;
            this.cb_joy_track_bt.Text = global::Gimbal_Control.Properties.Settings.Default.cb_joy_track_bt;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 178);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 16);
            this.label41.TabIndex = 5;
            this.label41.Text = "Follow:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 148);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(80, 16);
            this.label40.TabIndex = 4;
            this.label40.Text = "Home pos:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 58);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 16);
            this.label39.TabIndex = 3;
            this.label39.Text = "Video:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 28);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 16);
            this.label38.TabIndex = 2;
            this.label38.Text = "Track:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(19, 108);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(104, 16);
            this.label37.TabIndex = 0;
            this.label37.Text = "Sensitivity:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add(this.bt_upgrade);
            this.tabPage2.Controls.Add(this.bt_pod_calib_gyro);
            this.tabPage2.Controls.Add(this.cb_timer_cmd);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.bt_uart_pass_IR);
            this.tabPage2.Controls.Add(this.bt_auto_pid);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.bt_uart_pass);
            this.tabPage2.Controls.Add(this.bt_pod_offset);
            this.tabPage2.Controls.Add(this.bt_ir_correct);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(340, 814);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Parameter";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 6);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(314, 46);
            this.textBox1.TabIndex = 13;
            this.textBox1.Text = "Please don\'t change these parameters without professional guidance";
            // 
            // bt_upgrade
            // 
            this.bt_upgrade.Location = new System.Drawing.Point(12, 73);
            this.bt_upgrade.Name = "bt_upgrade";
            this.bt_upgrade.Size = new System.Drawing.Size(153, 45);
            this.bt_upgrade.TabIndex = 12;
            this.bt_upgrade.Text = "Firmware Upgrade";
            this.bt_upgrade.UseVisualStyleBackColor = true;
            this.bt_upgrade.Click += new System.EventHandler(this.bt_upgrade_Click);
            // 
            // cb_timer_cmd
            // 
            this.cb_timer_cmd.AutoSize = true;
            this.cb_timer_cmd.Checked = true;
            this.cb_timer_cmd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_timer_cmd.Location = new System.Drawing.Point(12, 301);
            this.cb_timer_cmd.Name = "cb_timer_cmd";
            this.cb_timer_cmd.Size = new System.Drawing.Size(171, 20);
            this.cb_timer_cmd.TabIndex = 11;
            this.cb_timer_cmd.Text = "Send cycle command";
            this.cb_timer_cmd.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.num_plane_roll);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.num_plane_pitch);
            this.groupBox5.Controls.Add(this.num_plane_yaw);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.bt_launch_height);
            this.groupBox5.Controls.Add(this.numericUpDown1);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.cb_ahrs_send);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.dt_ahrs_time);
            this.groupBox5.Controls.Add(this.num_ahrs_height);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.num_ahrs_latitude);
            this.groupBox5.Controls.Add(this.num_ahrs_longitude);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Location = new System.Drawing.Point(12, 579);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(317, 203);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "AHRS";
            // 
            // num_plane_roll
            // 
            this.num_plane_roll.DecimalPlaces = 2;
            this.num_plane_roll.Location = new System.Drawing.Point(223, 77);
            this.num_plane_roll.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.num_plane_roll.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.num_plane_roll.Name = "num_plane_roll";
            this.num_plane_roll.Size = new System.Drawing.Size(73, 26);
            this.num_plane_roll.TabIndex = 16;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(158, 50);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 16);
            this.label27.TabIndex = 15;
            this.label27.Text = "Pitch:";
            // 
            // num_plane_pitch
            // 
            this.num_plane_pitch.DecimalPlaces = 2;
            this.num_plane_pitch.Location = new System.Drawing.Point(223, 48);
            this.num_plane_pitch.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.num_plane_pitch.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.num_plane_pitch.Name = "num_plane_pitch";
            this.num_plane_pitch.Size = new System.Drawing.Size(73, 26);
            this.num_plane_pitch.TabIndex = 14;
            // 
            // num_plane_yaw
            // 
            this.num_plane_yaw.DecimalPlaces = 2;
            this.num_plane_yaw.Location = new System.Drawing.Point(223, 19);
            this.num_plane_yaw.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.num_plane_yaw.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.num_plane_yaw.Name = "num_plane_yaw";
            this.num_plane_yaw.Size = new System.Drawing.Size(73, 26);
            this.num_plane_yaw.TabIndex = 13;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(158, 79);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(48, 16);
            this.label35.TabIndex = 12;
            this.label35.Text = "Roll:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(158, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(72, 16);
            this.label36.TabIndex = 11;
            this.label36.Text = "Heading:";
            // 
            // bt_launch_height
            // 
            this.bt_launch_height.Location = new System.Drawing.Point(174, 137);
            this.bt_launch_height.Name = "bt_launch_height";
            this.bt_launch_height.Size = new System.Drawing.Size(122, 43);
            this.bt_launch_height.TabIndex = 10;
            this.bt_launch_height.Text = "Set takeoff height";
            this.bt_launch_height.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(80, 146);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(85, 26);
            this.numericUpDown1.TabIndex = 9;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(11, 148);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(72, 16);
            this.label26.TabIndex = 8;
            this.label26.Text = "gpshead:";
            // 
            // cb_ahrs_send
            // 
            this.cb_ahrs_send.AutoSize = true;
            this.cb_ahrs_send.Location = new System.Drawing.Point(174, 108);
            this.cb_ahrs_send.Name = "cb_ahrs_send";
            this.cb_ahrs_send.Size = new System.Drawing.Size(131, 20);
            this.cb_ahrs_send.TabIndex = 7;
            this.cb_ahrs_send.Text = "Periodic send";
            this.cb_ahrs_send.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 112);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 16);
            this.label19.TabIndex = 6;
            this.label19.Text = "time:";
            // 
            // dt_ahrs_time
            // 
            this.dt_ahrs_time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dt_ahrs_time.Location = new System.Drawing.Point(56, 106);
            this.dt_ahrs_time.Name = "dt_ahrs_time";
            this.dt_ahrs_time.Size = new System.Drawing.Size(89, 26);
            this.dt_ahrs_time.TabIndex = 5;
            // 
            // num_ahrs_height
            // 
            this.num_ahrs_height.DecimalPlaces = 3;
            this.num_ahrs_height.Location = new System.Drawing.Point(50, 77);
            this.num_ahrs_height.Name = "num_ahrs_height";
            this.num_ahrs_height.Size = new System.Drawing.Size(93, 26);
            this.num_ahrs_height.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 79);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 16);
            this.label18.TabIndex = 4;
            this.label18.Text = "ALT:";
            // 
            // num_ahrs_latitude
            // 
            this.num_ahrs_latitude.DecimalPlaces = 7;
            this.num_ahrs_latitude.Location = new System.Drawing.Point(50, 48);
            this.num_ahrs_latitude.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.num_ahrs_latitude.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.num_ahrs_latitude.Name = "num_ahrs_latitude";
            this.num_ahrs_latitude.Size = new System.Drawing.Size(93, 26);
            this.num_ahrs_latitude.TabIndex = 3;
            // 
            // num_ahrs_longitude
            // 
            this.num_ahrs_longitude.DecimalPlaces = 7;
            this.num_ahrs_longitude.Location = new System.Drawing.Point(50, 19);
            this.num_ahrs_longitude.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.num_ahrs_longitude.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.num_ahrs_longitude.Name = "num_ahrs_longitude";
            this.num_ahrs_longitude.Size = new System.Drawing.Size(93, 26);
            this.num_ahrs_longitude.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 16);
            this.label17.TabIndex = 1;
            this.label17.Text = "LAT:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 16);
            this.label16.TabIndex = 0;
            this.label16.Text = "LONG:";
            // 
            // bt_uart_pass_IR
            // 
            this.bt_uart_pass_IR.Location = new System.Drawing.Point(173, 179);
            this.bt_uart_pass_IR.Name = "bt_uart_pass_IR";
            this.bt_uart_pass_IR.Size = new System.Drawing.Size(153, 45);
            this.bt_uart_pass_IR.TabIndex = 10;
            this.bt_uart_pass_IR.Text = "IR Passthrough";
            this.bt_uart_pass_IR.UseVisualStyleBackColor = true;
            this.bt_uart_pass_IR.Click += new System.EventHandler(this.bt_uart_pass_IR_Click);
            // 
            // bt_auto_pid
            // 
            this.bt_auto_pid.Location = new System.Drawing.Point(12, 126);
            this.bt_auto_pid.Name = "bt_auto_pid";
            this.bt_auto_pid.Size = new System.Drawing.Size(153, 45);
            this.bt_auto_pid.TabIndex = 9;
            this.bt_auto_pid.Text = "PID Auto Tuning";
            this.bt_auto_pid.UseVisualStyleBackColor = true;
            this.bt_auto_pid.Click += new System.EventHandler(this.bt_auto_pid_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cb_pid_id);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.bt_save_pid);
            this.groupBox7.Controls.Add(this.bt_pid_set);
            this.groupBox7.Controls.Add(this.tb_pid_d);
            this.groupBox7.Controls.Add(this.tb_pid_i);
            this.groupBox7.Controls.Add(this.tb_pid_p);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Location = new System.Drawing.Point(12, 444);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(317, 119);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Set track-PID parameters";
            // 
            // cb_pid_id
            // 
            this.cb_pid_id.FormattingEnabled = true;
            this.cb_pid_id.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cb_pid_id.Location = new System.Drawing.Point(50, 23);
            this.cb_pid_id.Name = "cb_pid_id";
            this.cb_pid_id.Size = new System.Drawing.Size(148, 24);
            this.cb_pid_id.TabIndex = 11;
            this.cb_pid_id.Text = "1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 27);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 16);
            this.label23.TabIndex = 10;
            this.label23.Text = "id：";
            // 
            // bt_save_pid
            // 
            this.bt_save_pid.Location = new System.Drawing.Point(123, 79);
            this.bt_save_pid.Name = "bt_save_pid";
            this.bt_save_pid.Size = new System.Drawing.Size(75, 34);
            this.bt_save_pid.TabIndex = 9;
            this.bt_save_pid.Text = "Save";
            this.bt_save_pid.UseVisualStyleBackColor = true;
            this.bt_save_pid.Click += new System.EventHandler(this.bt_save_pid_Click);
            // 
            // bt_pid_set
            // 
            this.bt_pid_set.Location = new System.Drawing.Point(11, 79);
            this.bt_pid_set.Name = "bt_pid_set";
            this.bt_pid_set.Size = new System.Drawing.Size(75, 34);
            this.bt_pid_set.TabIndex = 8;
            this.bt_pid_set.Text = "Set";
            this.bt_pid_set.UseVisualStyleBackColor = true;
            this.bt_pid_set.Click += new System.EventHandler(this.bt_pid_set_Click);
            // 
            // tb_pid_d
            // 
            this.tb_pid_d.Location = new System.Drawing.Point(156, 52);
            this.tb_pid_d.Name = "tb_pid_d";
            this.tb_pid_d.Size = new System.Drawing.Size(42, 26);
            this.tb_pid_d.TabIndex = 3;
            this.tb_pid_d.Text = "0.0";
            // 
            // tb_pid_i
            // 
            this.tb_pid_i.Location = new System.Drawing.Point(103, 52);
            this.tb_pid_i.Name = "tb_pid_i";
            this.tb_pid_i.Size = new System.Drawing.Size(42, 26);
            this.tb_pid_i.TabIndex = 2;
            this.tb_pid_i.Text = "0.0";
            // 
            // tb_pid_p
            // 
            this.tb_pid_p.Location = new System.Drawing.Point(50, 52);
            this.tb_pid_p.Name = "tb_pid_p";
            this.tb_pid_p.Size = new System.Drawing.Size(42, 26);
            this.tb_pid_p.TabIndex = 1;
            this.tb_pid_p.Text = "0.0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 55);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 16);
            this.label22.TabIndex = 0;
            this.label22.Text = "pid:";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.tb_flash_data);
            this.groupBox6.Controls.Add(this.tb_flash_id);
            this.groupBox6.Location = new System.Drawing.Point(12, 336);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(317, 88);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Set flash parameters";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(9, 53);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 16);
            this.label21.TabIndex = 3;
            this.label21.Text = "DATA:";
            this.label21.DoubleClick += new System.EventHandler(this.Set_Flash_Param);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 16);
            this.label20.TabIndex = 2;
            this.label20.Text = "ID:";
            // 
            // tb_flash_data
            // 
            this.tb_flash_data.Location = new System.Drawing.Point(58, 50);
            this.tb_flash_data.Name = "tb_flash_data";
            this.tb_flash_data.Size = new System.Drawing.Size(100, 26);
            this.tb_flash_data.TabIndex = 1;
            // 
            // tb_flash_id
            // 
            this.tb_flash_id.Location = new System.Drawing.Point(58, 22);
            this.tb_flash_id.Name = "tb_flash_id";
            this.tb_flash_id.Size = new System.Drawing.Size(100, 26);
            this.tb_flash_id.TabIndex = 0;
            // 
            // bt_uart_pass
            // 
            this.bt_uart_pass.Location = new System.Drawing.Point(12, 179);
            this.bt_uart_pass.Name = "bt_uart_pass";
            this.bt_uart_pass.Size = new System.Drawing.Size(153, 45);
            this.bt_uart_pass.TabIndex = 6;
            this.bt_uart_pass.Text = "Serial Passthrough";
            this.bt_uart_pass.UseVisualStyleBackColor = true;
            this.bt_uart_pass.Click += new System.EventHandler(this.bt_uart_pass_Click);
            // 
            // bt_pod_offset
            // 
            this.bt_pod_offset.Location = new System.Drawing.Point(173, 73);
            this.bt_pod_offset.Name = "bt_pod_offset";
            this.bt_pod_offset.Size = new System.Drawing.Size(153, 45);
            this.bt_pod_offset.TabIndex = 3;
            this.bt_pod_offset.Text = "Set Home Position";
            this.bt_pod_offset.UseVisualStyleBackColor = true;
            this.bt_pod_offset.Click += new System.EventHandler(this.bt_pod_offset_Click);
            // 
            // bt_ir_correct
            // 
            this.bt_ir_correct.Location = new System.Drawing.Point(173, 126);
            this.bt_ir_correct.Name = "bt_ir_correct";
            this.bt_ir_correct.Size = new System.Drawing.Size(153, 45);
            this.bt_ir_correct.TabIndex = 0;
            this.bt_ir_correct.Text = "Calibrate IR";
            this.bt_ir_correct.UseVisualStyleBackColor = true;
            this.bt_ir_correct.Click += new System.EventHandler(this.bt_ir_correct_Click);
            // 
            // tb_send
            // 
            this.tb_send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_send.Location = new System.Drawing.Point(1650, 895);
            this.tb_send.Multiline = true;
            this.tb_send.Name = "tb_send";
            this.tb_send.Size = new System.Drawing.Size(143, 73);
            this.tb_send.TabIndex = 9;
            this.tb_send.Visible = false;
            // 
            // bt_send
            // 
            this.bt_send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_send.Location = new System.Drawing.Point(1804, 926);
            this.bt_send.Name = "bt_send";
            this.bt_send.Size = new System.Drawing.Size(75, 42);
            this.bt_send.TabIndex = 10;
            this.bt_send.Text = "Send";
            this.bt_send.UseVisualStyleBackColor = true;
            this.bt_send.Visible = false;
            this.bt_send.Click += new System.EventHandler(this.bt_send_Click);
            // 
            // tb_receive
            // 
            this.tb_receive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_receive.Location = new System.Drawing.Point(1333, 895);
            this.tb_receive.Multiline = true;
            this.tb_receive.Name = "tb_receive";
            this.tb_receive.Size = new System.Drawing.Size(138, 73);
            this.tb_receive.TabIndex = 11;
            this.tb_receive.Visible = false;
            // 
            // cb_receive_dis
            // 
            this.cb_receive_dis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_receive_dis.AutoSize = true;
            this.cb_receive_dis.Location = new System.Drawing.Point(1489, 948);
            this.cb_receive_dis.Name = "cb_receive_dis";
            this.cb_receive_dis.Size = new System.Drawing.Size(147, 20);
            this.cb_receive_dis.TabIndex = 12;
            this.cb_receive_dis.Text = "Receive display";
            this.cb_receive_dis.UseVisualStyleBackColor = true;
            this.cb_receive_dis.Visible = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox8.Controls.Add(this.lb_zoompos);
            this.groupBox8.Controls.Add(this.label46);
            this.groupBox8.Controls.Add(this.lb_height);
            this.groupBox8.Controls.Add(this.label34);
            this.groupBox8.Controls.Add(this.lb_lati);
            this.groupBox8.Controls.Add(this.lb_longi);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Controls.Add(this.lb_track_state);
            this.groupBox8.Controls.Add(this.label31);
            this.groupBox8.Controls.Add(this.lb_video);
            this.groupBox8.Controls.Add(this.label30);
            this.groupBox8.Controls.Add(this.lb_pitch_angle);
            this.groupBox8.Controls.Add(this.lb_yaw_angle);
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Location = new System.Drawing.Point(12, 880);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(1176, 98);
            this.groupBox8.TabIndex = 19;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Work state";
            // 
            // lb_zoompos
            // 
            this.lb_zoompos.AutoSize = true;
            this.lb_zoompos.Location = new System.Drawing.Point(917, 56);
            this.lb_zoompos.Name = "lb_zoompos";
            this.lb_zoompos.Size = new System.Drawing.Size(32, 16);
            this.lb_zoompos.TabIndex = 15;
            this.lb_zoompos.Text = "0.0";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(857, 56);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 16);
            this.label46.TabIndex = 14;
            this.label46.Text = "Zoom:";
            // 
            // lb_height
            // 
            this.lb_height.AutoSize = true;
            this.lb_height.Location = new System.Drawing.Point(999, 31);
            this.lb_height.Name = "lb_height";
            this.lb_height.Size = new System.Drawing.Size(32, 16);
            this.lb_height.TabIndex = 13;
            this.lb_height.Text = "0.0";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(857, 31);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(136, 16);
            this.label34.TabIndex = 12;
            this.label34.Text = "Target altitude:";
            // 
            // lb_lati
            // 
            this.lb_lati.AutoSize = true;
            this.lb_lati.Location = new System.Drawing.Point(663, 56);
            this.lb_lati.Name = "lb_lati";
            this.lb_lati.Size = new System.Drawing.Size(32, 16);
            this.lb_lati.TabIndex = 11;
            this.lb_lati.Text = "0.0";
            // 
            // lb_longi
            // 
            this.lb_longi.AutoSize = true;
            this.lb_longi.Location = new System.Drawing.Point(680, 31);
            this.lb_longi.Name = "lb_longi";
            this.lb_longi.Size = new System.Drawing.Size(32, 16);
            this.lb_longi.TabIndex = 10;
            this.lb_longi.Text = "0.0";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(511, 56);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(136, 16);
            this.label33.TabIndex = 9;
            this.label33.Text = "Target latitude:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(511, 31);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(144, 16);
            this.label32.TabIndex = 8;
            this.label32.Text = "Target longitude:";
            // 
            // lb_track_state
            // 
            this.lb_track_state.AutoSize = true;
            this.lb_track_state.Location = new System.Drawing.Point(310, 56);
            this.lb_track_state.Name = "lb_track_state";
            this.lb_track_state.Size = new System.Drawing.Size(40, 16);
            this.lb_track_state.TabIndex = 7;
            this.lb_track_state.Text = "stop";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(239, 56);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(56, 16);
            this.label31.TabIndex = 6;
            this.label31.Text = "Track:";
            // 
            // lb_video
            // 
            this.lb_video.AutoSize = true;
            this.lb_video.Location = new System.Drawing.Point(310, 31);
            this.lb_video.Name = "lb_video";
            this.lb_video.Size = new System.Drawing.Size(88, 16);
            this.lb_video.TabIndex = 5;
            this.lb_video.Text = "Visible+IR";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(239, 31);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(56, 16);
            this.label30.TabIndex = 4;
            this.label30.Text = "Image:";
            // 
            // lb_pitch_angle
            // 
            this.lb_pitch_angle.AutoSize = true;
            this.lb_pitch_angle.Location = new System.Drawing.Point(135, 56);
            this.lb_pitch_angle.Name = "lb_pitch_angle";
            this.lb_pitch_angle.Size = new System.Drawing.Size(32, 16);
            this.lb_pitch_angle.TabIndex = 3;
            this.lb_pitch_angle.Tag = "";
            this.lb_pitch_angle.Text = "0.0";
            // 
            // lb_yaw_angle
            // 
            this.lb_yaw_angle.AutoSize = true;
            this.lb_yaw_angle.Location = new System.Drawing.Point(135, 31);
            this.lb_yaw_angle.Name = "lb_yaw_angle";
            this.lb_yaw_angle.Size = new System.Drawing.Size(32, 16);
            this.lb_yaw_angle.TabIndex = 2;
            this.lb_yaw_angle.Text = "0.0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(7, 56);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(104, 16);
            this.label29.TabIndex = 1;
            this.label29.Text = "Pitch angle:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(7, 31);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(88, 16);
            this.label28.TabIndex = 0;
            this.label28.Text = "Yaw angle:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.videoSourcePlayer);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.groupBox8);
            this.panel1.Controls.Add(this.cb_receive_dis);
            this.panel1.Controls.Add(this.tb_receive);
            this.panel1.Controls.Add(this.bt_send);
            this.panel1.Controls.Add(this.tb_send);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1884, 981);
            this.panel1.TabIndex = 20;
            // 
            // videoSourcePlayer
            // 
            this.videoSourcePlayer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.videoSourcePlayer.Location = new System.Drawing.Point(12, 10);
            this.videoSourcePlayer.Name = "videoSourcePlayer";
            this.videoSourcePlayer.Size = new System.Drawing.Size(1504, 846);
            this.videoSourcePlayer.TabIndex = 31;
            this.videoSourcePlayer.TabStop = false;
            this.videoSourcePlayer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.videoSourcePlayer_MouseClick);
            this.videoSourcePlayer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.videoSourcePlayer_MouseDoubleClick);
            this.videoSourcePlayer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.videoSourcePlayer_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // num_zoom_speed
            // 
            this.num_zoom_speed.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Gimbal_Control.Properties.Settings.Default, "num_zoom_speed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.num_zoom_speed.Location = new System.Drawing.Point(192, 125);
            this.num_zoom_speed.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.num_zoom_speed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_zoom_speed.Name = "num_zoom_speed";
            this.num_zoom_speed.Size = new System.Drawing.Size(49, 26);
            this.num_zoom_speed.TabIndex = 22;
            this.num_zoom_speed.Value = global::Gimbal_Control.Properties.Settings.Default.num_zoom_speed;
            // 
            // cb_fuse
            // 
            this.cb_fuse.AutoSize = true;
            this.cb_fuse.Location = new System.Drawing.Point(18, 176);
            this.cb_fuse.Name = "cb_fuse";
            this.cb_fuse.Size = new System.Drawing.Size(59, 20);
            this.cb_fuse.TabIndex = 23;
            this.cb_fuse.Text = "fuse";
            this.cb_fuse.UseVisualStyleBackColor = true;
            this.cb_fuse.CheckedChanged += new System.EventHandler(this.cb_fuse_CheckedChanged);
            // 
            // Gimbal_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1884, 981);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Gimbal_Control";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gimbal Control V1.5";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pod_FormClosing);
            this.Load += new System.EventHandler(this.pod_Load);
            this.SizeChanged += new System.EventHandler(this.pod_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pod_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pod_KeyUp);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_pod_pitch_angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pod_yaw_angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.tc_video.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tc_control.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_joy_speed_sen)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_track_sec_speed)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_plane_roll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_plane_pitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_plane_yaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ahrs_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ahrs_latitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ahrs_longitude)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoSourcePlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_zoom_speed)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button bt_serial;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button bt_pod_left;
        private System.Windows.Forms.Button bt_pod_down;
        private System.Windows.Forms.Button bt_pod_right;
        private System.Windows.Forms.Button bt_pod_up;
        private System.Windows.Forms.NumericUpDown num_speed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bt_pod_stop;
        private System.Windows.Forms.Button bt_track_stop;
        private System.Windows.Forms.Button bt_track_start;
        private System.Windows.Forms.ComboBox cb_track_size;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_imag_sw;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bt_kj_zoom_near;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bt_kj_zoom_far;
        private System.Windows.Forms.Button bt_kj_recoder;
        private System.Windows.Forms.Button bt_kj_photo;
        private System.Windows.Forms.ComboBox cb_ir_color;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_send;
        private System.Windows.Forms.Button bt_send;
        private System.Windows.Forms.TextBox tb_receive;
        private System.Windows.Forms.CheckBox cb_receive_dis;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button bt_ir_correct;
        private System.Windows.Forms.Button bt_pod_motor_power;
        private System.Windows.Forms.Button bt_pod_yaw_follow;
        private System.Windows.Forms.Button bt_pod_set_angle;
        private System.Windows.Forms.NumericUpDown num_pod_pitch_angle;
        private System.Windows.Forms.NumericUpDown num_pod_yaw_angle;
        private System.Windows.Forms.Button bt_pod_goto_zero;
        private System.Windows.Forms.Button bt_pod_calib_gyro;
        private System.Windows.Forms.Button bt_pod_offset;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown num_ahrs_longitude;
        private System.Windows.Forms.CheckBox cb_ahrs_send;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dt_ahrs_time;
        private System.Windows.Forms.NumericUpDown num_ahrs_height;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown num_ahrs_latitude;
        private System.Windows.Forms.Button bt_uart_pass;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tb_flash_data;
        private System.Windows.Forms.TextBox tb_flash_id;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button bt_pid_set;
        private System.Windows.Forms.TextBox tb_pid_d;
        private System.Windows.Forms.TextBox tb_pid_i;
        private System.Windows.Forms.TextBox tb_pid_p;
        private System.Windows.Forms.Button bt_save_pid;
        private System.Windows.Forms.ComboBox cb_pid_id;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tb_track_point_y;
        private System.Windows.Forms.TextBox tb_track_point_x;
        private System.Windows.Forms.Button bt_open_video;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lb_pitch_angle;
        private System.Windows.Forms.Label lb_yaw_angle;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lb_video;
        private System.Windows.Forms.Label lb_height;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lb_lati;
        private System.Windows.Forms.Label lb_longi;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lb_track_state;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button bt_launch_height;
        private System.Windows.Forms.NumericUpDown num_plane_roll;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown num_plane_pitch;
        private System.Windows.Forms.NumericUpDown num_plane_yaw;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bt_auto_pid;
        private System.Windows.Forms.Button bt_uart_pass_IR;
        private System.Windows.Forms.CheckBox cb_timer_cmd;
        private System.Windows.Forms.Button bt_kj_defog;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cb_joy_yawmode_bt;
        private System.Windows.Forms.ComboBox cb_joy_gohome_bt;
        private System.Windows.Forms.ComboBox cb_joy_video_bt;
        private System.Windows.Forms.ComboBox cb_joy_track_bt;
        private System.Windows.Forms.ComboBox cb_zoom_far;
        private System.Windows.Forms.ComboBox cb_zoom_near;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox cb_joy_pitch;
        private System.Windows.Forms.CheckBox cb_joy_yaw;
        private System.Windows.Forms.Button bt_upgrade;
        private System.Windows.Forms.TrackBar tb_joy_speed_sen;
        private System.Windows.Forms.Label lb_zoompos;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        public System.Windows.Forms.ComboBox cb_bps;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cb_com;
        public System.Windows.Forms.TextBox tb_ip_video;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button bt_pod_yaw_follow_dis;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown num_track_sec_speed;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox videoSourcePlayer;
        private System.Windows.Forms.Button bt_joy_connect;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabControl tc_control;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_udp_mul_con_port;
        private System.Windows.Forms.TextBox tb_udp_mul_tel_port;
        private System.Windows.Forms.TextBox tb_udp_mul_ip;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TabControl tc_video;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cb_video_device;
        private System.Windows.Forms.ComboBox cb_local_ip;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button bt_open_para_set;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.ComboBox cb_joy_colorbar_bt;
        private System.Windows.Forms.ComboBox cb_joy_pip_bt;
        private System.Windows.Forms.ComboBox cb_joy_stoprecord_bt;
        private System.Windows.Forms.ComboBox cb_joy_startrecord_bt;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cb_joy_pho_bt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cb_pip;
        private System.Windows.Forms.CheckBox cb_colorbar;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NumericUpDown num_zoom_speed;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox tb_hi_ip;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox cb_fuse;
    }
}
