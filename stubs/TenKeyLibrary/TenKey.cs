// Stand-in for the maker's TenKeyLibrary (not available), written from DORBETEC's callers:
// TenKey holds the data types, Tenkey is the numeric keypad dialog that lets the user enter a
// value within [LowLimit, HighLimit] and raises SettingChanged once when it closes.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TenKeyLibrary
{
    public class TenKey
    {
        public enum EDispMode { MODE_DEC, e16U }

        public class TenKeyDataInfor
        {
            public string Title = "";
            public EDispMode DispMpde = EDispMode.MODE_DEC;
            public int DecimalPoint;
            public int Tag1, Tag2, Tag3;
            public double CurrentValue;
            public double LowLimit;
            public double HighLimit;
            public double NewValue;
        }

        public class SettingChangeEventArgs : EventArgs
        {
            public bool ResultOk;
            public TenKeyDataInfor dataInfor;
        }
    }

    public class Tenkey : Form
    {
        public delegate void SettingEventHandler(object sender, TenKey.SettingChangeEventArgs e);
        public event SettingEventHandler SettingChanged;

        private readonly TenKey.TenKeyDataInfor info;
        private readonly Label lblValue = new Label();
        private bool resultOk;
        private bool fresh = true;  // the first key replaces the shown current value

        public Tenkey(object owner, TenKey.TenKeyDataInfor info)
        {
            this.info = info;
            Text = info.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(4 * 60 + 10, 6 * 50 + 20);

            Label lblRange = new Label();
            lblRange.SetBounds(5, 5, 4 * 60, 20);
            lblRange.Text = Format(info.LowLimit) + " - " + Format(info.HighLimit);
            Controls.Add(lblRange);
            lblValue.SetBounds(5, 28, 4 * 60, 40);
            lblValue.BorderStyle = BorderStyle.Fixed3D;
            lblValue.TextAlign = ContentAlignment.MiddleRight;
            lblValue.Font = new Font(Font.FontFamily, 16f);
            lblValue.Text = Format(info.CurrentValue);
            Controls.Add(lblValue);

            string[] keys = { "7", "8", "9", "BS", "4", "5", "6", "CLR", "1", "2", "3", "-", "0", ".", "OK", "Cancel" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button b = new Button();
                b.Text = keys[i];
                b.SetBounds(5 + (i % 4) * 60, 75 + (i / 4) * 55, 56, 50);
                b.Enabled = !(keys[i] == "." && info.DecimalPoint <= 0) && !(keys[i] == "-" && info.LowLimit >= 0);
                b.Click += Key_Click;
                Controls.Add(b);
            }
        }

        private string Format(double v)
        {
            return v.ToString("F" + Math.Max(0, info.DecimalPoint), CultureInfo.InvariantCulture);
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string k = ((Button)sender).Text;
            string t = fresh ? "" : lblValue.Text;
            fresh = false;
            lblValue.ForeColor = ForeColor;
            switch (k)
            {
                case "OK":
                    double v;
                    if (double.TryParse(lblValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out v)
                        && v >= info.LowLimit && v <= info.HighLimit)
                    {
                        info.NewValue = Math.Round(v, Math.Max(0, info.DecimalPoint));
                        resultOk = true;
                        Close();
                    }
                    else
                    {
                        lblValue.ForeColor = Color.Red;   // out of range: shown red until the next key
                    }
                    return;
                case "Cancel": Close(); return;
                case "CLR": t = ""; break;
                case "BS": t = t.Length > 0 ? t.Substring(0, t.Length - 1) : ""; break;
                case "-": t = t.StartsWith("-") ? t.Substring(1) : "-" + t; break;
                case ".": if (!t.Contains(".")) t += "."; break;
                default:
                    int dot = t.IndexOf('.');
                    if (dot < 0 || t.Length - dot - 1 < info.DecimalPoint) t += k;
                    break;
            }
            lblValue.Text = t;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (!resultOk) info.NewValue = info.CurrentValue;
            TenKey.SettingChangeEventArgs args = new TenKey.SettingChangeEventArgs();
            args.ResultOk = resultOk;
            args.dataInfor = info;
            if (SettingChanged != null) SettingChanged(this, args);
        }
    }
}
