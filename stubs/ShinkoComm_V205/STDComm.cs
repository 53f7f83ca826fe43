// Stand-in for the maker's ShinkoComm_V205 library (not available): a small Modbus RTU
// serial link with only the members DORBETEC calls, written from its callers.
// RWcomm sends one request (function 03, 06 or 10) and returns the raw reply, one char per byte.
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace ShinkoComm_V205
{
    public class STDComm
    {
        private SerialPort sp;

        // Last reply of the calling thread, read back by GetNData.
        [ThreadStatic]
        private static string lastRecv;

        public int SelectProtocol { get; set; } = 3;    // 3 = Modbus RTU (the only protocol made)
        public string Port { get; set; } = "";
        public string BaudRate { get; set; } = "9600";
        public string DataBit { get; set; } = "8";
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBit { get; set; } = StopBits.One;
        public int TimeOut { get; set; } = 1000;        // ms to wait for a whole reply
        public int Sendwait { get; set; }               // ms to wait before each send
        public bool EventsCheck { get; set; }

        public bool PortOpen()
        {
            PortClose();
            try
            {
                sp = new SerialPort(Port, int.Parse(BaudRate), Parity, int.Parse(DataBit), StopBit);
                sp.Open();
                return true;
            }
            catch (Exception)
            {
                sp = null;
                return false;
            }
        }

        public void PortClose()
        {
            try
            {
                if (sp != null && sp.IsOpen) sp.Close();
            }
            catch (Exception) { }
            sp = null;
        }

        public void RecvBufClear()
        {
            if (sp != null && sp.IsOpen) sp.DiscardInBuffer();
        }

        public void SendBufClear()
        {
            if (sp != null && sp.IsOpen) sp.DiscardOutBuffer();
        }

        /// <summary>One request and its reply; "" when no valid reply came within TimeOut.</summary>
        public string RWcomm(string szAddr, string szSub, string szCmd, string szItem, string szData, int retry, string szDtnum, string szBnum = "")
        {
            byte[] req = BuildFrame(szAddr, szCmd, szItem, szData, szDtnum, szBnum);
            string ret = "";
            for (int i = 0; i < Math.Max(1, retry) && ret == ""; i++)
            {
                if (Sendwait > 0) Thread.Sleep(Sendwait);
                sp.DiscardInBuffer();
                sp.Write(req, 0, req.Length);
                ret = ReadReply(req[0]);
            }
            lastRecv = ret;
            return ret;
        }

        /// <summary>Word n (1-based) of a 03 reply as 4 upper-case hex digits; "" when out of range.</summary>
        public string GetNData(string strRecv = null, int n = 0)
        {
            string s = strRecv ?? lastRecv;
            int idx = 3 + 2 * (Math.Max(1, n) - 1);
            if (s == null || idx + 1 >= s.Length - 2) return "";
            return ((int)s[idx]).ToString("X2") + ((int)s[idx + 1]).ToString("X2");
        }

        private static byte[] BuildFrame(string szAddr, string szCmd, string szItem, string szData, string szDtnum, string szBnum)
        {
            byte cmd = Convert.ToByte(szCmd, 16);
            string hex = Convert.ToByte(szAddr, 16).ToString("X2") + cmd.ToString("X2") + szItem;
            if (cmd == 0x06)
            {
                hex += szData;
            }
            else if (cmd == 0x10)
            {
                int bc = szBnum == "" ? 2 * Convert.ToInt32(szDtnum, 16) : Convert.ToInt32(szBnum, 16);
                hex += szDtnum + bc.ToString("X2") + szData.PadRight(2 * bc, '0').Substring(0, 2 * bc);
            }
            else
            {
                hex += szDtnum;
            }
            byte[] f = new byte[hex.Length / 2 + 2];
            for (int i = 0; i < f.Length - 2; i++) f[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            ushort crc = Crc16(f, f.Length - 2);
            f[f.Length - 2] = (byte)crc;
            f[f.Length - 1] = (byte)(crc >> 8);
            return f;
        }

        // Reads one reply framed by its length (03: 5+bc, 06/10: 8, exception: 5) within TimeOut.
        private string ReadReply(byte slave)
        {
            byte[] buf = new byte[300];
            int cnt = 0;
            int need = 5;
            Stopwatch sw = Stopwatch.StartNew();
            while (cnt < need)
            {
                int left = TimeOut - (int)sw.ElapsedMilliseconds;
                if (left <= 0) return "";
                sp.ReadTimeout = left;
                try
                {
                    cnt += sp.Read(buf, cnt, need - cnt);
                }
                catch (TimeoutException)
                {
                    return "";
                }
                if (cnt >= 3)
                {
                    if ((buf[1] & 0x80) != 0) need = 5;
                    else if (buf[1] == 0x03) need = 5 + buf[2];
                    else need = 8;
                }
            }
            if (buf[0] != slave || Crc16(buf, need - 2) != (ushort)(buf[need - 2] | (buf[need - 1] << 8))) return "";
            char[] c = new char[need];
            for (int i = 0; i < need; i++) c[i] = (char)buf[i];
            return new string(c);
        }

        // CRC-16/MODBUS: reflected polynomial 0xA001, initial value 0xFFFF.
        private static ushort Crc16(byte[] data, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
