using System;

namespace Gimbal_Control
{
    /// <summary>
    /// 通信协议: packs the command frames the form sends and decodes the telemetry it receives.
    /// Every frame is 0x55 0xAA 0xDC, a length byte whose low 6 bits count the bytes from the
    /// length byte to the check byte, a type byte, the data, and a check byte: the XOR of every
    /// byte from the length byte to the last data byte.
    /// </summary>
    class Protocol_Class
    {
        public const byte TYPE_MAIN = 0x30;     //主报文 pack_buf[0], 20 bytes
        public const byte TYPE_SECOND = 0x31;   //副报文 pack_buf[1], 16 bytes
        public const byte TYPE_AHRS = 0x32;     //姿态报文 pack_buf[2], 43 bytes
        public const byte TYPE_UV = 0x33;       //透传 pack_buf[3], 8 bytes
        public const byte TYPE_FLASH = 0x34;    //flash参数 pack_buf[3], 8 bytes
        public const byte TYPE_PID = 0x35;      //PID参数 pack_buf[3], 19 bytes
        public const byte TYPE_X = 0x36;        //扩展命令 pack_buf[3], 32 bytes
        public const byte TYPE_TELEMETRY = 0x40;
        public const byte TYPE_UPGRADE = 0x14;

        public int pack_id = 0;
        public int pack_len = 20;
        public byte[][] pack_buf = { new byte[20], new byte[16], new byte[43], new byte[32] };

        public A1_Class a1 = new A1_Class();
        public A2_Class a2 = new A2_Class();
        public C1_Class c1 = new C1_Class();
        public C2_Class c2 = new C2_Class();
        public E1_Class e1 = new E1_Class();
        public E2_Class e2 = new E2_Class();
        public M_Class m = new M_Class();
        public Uv_Class uv = new Uv_Class();
        public Flash_Class flash = new Flash_Class();
        public Pid_Class pid = new Pid_Class();
        public X_Class x = new X_Class();
        public T1_Class t1 = new T1_Class();
        public F1_Class f1 = new F1_Class();
        public B1_Class b1 = new B1_Class();
        public D1_Class d1 = new D1_Class();

        /// <summary>伺服控制: state 1 carries speeds, state 11 angles (360° = 65536).</summary>
        public class A1_Class
        {
            public byte state;
            public byte motor_power;
            public byte follow;
            public short speed_yaw, speed_pitch;
            public short angle_yaw, angle_pitch;
        }

        public class A2_Class { public byte cmd; }

        /// <summary>相机控制: cmd1 8/9 zoom, 0 stop; speed is the zoom speed or the command's value.</summary>
        public class C1_Class
        {
            public byte cmd1;
            public byte speed;
            public byte video;
            public byte recoder;
        }

        public class C2_Class
        {
            public byte cmd;
            public byte defog;
        }

        /// <summary>跟踪控制</summary>
        public class E1_Class
        {
            public byte cmd;
            public byte video;
            public byte parameter1, parameter2;
        }

        /// <summary>点跟踪: para1, para2 are x, y with the 1920×1080 image centre at 0,0.</summary>
        public class E2_Class
        {
            public byte cmd;
            public short para1, para2;
        }

        public class M_Class
        {
            public DateTime gps_time;
            public float longitude, latitude, height;
        }

        public class Uv_Class
        {
            public byte save;
            public byte protocol_type;
        }

        public class Flash_Class
        {
            public byte id;
            public byte data;
        }

        public class Pid_Class
        {
            public byte save;
            public byte id;
            public float[] pid = new float[3];
        }

        public class X_Class { public byte cmd; }

        /// <summary>目标位置: longitude, latitude (double) and altitude (float).</summary>
        public class T1_Class
        {
            public byte[] buf = new byte[22];
            public double aim_longi, aim_lati;
            public float aim_height;

            public void Pro()
            {
                aim_longi = BitConverter.ToDouble(buf, 0);
                aim_lati = BitConverter.ToDouble(buf, 8);
                aim_height = BitConverter.ToSingle(buf, 16);
            }
        }

        /// <summary>跟踪状态: 0 stop, 1 search, 2 tracking, 3 missing.</summary>
        public class F1_Class
        {
            public byte[] buf = new byte[1];
            public byte track_state;

            public void Pro()
            {
                track_state = buf[0];
            }
        }

        /// <summary>姿态角: yaw and pitch in degrees, sent as a 16-bit turn.</summary>
        public class B1_Class
        {
            public byte[] buf = new byte[6];
            public float yaw_angle, pitch_angle;

            public void Pro()
            {
                yaw_angle = BitConverter.ToInt16(buf, 0) * 360.0f / 65536;
                pitch_angle = BitConverter.ToInt16(buf, 2) * 360.0f / 65536;
            }
        }

        /// <summary>相机状态: video 0 visible, 1 IR, 2 2K; zoompos the zoom ratio, 1 until told.</summary>
        public class D1_Class
        {
            public byte[] buf = new byte[12];
            public byte video;
            public float zoompos = 1;

            public void Pro()
            {
                video = buf[0];
                zoompos = BitConverter.ToSingle(buf, 1);
            }
        }

        /// <summary>主报文: a1, c1 and e1 into pack_buf[0].</summary>
        public void Pack()
        {
            byte[] b = Begin(0, 20);
            b[5] = a1.state;
            b[6] = (byte)((a1.motor_power & 1) | (a1.follow & 1) << 1);
            Put(b, 7, a1.state == 11 ? a1.angle_yaw : a1.speed_yaw);
            Put(b, 9, a1.state == 11 ? a1.angle_pitch : a1.speed_pitch);
            b[11] = c1.cmd1;
            b[12] = c1.speed;
            b[13] = c1.video;
            b[14] = c1.recoder;
            b[15] = e1.cmd;
            b[16] = e1.video;
            b[17] = e1.parameter1;
            b[18] = e1.parameter2;
            End(b, 20, TYPE_MAIN);
        }

        /// <summary>副报文: a2, c2 and e2 into pack_buf[1].</summary>
        public void Pack2()
        {
            byte[] b = Begin(1, 16);
            b[5] = a2.cmd;
            b[6] = c2.cmd;
            b[7] = c2.defog;
            b[8] = e2.cmd;
            Put(b, 9, e2.para1);
            Put(b, 11, e2.para2);
            End(b, 16, TYPE_SECOND);
        }

        /// <summary>姿态报文: GPS time and position into pack_buf[2].</summary>
        public void Pack3()
        {
            byte[] b = Begin(2, 43);
            Put(b, 5, (short)m.gps_time.Year);
            b[7] = (byte)m.gps_time.Month;
            b[8] = (byte)m.gps_time.Day;
            b[9] = (byte)m.gps_time.Hour;
            b[10] = (byte)m.gps_time.Minute;
            b[11] = (byte)m.gps_time.Second;
            Put(b, 12, (short)m.gps_time.Millisecond);
            Put(b, 14, m.longitude);
            Put(b, 18, m.latitude);
            Put(b, 22, m.height);
            End(b, 43, TYPE_AHRS);
        }

        public void Pack_uv()
        {
            byte[] b = Begin(3, 8);
            b[5] = uv.save;
            b[6] = uv.protocol_type;
            End(b, 8, TYPE_UV);
        }

        public void Pack_Flash()
        {
            byte[] b = Begin(3, 8);
            b[5] = flash.id;
            b[6] = flash.data;
            End(b, 8, TYPE_FLASH);
        }

        /// <summary>PID: bit 7 of the first data byte is save, the low bits the loop id.</summary>
        public void Pack_pid()
        {
            byte[] b = Begin(3, 19);
            b[5] = (byte)((pid.save & 1) << 7 | (pid.id & 0x7f));
            for (int i = 0; i < 3; i++)
                Put(b, 6 + i * 4, pid.pid[i]);
            End(b, 19, TYPE_PID);
        }

        /// <summary>扩展命令: cmd 0x03 opens the firmware upgrade.</summary>
        public void Pack_X()
        {
            byte[] b = Begin(3, 32);
            b[5] = x.cmd;
            End(b, 32, TYPE_X);
        }

        byte[] Begin(int index, int len)
        {
            byte[] b = pack_buf[index];
            Array.Clear(b, 0, len);
            return b;
        }

        static void End(byte[] b, int len, byte type)
        {
            b[0] = 0x55;
            b[1] = 0xAA;
            b[2] = 0xDC;
            b[3] = (byte)((len - 3) & 0x3f);
            b[4] = type;
            b[len - 1] = Check(b, len);
        }

        /// <summary>XOR of the length byte through the last data byte of a len-byte frame.</summary>
        public static byte Check(byte[] b, int len)
        {
            byte cs = 0;
            for (int i = 3; i < len - 1; i++)
                cs ^= b[i];
            return cs;
        }

        static void Put(byte[] b, int at, short v)
        {
            b[at] = (byte)v;
            b[at + 1] = (byte)(v >> 8);
        }

        static void Put(byte[] b, int at, float v)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(v), 0, b, at, 4);
        }
    }
}
