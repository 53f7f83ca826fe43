// Stand-in for the maker's ShinkoTechChart library (not available), written from DORBETEC's
// callers: the chart settings (devices, channels, traces), kept in an XML file with XmlSerializer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ShinkoTechChart
{
    public enum LimitMode { LlUHuh_scalCheck }

    public class GraphSystemInfor
    {
        public const string DefaultFile = "GraphSystemInfor.xml";

        /// <summary>Recording on or off: samples are taken and logged only while true.</summary>
        [XmlIgnore]
        public bool Online { get; set; }

        /// <summary>True when the last XMLRead found and read a file.</summary>
        [XmlIgnore]
        public bool SystemFileExists { get; private set; }

        public SystemParamater MySystemParamater { get; set; } = new SystemParamater();

        public void XMLRead(string folder, string file)
        {
            string path = Path.Combine(folder, file == "" ? DefaultFile : file);
            SystemFileExists = false;
            if (!File.Exists(path)) return;
            try
            {
                using (FileStream fs = File.OpenRead(path))
                    MySystemParamater = ((GraphSystemInfor)new XmlSerializer(typeof(GraphSystemInfor)).Deserialize(fs)).MySystemParamater;
                SystemFileExists = true;
            }
            catch (InvalidOperationException) { }   // unreadable file: the caller rebuilds the defaults
        }

        public void XMLWrite(string folder, string file)
        {
            Directory.CreateDirectory(folder);
            using (FileStream fs = File.Create(Path.Combine(folder, file == "" ? DefaultFile : file)))
                new XmlSerializer(typeof(GraphSystemInfor)).Serialize(fs, this);
        }
    }

    public class SystemParamater
    {
        public string Title { get; set; } = "";
        public int DeviceNoMax { get; set; }
        public int ChanelNoMax { get; set; }
        public int DeviceConnect { get; set; }
        public ChartInfor MyChartInfor { get; set; } = new ChartInfor();
        public List<DeviceInfor> DeviceInforList { get; set; } = new List<DeviceInfor>();
        public List<GraphChanelInfor> GraphChanelInforList { get; set; } = new List<GraphChanelInfor>();

        public void AddDevice(DeviceInfor di) { DeviceInforList.Add(di); }
        public void AddGraphChanel(GraphChanelInfor gci) { GraphChanelInforList.Add(gci); }
        public void RemoveGraphChanel() { GraphChanelInforList.Clear(); }
    }

    public class ChartInfor
    {
        /// <summary>Sample interval, in seconds when SampleMode is 1, else in 100 ms units.</summary>
        public int SampleTime { get; set; } = 1;
        public int SampleMode { get; set; } = 1;

        public void SetSampleMode(int mode) { SampleMode = mode; }

        internal int IntervalMs { get { return Math.Max(100, SampleTime * (SampleMode == 1 ? 1000 : 100)); } }
    }

    public class DeviceInfor
    {
        public string DeviceName { get; set; } = "";
        public bool Visible { get; set; } = true;
        public List<ChanelInfor> ChanelInforList { get; set; } = new List<ChanelInfor>();

        public DeviceInfor() { }
        public DeviceInfor(string name, List<ChanelInfor> channels) { DeviceName = name; ChanelInforList = channels; }

        // The device's own flag: DORBETEC turns channels 3/4 back on one by one while the device
        // is off, so it cannot be derived from the channels.
        private bool online;
        public bool GetOnline() { return online; }
        public void SetOnlineAll(bool online) { this.online = online; ChanelInforList.ForEach(c => c.SetOnline(online)); }
    }

    public class ChanelInfor
    {
        public string Name { get; set; } = "";
        public string Unit { get; set; } = "";
        public double LowLimit { get; set; }
        public double HighLimit { get; set; }
        public byte DecimalPoint { get; set; }
        public bool Visible { get; set; } = true;
        public bool logOnly { get; set; }

        private bool online;
        internal double Raw = double.NaN;   // last raw value given to Graph.SetValue; NaN = none

        public ChanelInfor() { }
        public ChanelInfor(string name, string unit) { Name = name; Unit = unit; }

        public bool GetOnline() { return online; }
        public void SetOnline(bool online) { this.online = online; }

        /// <summary>The current value in display units, or NaN when offline or without a value.</summary>
        internal double Value(LimitMode mode)
        {
            if (!online || double.IsNaN(Raw)) return double.NaN;
            double v = Raw / Math.Pow(10, DecimalPoint);
            // LlUHuh_scalCheck: values beyond the scale are shown at the scale end.
            return mode == LimitMode.LlUHuh_scalCheck && HighLimit > LowLimit ? Math.Max(LowLimit, Math.Min(HighLimit, v)) : v;
        }
    }

    public class GraphChanelInfor
    {
        public int DeviceSelected { get; set; }
        public int ChanelSelected { get; set; }
        public double LowAxis { get; set; }
        public double HighAxis { get; set; }
    }
}
