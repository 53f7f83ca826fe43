// Stand-in for the maker's ShinkoTechChart.Graph control (not available), written from
// DORBETEC's callers: a small trend chart. Every sample interval, while started and Online, it
// takes the current values of all channels, draws the selected traces against time (GDI+ in
// OnPaint) and appends the values to a daily CSV file in the logging folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ShinkoTechChart
{
    public class Graph : UserControl
    {
        private const int MaxSamples = 2000;
        private static readonly Color[] Colors = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta,
            Color.Olive, Color.Navy, Color.Maroon, Color.DarkCyan, Color.Gray, Color.DeepPink, Color.SaddleBrown, Color.Black };

        private readonly Timer timer = new Timer();
        private readonly List<DateTime> times = new List<DateTime>();
        private readonly List<double[][]> samples = new List<double[][]>();   // [device][channel]
        private string loggingPath = "";

        public GraphSystemInfor MyGraphSystemInfor { get; set; } = new GraphSystemInfor();
        public bool DebugMode { get; set; }
        public string XmlSaveFolderPath { get; private set; } = "";
        public LimitMode GraphLimitMode { get; set; }

        public Graph()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            timer.Tick += (s, e) => Sample();
        }

        public void SetLoggingPath(string folder) { loggingPath = folder; }
        public void SetXmlSaveFolderPath(string folder) { XmlSaveFolderPath = folder; }

        /// <summary>Takes the settings in MyGraphSystemInfor (sample interval, traces) and redraws.</summary>
        public void InitializeUI()
        {
            timer.Interval = MyGraphSystemInfor.MySystemParamater.MyChartInfor.IntervalMs;
            Invalidate();
        }

        public void StartChart(bool start)
        {
            timer.Interval = MyGraphSystemInfor.MySystemParamater.MyChartInfor.IntervalMs;
            timer.Enabled = start;
        }

        private ChanelInfor Ch(int dev, int slot) { return MyGraphSystemInfor.MySystemParamater.DeviceInforList[dev].ChanelInforList[slot]; }

        public void SetValue(int dev, int slot, int raw) { Ch(dev, slot).Raw = raw; }
        public void SetValue(int dev, int slot, string text)
        {
            int v;
            Ch(dev, slot).Raw = int.TryParse(text, out v) ? v : double.NaN;
        }
        public void SetDecimalPoint(int dev, int slot, byte dp) { Ch(dev, slot).DecimalPoint = dp; }
        public void SetUnit(int dev, int slot, string unit) { Ch(dev, slot).Unit = unit; }
        public void SetScalLow(int dev, int slot, int raw) { Ch(dev, slot).LowLimit = raw / Math.Pow(10, Ch(dev, slot).DecimalPoint); }
        public void SetScalHigh(int dev, int slot, int raw) { Ch(dev, slot).HighLimit = raw / Math.Pow(10, Ch(dev, slot).DecimalPoint); }

        // One sample of every channel: kept for drawing and appended to the log while Online.
        private void Sample()
        {
            timer.Interval = MyGraphSystemInfor.MySystemParamater.MyChartInfor.IntervalMs;
            if (!MyGraphSystemInfor.Online) return;
            List<DeviceInfor> devs = MyGraphSystemInfor.MySystemParamater.DeviceInforList;
            double[][] s = devs.Select(d => d.ChanelInforList.Select(c => c.Value(GraphLimitMode)).ToArray()).ToArray();
            DateTime now = DateTime.Now;
            times.Add(now);
            samples.Add(s);
            if (times.Count > MaxSamples) { times.RemoveAt(0); samples.RemoveAt(0); }
            Log(now, devs, s);
            Invalidate();
        }

        private void Log(DateTime now, List<DeviceInfor> devs, double[][] s)
        {
            if (loggingPath == "") return;
            Directory.CreateDirectory(loggingPath);
            string path = Path.Combine(loggingPath, "Graph_" + now.ToString("yyyyMMdd") + ".csv");
            StringBuilder sb = new StringBuilder();
            if (!File.Exists(path))
            {
                sb.Append("Time");
                foreach (DeviceInfor d in devs)
                    foreach (ChanelInfor c in d.ChanelInforList) sb.Append(",").Append(d.DeviceName + " " + c.Name + " [" + c.Unit + "]");
                sb.AppendLine();
            }
            sb.Append(now.ToString("yyyy/MM/dd HH:mm:ss"));
            for (int d = 0; d < s.Length; d++)
                for (int c = 0; c < s[d].Length; c++)
                    sb.Append(",").Append(double.IsNaN(s[d][c]) ? "" : s[d][c].ToString("F" + devs[d].ChanelInforList[c].DecimalPoint, CultureInfo.InvariantCulture));
            sb.AppendLine();
            File.AppendAllText(path, sb.ToString(), Encoding.UTF8);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            SystemParamater p = MyGraphSystemInfor.MySystemParamater;
            Rectangle area = new Rectangle(50, 25, Math.Max(10, Width - 230), Math.Max(10, Height - 50));
            g.DrawString(p.Title, Font, Brushes.Black, 50, 5);
            g.DrawRectangle(Pens.Gray, area);
            if (times.Count > 0)
            {
                g.DrawString(times[0].ToString("HH:mm:ss"), Font, Brushes.Black, area.Left, area.Bottom + 3);
                g.DrawString(times[times.Count - 1].ToString("HH:mm:ss"), Font, Brushes.Black, area.Right - 50, area.Bottom + 3);
            }
            int n = Math.Min(times.Count, area.Width);   // newest samples, one pixel apart at most
            for (int t = 0; t < p.GraphChanelInforList.Count; t++)
            {
                GraphChanelInfor gc = p.GraphChanelInforList[t];
                if (gc.DeviceSelected >= p.DeviceInforList.Count || gc.ChanelSelected >= p.DeviceInforList[gc.DeviceSelected].ChanelInforList.Count) continue;
                DeviceInfor dev = p.DeviceInforList[gc.DeviceSelected];
                ChanelInfor ch = dev.ChanelInforList[gc.ChanelSelected];
                if (!dev.Visible || !ch.Visible || ch.logOnly) continue;
                using (Pen pen = new Pen(Colors[t % Colors.Length]))
                using (SolidBrush br = new SolidBrush(pen.Color))
                {
                    double span = gc.HighAxis > gc.LowAxis ? gc.HighAxis - gc.LowAxis : 1;
                    PointF? last = null;
                    for (int i = 0; i < n; i++)
                    {
                        double[][] s = samples[times.Count - n + i];
                        double v = gc.DeviceSelected < s.Length && gc.ChanelSelected < s[gc.DeviceSelected].Length ? s[gc.DeviceSelected][gc.ChanelSelected] : double.NaN;
                        if (double.IsNaN(v)) { last = null; continue; }
                        float y = area.Bottom - (float)(Math.Max(0, Math.Min(1, (v - gc.LowAxis) / span)) * area.Height);
                        PointF pt = new PointF(area.Left + (n > 1 ? (float)i * area.Width / (n - 1) : 0), y);
                        if (last.HasValue) g.DrawLine(pen, last.Value, pt);
                        last = pt;
                    }
                    double cur = ch.Value(GraphLimitMode);
                    string txt = dev.DeviceName + " " + ch.Name + ": " + (double.IsNaN(cur) ? "----" : cur.ToString("F" + ch.DecimalPoint)) + " " + ch.Unit;
                    g.DrawString(txt, Font, br, area.Right + 10, area.Top + t * (Font.Height + 2));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
