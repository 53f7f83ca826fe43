/*
 * Edits the option settings of one device in a dialog: model (four or two channels), serial
 * communication, wiring, heater alarm, event option, and the input and output type of each
 * channel. The constructor sets the texts and fills the fixed lists. Load then calls
 * UpdateOptionDataToForm, which reads the device's values from the task dictionary named by its
 * per-device state, sets the controls, and builds the model code in TxtModel through make_inform;
 * later radio and output-combo changes call make_inform again. On Exchange, BtnChang_Click
 * compares the rebuilt code and heater flag with values captured at load; on a difference,
 * Setopset writes the choices back and CheckIfInTypeChanged reprocesses channels whose input type
 * changed. FormLoadedFlg keeps loading and device switching from triggering the user-change side
 * effects.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace DORBETEC
{
    /// <summary>
    /// Holds one TaskMgr for its lifetime; every read and write of device data goes through it,
    /// indexed by _nDevice and by keys built with Common.GetDicKey.
    /// </summary>
    public class formOptionSet : Form
    {
        /// <summary>
        /// Number of output-type entries loaded into each channel's output combo; it equals the ten
        /// code letters in Outputstr, so any index a combo can hold maps to a letter.
        /// </summary>
        private const ushort OutputTypeMaxNo = 10;

        /// <summary>
        /// Code letter added to the model string for each output-combo index; make_inform reads it
        /// by SelectedIndex, so index 0 adds "R" and index 6 adds "V".
        /// </summary>
        private string[] Outputstr = new string[]{ "R", "S", "C", "T", "A", "0", "V", "1", "2", "3" };

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared task object supplying the per-device state, the data dictionaries and the flag
        /// arrays this form reads and writes; set once in the constructor.
        /// </summary>
        private TaskMgr _task;

        /// <summary>
        /// Set to true by formOptionSet_FormClosing whenever the form closes with any result other
        /// than OK, and exposed through CancelFlag.
        /// </summary>
        private bool _bCancelFlag;

        /// <summary>
        /// Zero-based index of the device being edited; it indexes every per-device array on _task
        /// and is passed to Common.GetDicKey. It stays 0 until DeviceNo is set, and
        /// cmbDeviceNo_SelectedIndexChanged replaces it after load.
        /// </summary>
        private ushort _nDevice;

        private const ushort CH1Index = 0;
        private const ushort CH2Index = 1;
        private const ushort CH3Index = 2;
        private const ushort CH4Index = 3;

        //入力種類
        //出力種類
        private int[] SetData_Input = new int[4];
        /// <summary>
        /// Per-channel values Setopset takes from the controls: input type 0 for M, 1 for A, 2 for
        /// V, and output type as the combo index. CheckIfInTypeChanged compares SetData_Input with
        /// the loaded INType.
        /// </summary>
        private int[] SetData_Output = new int[4];

        /// <summary>
        /// False until Load finishes and lowered again during a device reload, so
        /// ModelSelectCmb_SelectedIndexChanged neither rebuilds the code nor clamps stored values
        /// during programmatic model selection.
        /// </summary>
        private bool FormLoadedFlg;
        //フォーム初期表示完了フラグ
        private string modelText;
        /// <summary>
        /// Heater choice as make_inform last derived it: 0 for none, 1 for either 20A button, 2 for
        /// either 100A button.
        /// </summary>
        private int Heater3PhaseFlag;
        /// <summary>
        /// Raw stored heater value captured at load, which may be 0 to 4. BtnChang_Click treats any
        /// difference from Heater3PhaseFlag as a change, so a stored 3 (shown as 20A, flag 1) is
        /// saved on Exchange even when the model code is unchanged.
        /// </summary>
        private int Heater3PhaseBackup;
        /// <summary>
        /// Disposes the designer container only when called through Dispose(), then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }
        // メモ:以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使って変更してください。  
        // コード エディタを使用して変更しないでください。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formOptionSet));
            this.Infogrb = new System.Windows.Forms.GroupBox();
            this.ModelSelectlbl = new System.Windows.Forms.Label();
            this.ModelSelectCmb = new System.Windows.Forms.ComboBox();
            this.TxtModel = new System.Windows.Forms.TextBox();
            this.modellbl = new System.Windows.Forms.Label();
            this.OutputGrB = new System.Windows.Forms.GroupBox();
            this.Ch4OutputCmb = new System.Windows.Forms.ComboBox();
            this.Ch4OutputLbl = new System.Windows.Forms.Label();
            this.Ch3OutputCmb = new System.Windows.Forms.ComboBox();
            this.Ch3OutputLbl = new System.Windows.Forms.Label();
            this.Ch2OutputCmb = new System.Windows.Forms.ComboBox();
            this.Ch2OutputLbl = new System.Windows.Forms.Label();
            this.Ch1OutputCmb = new System.Windows.Forms.ComboBox();
            this.Ch1OutputLbl = new System.Windows.Forms.Label();
            this.ComGrb = new System.Windows.Forms.GroupBox();
            this.ComCunet = new System.Windows.Forms.RadioButton();
            this.ComYes = new System.Windows.Forms.RadioButton();
            this.ComNo = new System.Windows.Forms.RadioButton();
            this.EventGrb = new System.Windows.Forms.GroupBox();
            this.EventOutput = new System.Windows.Forms.RadioButton();
            this.EventInput = new System.Windows.Forms.RadioButton();
            this.EventNo = new System.Windows.Forms.RadioButton();
            this.WiringTypeGrb = new System.Windows.Forms.GroupBox();
            this.WiringTypeConnector = new System.Windows.Forms.RadioButton();
            this.WiringTypeScrew = new System.Windows.Forms.RadioButton();
            this.HeaterGrb = new System.Windows.Forms.GroupBox();
            this.Heater100A3Phase = new System.Windows.Forms.RadioButton();
            this.HeaterNo = new System.Windows.Forms.RadioButton();
            this.Heater20A3Phase = new System.Windows.Forms.RadioButton();
            this.Heater100ASingle = new System.Windows.Forms.RadioButton();
            this.Heater20ASingle = new System.Windows.Forms.RadioButton();
            this.BtnExit = new System.Windows.Forms.Button();
            this.BtnChang = new System.Windows.Forms.Button();
            this.Ch4InputGrb = new System.Windows.Forms.GroupBox();
            this.Ch4InputV = new System.Windows.Forms.RadioButton();
            this.Ch4InputA = new System.Windows.Forms.RadioButton();
            this.Ch4InputM = new System.Windows.Forms.RadioButton();
            this.Ch3InputGrb = new System.Windows.Forms.GroupBox();
            this.Ch3InputV = new System.Windows.Forms.RadioButton();
            this.Ch3InputA = new System.Windows.Forms.RadioButton();
            this.Ch3InputM = new System.Windows.Forms.RadioButton();
            this.Ch2InputGrb = new System.Windows.Forms.GroupBox();
            this.Ch2InputV = new System.Windows.Forms.RadioButton();
            this.Ch2InputA = new System.Windows.Forms.RadioButton();
            this.Ch2InputM = new System.Windows.Forms.RadioButton();
            this.Ch1InputGrb = new System.Windows.Forms.GroupBox();
            this.Ch1InputV = new System.Windows.Forms.RadioButton();
            this.Ch1InputA = new System.Windows.Forms.RadioButton();
            this.Ch1InputM = new System.Windows.Forms.RadioButton();
            this.GrbDeviceNo = new System.Windows.Forms.GroupBox();
            this.cmbDeviceNo = new System.Windows.Forms.ComboBox();
            this.LblDeviceNo = new System.Windows.Forms.Label();
            this.Infogrb.SuspendLayout();
            this.OutputGrB.SuspendLayout();
            this.ComGrb.SuspendLayout();
            this.EventGrb.SuspendLayout();
            this.WiringTypeGrb.SuspendLayout();
            this.HeaterGrb.SuspendLayout();
            this.Ch4InputGrb.SuspendLayout();
            this.Ch3InputGrb.SuspendLayout();
            this.Ch2InputGrb.SuspendLayout();
            this.Ch1InputGrb.SuspendLayout();
            this.GrbDeviceNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Infogrb
            // 
            this.Infogrb.Controls.Add(this.ModelSelectlbl);
            this.Infogrb.Controls.Add(this.ModelSelectCmb);
            this.Infogrb.Controls.Add(this.TxtModel);
            this.Infogrb.Controls.Add(this.modellbl);
            this.Infogrb.Location = new System.Drawing.Point(5, 3);
            this.Infogrb.Name = "Infogrb";
            this.Infogrb.Size = new System.Drawing.Size(316, 111);
            this.Infogrb.TabIndex = 33;
            this.Infogrb.TabStop = false;
            this.Infogrb.Text = "Information";
            // 
            // ModelSelectlbl
            // 
            this.ModelSelectlbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModelSelectlbl.Location = new System.Drawing.Point(12, 31);
            this.ModelSelectlbl.Name = "ModelSelectlbl";
            this.ModelSelectlbl.Size = new System.Drawing.Size(95, 25);
            this.ModelSelectlbl.TabIndex = 13;
            this.ModelSelectlbl.Text = "Device";
            // 
            // ModelSelectCmb
            // 
            this.ModelSelectCmb.BackColor = System.Drawing.SystemColors.Window;
            this.ModelSelectCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModelSelectCmb.Font = new System.Drawing.Font("Arial", 9F);
            this.ModelSelectCmb.FormattingEnabled = true;
            this.ModelSelectCmb.Location = new System.Drawing.Point(114, 28);
            this.ModelSelectCmb.Name = "ModelSelectCmb";
            this.ModelSelectCmb.Size = new System.Drawing.Size(190, 23);
            this.ModelSelectCmb.TabIndex = 12;
            this.ModelSelectCmb.SelectedIndexChanged += new System.EventHandler(this.ModelSelectCmb_SelectedIndexChanged);
            // 
            // TxtModel
            // 
            this.TxtModel.BackColor = System.Drawing.SystemColors.Window;
            this.TxtModel.Location = new System.Drawing.Point(111, 66);
            this.TxtModel.Name = "TxtModel";
            this.TxtModel.ReadOnly = true;
            this.TxtModel.Size = new System.Drawing.Size(193, 21);
            this.TxtModel.TabIndex = 4;
            this.TxtModel.TabStop = false;
            // 
            // modellbl
            // 
            this.modellbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.modellbl.Location = new System.Drawing.Point(12, 69);
            this.modellbl.Name = "modellbl";
            this.modellbl.Size = new System.Drawing.Size(78, 25);
            this.modellbl.TabIndex = 0;
            this.modellbl.Text = "Model";
            // 
            // OutputGrB
            // 
            this.OutputGrB.Controls.Add(this.Ch4OutputCmb);
            this.OutputGrB.Controls.Add(this.Ch4OutputLbl);
            this.OutputGrB.Controls.Add(this.Ch3OutputCmb);
            this.OutputGrB.Controls.Add(this.Ch3OutputLbl);
            this.OutputGrB.Controls.Add(this.Ch2OutputCmb);
            this.OutputGrB.Controls.Add(this.Ch2OutputLbl);
            this.OutputGrB.Controls.Add(this.Ch1OutputCmb);
            this.OutputGrB.Controls.Add(this.Ch1OutputLbl);
            this.OutputGrB.Location = new System.Drawing.Point(5, 120);
            this.OutputGrB.Name = "OutputGrB";
            this.OutputGrB.Size = new System.Drawing.Size(316, 191);
            this.OutputGrB.TabIndex = 37;
            this.OutputGrB.TabStop = false;
            this.OutputGrB.Text = "Output type";
            // 
            // Ch4OutputCmb
            // 
            this.Ch4OutputCmb.BackColor = System.Drawing.Color.White;
            this.Ch4OutputCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ch4OutputCmb.Font = new System.Drawing.Font("Arial", 9F);
            this.Ch4OutputCmb.FormattingEnabled = true;
            this.Ch4OutputCmb.Location = new System.Drawing.Point(154, 143);
            this.Ch4OutputCmb.Name = "Ch4OutputCmb";
            this.Ch4OutputCmb.Size = new System.Drawing.Size(150, 23);
            this.Ch4OutputCmb.TabIndex = 15;
            // 
            // Ch4OutputLbl
            // 
            this.Ch4OutputLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ch4OutputLbl.Location = new System.Drawing.Point(12, 150);
            this.Ch4OutputLbl.Name = "Ch4OutputLbl";
            this.Ch4OutputLbl.Size = new System.Drawing.Size(115, 25);
            this.Ch4OutputLbl.TabIndex = 14;
            this.Ch4OutputLbl.Text = "CH4 Output type";
            // 
            // Ch3OutputCmb
            // 
            this.Ch3OutputCmb.BackColor = System.Drawing.Color.White;
            this.Ch3OutputCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ch3OutputCmb.Font = new System.Drawing.Font("Arial", 9F);
            this.Ch3OutputCmb.FormattingEnabled = true;
            this.Ch3OutputCmb.Location = new System.Drawing.Point(154, 104);
            this.Ch3OutputCmb.Name = "Ch3OutputCmb";
            this.Ch3OutputCmb.Size = new System.Drawing.Size(150, 23);
            this.Ch3OutputCmb.TabIndex = 13;
            // 
            // Ch3OutputLbl
            // 
            this.Ch3OutputLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ch3OutputLbl.Location = new System.Drawing.Point(12, 109);
            this.Ch3OutputLbl.Name = "Ch3OutputLbl";
            this.Ch3OutputLbl.Size = new System.Drawing.Size(115, 25);
            this.Ch3OutputLbl.TabIndex = 12;
            this.Ch3OutputLbl.Text = "CH3 Output type";
            // 
            // Ch2OutputCmb
            // 
            this.Ch2OutputCmb.BackColor = System.Drawing.Color.White;
            this.Ch2OutputCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ch2OutputCmb.Font = new System.Drawing.Font("Arial", 9F);
            this.Ch2OutputCmb.FormattingEnabled = true;
            this.Ch2OutputCmb.Location = new System.Drawing.Point(154, 64);
            this.Ch2OutputCmb.Name = "Ch2OutputCmb";
            this.Ch2OutputCmb.Size = new System.Drawing.Size(150, 23);
            this.Ch2OutputCmb.TabIndex = 11;
            // 
            // Ch2OutputLbl
            // 
            this.Ch2OutputLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ch2OutputLbl.Location = new System.Drawing.Point(12, 69);
            this.Ch2OutputLbl.Name = "Ch2OutputLbl";
            this.Ch2OutputLbl.Size = new System.Drawing.Size(115, 25);
            this.Ch2OutputLbl.TabIndex = 10;
            this.Ch2OutputLbl.Text = "CH2 Output type";
            // 
            // Ch1OutputCmb
            // 
            this.Ch1OutputCmb.BackColor = System.Drawing.SystemColors.Window;
            this.Ch1OutputCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ch1OutputCmb.Font = new System.Drawing.Font("Arial", 9F);
            this.Ch1OutputCmb.FormattingEnabled = true;
            this.Ch1OutputCmb.Location = new System.Drawing.Point(154, 25);
            this.Ch1OutputCmb.Name = "Ch1OutputCmb";
            this.Ch1OutputCmb.Size = new System.Drawing.Size(150, 23);
            this.Ch1OutputCmb.TabIndex = 9;
            // 
            // Ch1OutputLbl
            // 
            this.Ch1OutputLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ch1OutputLbl.Location = new System.Drawing.Point(12, 31);
            this.Ch1OutputLbl.Name = "Ch1OutputLbl";
            this.Ch1OutputLbl.Size = new System.Drawing.Size(115, 25);
            this.Ch1OutputLbl.TabIndex = 1;
            this.Ch1OutputLbl.Text = "CH1 Output type";
            // 
            // ComGrb
            // 
            this.ComGrb.Controls.Add(this.ComCunet);
            this.ComGrb.Controls.Add(this.ComYes);
            this.ComGrb.Controls.Add(this.ComNo);
            this.ComGrb.Location = new System.Drawing.Point(5, 383);
            this.ComGrb.Name = "ComGrb";
            this.ComGrb.Size = new System.Drawing.Size(316, 59);
            this.ComGrb.TabIndex = 38;
            this.ComGrb.TabStop = false;
            this.ComGrb.Text = "Serial communication option";
            // 
            // ComCunet
            // 
            this.ComCunet.Location = new System.Drawing.Point(163, 22);
            this.ComCunet.Name = "ComCunet";
            this.ComCunet.Size = new System.Drawing.Size(153, 29);
            this.ComCunet.TabIndex = 14;
            this.ComCunet.TabStop = true;
            this.ComCunet.Text = "CUnet communication";
            this.ComCunet.UseVisualStyleBackColor = true;
            // 
            // ComYes
            // 
            this.ComYes.Location = new System.Drawing.Point(83, 22);
            this.ComYes.Name = "ComYes";
            this.ComYes.Size = new System.Drawing.Size(77, 29);
            this.ComYes.TabIndex = 10;
            this.ComYes.TabStop = true;
            this.ComYes.Text = "Yes";
            this.ComYes.UseVisualStyleBackColor = true;
            // 
            // ComNo
            // 
            this.ComNo.Location = new System.Drawing.Point(13, 22);
            this.ComNo.Name = "ComNo";
            this.ComNo.Size = new System.Drawing.Size(55, 28);
            this.ComNo.TabIndex = 12;
            this.ComNo.Text = "No";
            // 
            // EventGrb
            // 
            this.EventGrb.Controls.Add(this.EventOutput);
            this.EventGrb.Controls.Add(this.EventInput);
            this.EventGrb.Controls.Add(this.EventNo);
            this.EventGrb.Location = new System.Drawing.Point(331, 316);
            this.EventGrb.Name = "EventGrb";
            this.EventGrb.Size = new System.Drawing.Size(412, 59);
            this.EventGrb.TabIndex = 39;
            this.EventGrb.TabStop = false;
            this.EventGrb.Text = "Event option";
            // 
            // EventOutput
            // 
            this.EventOutput.Location = new System.Drawing.Point(258, 22);
            this.EventOutput.Name = "EventOutput";
            this.EventOutput.Size = new System.Drawing.Size(150, 28);
            this.EventOutput.TabIndex = 13;
            this.EventOutput.TabStop = true;
            this.EventOutput.Text = "Event output (4 points)";
            this.EventOutput.UseVisualStyleBackColor = true;
            // 
            // EventInput
            // 
            this.EventInput.Location = new System.Drawing.Point(110, 22);
            this.EventInput.Name = "EventInput";
            this.EventInput.Size = new System.Drawing.Size(142, 28);
            this.EventInput.TabIndex = 10;
            this.EventInput.TabStop = true;
            this.EventInput.Text = "Event input (4 points)";
            this.EventInput.UseVisualStyleBackColor = true;
            // 
            // EventNo
            // 
            this.EventNo.Location = new System.Drawing.Point(13, 22);
            this.EventNo.Name = "EventNo";
            this.EventNo.Size = new System.Drawing.Size(91, 28);
            this.EventNo.TabIndex = 12;
            this.EventNo.Text = "No options";
            // 
            // WiringTypeGrb
            // 
            this.WiringTypeGrb.Controls.Add(this.WiringTypeConnector);
            this.WiringTypeGrb.Controls.Add(this.WiringTypeScrew);
            this.WiringTypeGrb.Location = new System.Drawing.Point(331, 383);
            this.WiringTypeGrb.Name = "WiringTypeGrb";
            this.WiringTypeGrb.Size = new System.Drawing.Size(412, 59);
            this.WiringTypeGrb.TabIndex = 40;
            this.WiringTypeGrb.TabStop = false;
            this.WiringTypeGrb.Text = "Wiring type";
            // 
            // WiringTypeConnector
            // 
            this.WiringTypeConnector.Location = new System.Drawing.Point(135, 22);
            this.WiringTypeConnector.Name = "WiringTypeConnector";
            this.WiringTypeConnector.Size = new System.Drawing.Size(164, 29);
            this.WiringTypeConnector.TabIndex = 10;
            this.WiringTypeConnector.TabStop = true;
            this.WiringTypeConnector.Text = "Connector type";
            this.WiringTypeConnector.UseVisualStyleBackColor = true;
            // 
            // WiringTypeScrew
            // 
            this.WiringTypeScrew.Location = new System.Drawing.Point(13, 22);
            this.WiringTypeScrew.Name = "WiringTypeScrew";
            this.WiringTypeScrew.Size = new System.Drawing.Size(109, 28);
            this.WiringTypeScrew.TabIndex = 12;
            this.WiringTypeScrew.Text = "Screw type";
            // 
            // HeaterGrb
            // 
            this.HeaterGrb.Controls.Add(this.Heater100A3Phase);
            this.HeaterGrb.Controls.Add(this.HeaterNo);
            this.HeaterGrb.Controls.Add(this.Heater20A3Phase);
            this.HeaterGrb.Controls.Add(this.Heater100ASingle);
            this.HeaterGrb.Controls.Add(this.Heater20ASingle);
            this.HeaterGrb.Location = new System.Drawing.Point(5, 316);
            this.HeaterGrb.Name = "HeaterGrb";
            this.HeaterGrb.Size = new System.Drawing.Size(316, 59);
            this.HeaterGrb.TabIndex = 41;
            this.HeaterGrb.TabStop = false;
            this.HeaterGrb.Text = "Heater burnout alarm option";
            // 
            // Heater100A3Phase
            // 
            this.Heater100A3Phase.AutoSize = true;
            this.Heater100A3Phase.Location = new System.Drawing.Point(208, 38);
            this.Heater100A3Phase.Name = "Heater100A3Phase";
            this.Heater100A3Phase.Size = new System.Drawing.Size(102, 19);
            this.Heater100A3Phase.TabIndex = 15;
            this.Heater100A3Phase.TabStop = true;
            this.Heater100A3Phase.Text = "3-phase 100A";
            this.Heater100A3Phase.UseVisualStyleBackColor = true;
            this.Heater100A3Phase.Visible = false;
            // 
            // HeaterNo
            // 
            this.HeaterNo.AutoSize = true;
            this.HeaterNo.Location = new System.Drawing.Point(13, 24);
            this.HeaterNo.Name = "HeaterNo";
            this.HeaterNo.Size = new System.Drawing.Size(41, 19);
            this.HeaterNo.TabIndex = 14;
            this.HeaterNo.TabStop = true;
            this.HeaterNo.Text = "No";
            this.HeaterNo.UseVisualStyleBackColor = true;
            // 
            // Heater20A3Phase
            // 
            this.Heater20A3Phase.AutoSize = true;
            this.Heater20A3Phase.Location = new System.Drawing.Point(92, 38);
            this.Heater20A3Phase.Name = "Heater20A3Phase";
            this.Heater20A3Phase.Size = new System.Drawing.Size(95, 19);
            this.Heater20A3Phase.TabIndex = 11;
            this.Heater20A3Phase.TabStop = true;
            this.Heater20A3Phase.Text = "3-phase 20A";
            this.Heater20A3Phase.UseVisualStyleBackColor = true;
            this.Heater20A3Phase.Visible = false;
            // 
            // Heater100ASingle
            // 
            this.Heater100ASingle.AutoSize = true;
            this.Heater100ASingle.Location = new System.Drawing.Point(208, 24);
            this.Heater100ASingle.Name = "Heater100ASingle";
            this.Heater100ASingle.Size = new System.Drawing.Size(89, 19);
            this.Heater100ASingle.TabIndex = 10;
            this.Heater100ASingle.TabStop = true;
            this.Heater100ASingle.Text = "Rated 100A";
            this.Heater100ASingle.UseVisualStyleBackColor = true;
            // 
            // Heater20ASingle
            // 
            this.Heater20ASingle.AutoSize = true;
            this.Heater20ASingle.Location = new System.Drawing.Point(92, 24);
            this.Heater20ASingle.Name = "Heater20ASingle";
            this.Heater20ASingle.Size = new System.Drawing.Size(82, 19);
            this.Heater20ASingle.TabIndex = 8;
            this.Heater20ASingle.TabStop = true;
            this.Heater20ASingle.Text = "Rated 20A";
            this.Heater20ASingle.UseVisualStyleBackColor = true;
            // 
            // BtnExit
            // 
            this.BtnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnExit.Location = new System.Drawing.Point(660, 450);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(87, 39);
            this.BtnExit.TabIndex = 43;
            this.BtnExit.Text = "Exit";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // BtnChang
            // 
            this.BtnChang.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnChang.Location = new System.Drawing.Point(542, 450);
            this.BtnChang.Name = "BtnChang";
            this.BtnChang.Size = new System.Drawing.Size(104, 39);
            this.BtnChang.TabIndex = 42;
            this.BtnChang.Text = "Exchange";
            this.BtnChang.UseVisualStyleBackColor = true;
            this.BtnChang.Click += new System.EventHandler(this.BtnChang_Click);
            // 
            // Ch4InputGrb
            // 
            this.Ch4InputGrb.Controls.Add(this.Ch4InputV);
            this.Ch4InputGrb.Controls.Add(this.Ch4InputA);
            this.Ch4InputGrb.Controls.Add(this.Ch4InputM);
            this.Ch4InputGrb.Location = new System.Drawing.Point(331, 252);
            this.Ch4InputGrb.Name = "Ch4InputGrb";
            this.Ch4InputGrb.Size = new System.Drawing.Size(412, 59);
            this.Ch4InputGrb.TabIndex = 50;
            this.Ch4InputGrb.TabStop = false;
            this.Ch4InputGrb.Text = "CH4 Input Type";
            // 
            // Ch4InputV
            // 
            this.Ch4InputV.Location = new System.Drawing.Point(258, 22);
            this.Ch4InputV.Name = "Ch4InputV";
            this.Ch4InputV.Size = new System.Drawing.Size(109, 28);
            this.Ch4InputV.TabIndex = 11;
            this.Ch4InputV.TabStop = true;
            this.Ch4InputV.Text = "Input Code V";
            this.Ch4InputV.UseVisualStyleBackColor = true;
            // 
            // Ch4InputA
            // 
            this.Ch4InputA.Location = new System.Drawing.Point(135, 22);
            this.Ch4InputA.Name = "Ch4InputA";
            this.Ch4InputA.Size = new System.Drawing.Size(109, 28);
            this.Ch4InputA.TabIndex = 10;
            this.Ch4InputA.TabStop = true;
            this.Ch4InputA.Text = "Input code A";
            this.Ch4InputA.UseVisualStyleBackColor = true;
            // 
            // Ch4InputM
            // 
            this.Ch4InputM.Location = new System.Drawing.Point(13, 22);
            this.Ch4InputM.Name = "Ch4InputM";
            this.Ch4InputM.Size = new System.Drawing.Size(109, 28);
            this.Ch4InputM.TabIndex = 12;
            this.Ch4InputM.Text = "Input code M";
            // 
            // Ch3InputGrb
            // 
            this.Ch3InputGrb.Controls.Add(this.Ch3InputV);
            this.Ch3InputGrb.Controls.Add(this.Ch3InputA);
            this.Ch3InputGrb.Controls.Add(this.Ch3InputM);
            this.Ch3InputGrb.Location = new System.Drawing.Point(331, 187);
            this.Ch3InputGrb.Name = "Ch3InputGrb";
            this.Ch3InputGrb.Size = new System.Drawing.Size(412, 59);
            this.Ch3InputGrb.TabIndex = 49;
            this.Ch3InputGrb.TabStop = false;
            this.Ch3InputGrb.Text = "CH3 Input Type";
            // 
            // Ch3InputV
            // 
            this.Ch3InputV.Location = new System.Drawing.Point(258, 22);
            this.Ch3InputV.Name = "Ch3InputV";
            this.Ch3InputV.Size = new System.Drawing.Size(109, 28);
            this.Ch3InputV.TabIndex = 11;
            this.Ch3InputV.TabStop = true;
            this.Ch3InputV.Text = "Input Code V";
            this.Ch3InputV.UseVisualStyleBackColor = true;
            // 
            // Ch3InputA
            // 
            this.Ch3InputA.Location = new System.Drawing.Point(135, 22);
            this.Ch3InputA.Name = "Ch3InputA";
            this.Ch3InputA.Size = new System.Drawing.Size(109, 28);
            this.Ch3InputA.TabIndex = 10;
            this.Ch3InputA.TabStop = true;
            this.Ch3InputA.Text = "Input code A";
            this.Ch3InputA.UseVisualStyleBackColor = true;
            // 
            // Ch3InputM
            // 
            this.Ch3InputM.Location = new System.Drawing.Point(13, 22);
            this.Ch3InputM.Name = "Ch3InputM";
            this.Ch3InputM.Size = new System.Drawing.Size(109, 28);
            this.Ch3InputM.TabIndex = 12;
            this.Ch3InputM.Text = "Input code M";
            // 
            // Ch2InputGrb
            // 
            this.Ch2InputGrb.Controls.Add(this.Ch2InputV);
            this.Ch2InputGrb.Controls.Add(this.Ch2InputA);
            this.Ch2InputGrb.Controls.Add(this.Ch2InputM);
            this.Ch2InputGrb.Location = new System.Drawing.Point(331, 120);
            this.Ch2InputGrb.Name = "Ch2InputGrb";
            this.Ch2InputGrb.Size = new System.Drawing.Size(412, 59);
            this.Ch2InputGrb.TabIndex = 48;
            this.Ch2InputGrb.TabStop = false;
            this.Ch2InputGrb.Text = "CH2 Input Type";
            // 
            // Ch2InputV
            // 
            this.Ch2InputV.Location = new System.Drawing.Point(258, 22);
            this.Ch2InputV.Name = "Ch2InputV";
            this.Ch2InputV.Size = new System.Drawing.Size(109, 28);
            this.Ch2InputV.TabIndex = 11;
            this.Ch2InputV.TabStop = true;
            this.Ch2InputV.Text = "Input Code V";
            this.Ch2InputV.UseVisualStyleBackColor = true;
            // 
            // Ch2InputA
            // 
            this.Ch2InputA.Location = new System.Drawing.Point(135, 22);
            this.Ch2InputA.Name = "Ch2InputA";
            this.Ch2InputA.Size = new System.Drawing.Size(109, 28);
            this.Ch2InputA.TabIndex = 10;
            this.Ch2InputA.TabStop = true;
            this.Ch2InputA.Text = "Input code A";
            this.Ch2InputA.UseVisualStyleBackColor = true;
            // 
            // Ch2InputM
            // 
            this.Ch2InputM.Location = new System.Drawing.Point(13, 22);
            this.Ch2InputM.Name = "Ch2InputM";
            this.Ch2InputM.Size = new System.Drawing.Size(109, 28);
            this.Ch2InputM.TabIndex = 12;
            this.Ch2InputM.Text = "Input code M";
            // 
            // Ch1InputGrb
            // 
            this.Ch1InputGrb.Controls.Add(this.Ch1InputV);
            this.Ch1InputGrb.Controls.Add(this.Ch1InputA);
            this.Ch1InputGrb.Controls.Add(this.Ch1InputM);
            this.Ch1InputGrb.Location = new System.Drawing.Point(331, 55);
            this.Ch1InputGrb.Name = "Ch1InputGrb";
            this.Ch1InputGrb.Size = new System.Drawing.Size(412, 59);
            this.Ch1InputGrb.TabIndex = 47;
            this.Ch1InputGrb.TabStop = false;
            this.Ch1InputGrb.Text = "CH1 Input Type";
            // 
            // Ch1InputV
            // 
            this.Ch1InputV.Location = new System.Drawing.Point(258, 22);
            this.Ch1InputV.Name = "Ch1InputV";
            this.Ch1InputV.Size = new System.Drawing.Size(109, 28);
            this.Ch1InputV.TabIndex = 11;
            this.Ch1InputV.TabStop = true;
            this.Ch1InputV.Text = "Input Code V";
            this.Ch1InputV.UseVisualStyleBackColor = true;
            // 
            // Ch1InputA
            // 
            this.Ch1InputA.Location = new System.Drawing.Point(135, 22);
            this.Ch1InputA.Name = "Ch1InputA";
            this.Ch1InputA.Size = new System.Drawing.Size(109, 28);
            this.Ch1InputA.TabIndex = 10;
            this.Ch1InputA.TabStop = true;
            this.Ch1InputA.Text = "Input code A";
            this.Ch1InputA.UseVisualStyleBackColor = true;
            // 
            // Ch1InputM
            // 
            this.Ch1InputM.Location = new System.Drawing.Point(13, 22);
            this.Ch1InputM.Name = "Ch1InputM";
            this.Ch1InputM.Size = new System.Drawing.Size(109, 28);
            this.Ch1InputM.TabIndex = 12;
            this.Ch1InputM.Text = "Input code M";
            // 
            // GrbDeviceNo
            // 
            this.GrbDeviceNo.Controls.Add(this.cmbDeviceNo);
            this.GrbDeviceNo.Controls.Add(this.LblDeviceNo);
            this.GrbDeviceNo.Location = new System.Drawing.Point(331, 3);
            this.GrbDeviceNo.Name = "GrbDeviceNo";
            this.GrbDeviceNo.Size = new System.Drawing.Size(412, 46);
            this.GrbDeviceNo.TabIndex = 51;
            this.GrbDeviceNo.TabStop = false;
            // 
            // cmbDeviceNo
            // 
            this.cmbDeviceNo.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDeviceNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceNo.Font = new System.Drawing.Font("Arial", 9F);
            this.cmbDeviceNo.FormattingEnabled = true;
            this.cmbDeviceNo.Location = new System.Drawing.Point(154, 15);
            this.cmbDeviceNo.Name = "cmbDeviceNo";
            this.cmbDeviceNo.Size = new System.Drawing.Size(149, 23);
            this.cmbDeviceNo.TabIndex = 144;
            this.cmbDeviceNo.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceNo_SelectedIndexChanged);
            // 
            // LblDeviceNo
            // 
            this.LblDeviceNo.AutoSize = true;
            this.LblDeviceNo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LblDeviceNo.Location = new System.Drawing.Point(10, 17);
            this.LblDeviceNo.Name = "LblDeviceNo";
            this.LblDeviceNo.Size = new System.Drawing.Size(70, 16);
            this.LblDeviceNo.TabIndex = 143;
            this.LblDeviceNo.Text = "Device No.";
            // 
            // formOptionSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.ClientSize = new System.Drawing.Size(755, 498);
            this.Controls.Add(this.GrbDeviceNo);
            this.Controls.Add(this.Ch4InputGrb);
            this.Controls.Add(this.Ch3InputGrb);
            this.Controls.Add(this.Ch2InputGrb);
            this.Controls.Add(this.Ch1InputGrb);
            this.Controls.Add(this.EventGrb);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.BtnChang);
            this.Controls.Add(this.HeaterGrb);
            this.Controls.Add(this.WiringTypeGrb);
            this.Controls.Add(this.ComGrb);
            this.Controls.Add(this.OutputGrB);
            this.Controls.Add(this.Infogrb);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(771, 537);
            this.MinimumSize = new System.Drawing.Size(771, 537);
            this.Name = "formOptionSet";
            this.Text = "formOptionSet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formOptionSet_FormClosing);
            this.Load += new System.EventHandler(this.formOptionSet_Load);
            this.Infogrb.ResumeLayout(false);
            this.Infogrb.PerformLayout();
            this.OutputGrB.ResumeLayout(false);
            this.ComGrb.ResumeLayout(false);
            this.EventGrb.ResumeLayout(false);
            this.WiringTypeGrb.ResumeLayout(false);
            this.HeaterGrb.ResumeLayout(false);
            this.HeaterGrb.PerformLayout();
            this.Ch4InputGrb.ResumeLayout(false);
            this.Ch3InputGrb.ResumeLayout(false);
            this.Ch2InputGrb.ResumeLayout(false);
            this.Ch1InputGrb.ResumeLayout(false);
            this.GrbDeviceNo.ResumeLayout(false);
            this.GrbDeviceNo.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Control fields created in InitializeComponent; InitLang_formOptionSet replaces their
        /// designer texts with resource strings.
        /// </summary>
        internal System.Windows.Forms.GroupBox Infogrb;
        internal System.Windows.Forms.TextBox TxtModel;
        internal System.Windows.Forms.Label modellbl;
        private System.Windows.Forms.GroupBox OutputGrB;
        private System.Windows.Forms.GroupBox ComGrb;
        internal System.Windows.Forms.RadioButton ComYes;
        internal System.Windows.Forms.RadioButton ComNo;
        private System.Windows.Forms.GroupBox EventGrb;
        internal System.Windows.Forms.RadioButton EventInput;
        internal System.Windows.Forms.RadioButton EventNo;
        private System.Windows.Forms.GroupBox WiringTypeGrb;
        internal System.Windows.Forms.RadioButton WiringTypeConnector;
        internal System.Windows.Forms.RadioButton WiringTypeScrew;
        private System.Windows.Forms.GroupBox HeaterGrb;
        internal System.Windows.Forms.RadioButton Heater100A3Phase;
        internal System.Windows.Forms.RadioButton HeaterNo;
        internal System.Windows.Forms.RadioButton Heater20A3Phase;
        internal System.Windows.Forms.RadioButton Heater100ASingle;
        internal System.Windows.Forms.RadioButton Heater20ASingle;
        internal System.Windows.Forms.Button BtnExit;
        internal System.Windows.Forms.Button BtnChang;
        private System.Windows.Forms.GroupBox Ch4InputGrb;
        internal System.Windows.Forms.RadioButton Ch4InputV;
        internal System.Windows.Forms.RadioButton Ch4InputA;
        internal System.Windows.Forms.RadioButton Ch4InputM;
        private System.Windows.Forms.GroupBox Ch3InputGrb;
        internal System.Windows.Forms.RadioButton Ch3InputV;
        internal System.Windows.Forms.RadioButton Ch3InputA;
        internal System.Windows.Forms.RadioButton Ch3InputM;
        private System.Windows.Forms.GroupBox Ch2InputGrb;
        internal System.Windows.Forms.RadioButton Ch2InputV;
        internal System.Windows.Forms.RadioButton Ch2InputA;
        internal System.Windows.Forms.RadioButton Ch2InputM;
        private System.Windows.Forms.GroupBox Ch1InputGrb;
        internal System.Windows.Forms.RadioButton Ch1InputV;
        internal System.Windows.Forms.RadioButton Ch1InputA;
        internal System.Windows.Forms.RadioButton Ch1InputM;
        internal System.Windows.Forms.ComboBox Ch4OutputCmb;
        internal System.Windows.Forms.Label Ch4OutputLbl;
        internal System.Windows.Forms.ComboBox Ch3OutputCmb;
        internal System.Windows.Forms.Label Ch3OutputLbl;
        internal System.Windows.Forms.ComboBox Ch2OutputCmb;
        internal System.Windows.Forms.Label Ch2OutputLbl;
        internal System.Windows.Forms.ComboBox Ch1OutputCmb;
        internal System.Windows.Forms.Label Ch1OutputLbl;
        internal System.Windows.Forms.RadioButton EventOutput;
        private System.Windows.Forms.GroupBox GrbDeviceNo;
        internal System.Windows.Forms.ComboBox cmbDeviceNo;
        private System.Windows.Forms.Label LblDeviceNo;
        /// <summary>
        /// True after any close that did not end with DialogResult.OK, including Exit, the window
        /// close box, and Exchange when nothing changed.
        /// </summary>
        public bool CancelFlag
        {
            get
            {
                return _bCancelFlag;
            }
        }
        /// <summary>
        /// Write-only device index. The constructor runs before it can be set, so
        /// InitLang_formOptionSet always sees 0; formOptionSet_Load applies the value set here.
        /// </summary>
        public ushort DeviceNo
        {
            set
            {
                _nDevice = value;
            }
        }
        internal System.Windows.Forms.Label ModelSelectlbl;
		internal System.Windows.Forms.ComboBox ModelSelectCmb;
        internal System.Windows.Forms.RadioButton ComCunet;
        // 入出力タイプ用ステータス
        private StateMgr OptioncheckflagCom = new StateMgr();
        //通信オプション
        private StateMgr OptioncheckflagHaisenType = new StateMgr();
        //配線タイプ(ﾈｼﾞﾀｲﾌﾟ、ｺﾈｸﾀﾀｲﾌﾟ)
        private StateMgr OptioncheckflagHeater = new StateMgr();
        //ﾋｰﾀｶﾞﾝｵﾌﾟｼｮﾝ
        private StateMgr OptioncheckflagEvent = new StateMgr();
        //ｲﾍﾞﾝﾄｵﾌﾟｼｮﾝ
        private StateMgr[] OptioncheckflagInput = new StateMgr[4];
        //CH1-4入力タイプ
        private StateMgr[] OptioncheckflagOutput = new StateMgr[4];
        //CH1-4出力タイプ
        //入出力タイプ用int値

        private int[] INType = new int[4];
        private int[] OUTType = new int[4];
        private System.Collections.Generic.List<RadioButton> RadioButtons;
        private System.Collections.Generic.List<ComboBox> ComboBoxs;
        /// <summary>
        /// Creates the controls first because the text and list setup writes to controls created
        /// there; the cancel flag starts false.
        /// </summary>
        public formOptionSet(TaskMgr task)
        {
            InitializeComponent();
            InitLang_formOptionSet();
            _task = task;
            _bCancelFlag = false;
        }
        /// <summary>
        /// Sets every visible text from the resource file and fills the fixed lists: sixteen device
        /// names, two model entries and ten output types per channel combo. Output entries are
        /// looked up as OptionSet_Output0 to OptionSet_Output9, so their order must match
        /// Outputstr.
        /// </summary>
        private void InitLang_formOptionSet()
        {
            //リソースファイルから名称取得
            this.Text = DORBETEC.Properties.Resources.ReadDisp_000_formReadDisp;
            //'---text---
            Infogrb.Text = Properties.Resources.OptionSet_01;
            modellbl.Text = Properties.Resources.OptionSet_02;
            BtnChang.Text = Properties.Resources.OptionSet_03;
            BtnExit.Text = Properties.Resources.OptionSet_04;
            ModelSelectlbl.Text = Properties.Resources.OptionSet_05;
            Ch1InputGrb.Text = Properties.Resources.OptionSet_Ch1InputGrb;
            Ch2InputGrb.Text = Properties.Resources.OptionSet_Ch2InputGrb;
            Ch3InputGrb.Text = Properties.Resources.OptionSet_Ch3InputGrb;
            Ch4InputGrb.Text = Properties.Resources.OptionSet_Ch4InputGrb;
            Ch1InputM.Text = Properties.Resources.OptionSet_InputM;
            Ch1InputA.Text = Properties.Resources.OptionSet_InputA;
            Ch1InputV.Text = Properties.Resources.OptionSet_InputV;
            Ch2InputM.Text = Properties.Resources.OptionSet_InputM;
            Ch2InputA.Text = Properties.Resources.OptionSet_InputA;
            Ch2InputV.Text = Properties.Resources.OptionSet_InputV;
            Ch3InputM.Text = Properties.Resources.OptionSet_InputM;
            Ch3InputA.Text = Properties.Resources.OptionSet_InputA;
            Ch3InputV.Text = Properties.Resources.OptionSet_InputV;
            Ch4InputM.Text = Properties.Resources.OptionSet_InputM;
            Ch4InputA.Text = Properties.Resources.OptionSet_InputA;
            Ch4InputV.Text = Properties.Resources.OptionSet_InputV;
            OutputGrB.Text = Properties.Resources.OptionSet_OutputGrB;
            Ch1OutputLbl.Text = Properties.Resources.OptionSet_Ch1OutputLbl;
            Ch2OutputLbl.Text = Properties.Resources.OptionSet_Ch2OutputLbl;
            Ch3OutputLbl.Text = Properties.Resources.OptionSet_Ch3OutputLbl;
            Ch4OutputLbl.Text = Properties.Resources.OptionSet_Ch4OutputLbl;
            HeaterGrb.Text = Properties.Resources.OptionSet_HeaterGrb;
            HeaterNo.Text = Properties.Resources.OptionSet_HeaterNo;
            Heater20ASingle.Text = Properties.Resources.OptionSet_Heater20ASingle;
            Heater100ASingle.Text = Properties.Resources.OptionSet_Heater100ASingle;
            Heater20A3Phase.Text = Properties.Resources.OptionSet_Heater20A3Phase;
            Heater100A3Phase.Text = Properties.Resources.OptionSet_Heater100A3Phase;
            EventGrb.Text = Properties.Resources.OptionSet_EventGrb;
            EventNo.Text = Properties.Resources.OptionSet_EventNo;
            EventInput.Text = Properties.Resources.OptionSet_EventInput;
            EventOutput.Text = Properties.Resources.OptionSet_EventOutput;
            ComGrb.Text = Properties.Resources.OptionSet_ComGrb;
            ComNo.Text = Properties.Resources.OptionSet_ComNo;
            ComYes.Text = Properties.Resources.OptionSet_ComYes;
            ComCunet.Text = Properties.Resources.OptionSet_ComCunet_QTCR;
            WiringTypeGrb.Text = Properties.Resources.OptionSet_WiringTypeGrb;
            WiringTypeScrew.Text = Properties.Resources.OptionSet_WiringTypeScrew;
            WiringTypeConnector.Text = Properties.Resources.OptionSet_WiringTypeConnector;
            LblDeviceNo.Text = Properties.Resources.OptionSet_LblDeviceNo;
            cmbDeviceNo.Items.Clear();
            // Entries 1 to 16 map to SelectedIndex 0 to 15, the same zero-based device index held
            // in _nDevice.
            for (int i = 1; i <= 16; i++)
            {
                cmbDeviceNo.Items.Add(Properties.Resources.DeviceName + i.ToString());
            }
            // Raises cmbDeviceNo_SelectedIndexChanged, which does nothing here because
            // FormLoadedFlg is still false.
            cmbDeviceNo.SelectedIndex = _nDevice;
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
            //コンボボックスに画面分の設定を追加する
            ModelSelectCmb.Items.Clear();
            // Index 0 becomes the four-channel model and index 1 the two-channel model, as
            // make_inform, Setopset and BtnChang_Click read them.
            for (int i = 0; i < 2; i++)
            {
                ModelSelectCmb.Items.Add(rm.GetString(string.Format("OptionSet_Model" + i.ToString())));
            }
            Ch1OutputCmb.Items.Clear();
            for (int i = 0; i < OutputTypeMaxNo; i++)
            {
                Ch1OutputCmb.Items.Add(rm.GetString(string.Format("OptionSet_Output" + i.ToString())));
            }
            // Each output combo starts on entry 0, so it holds a valid index before make_inform
            // uses it on Outputstr.
            Ch1OutputCmb.SelectedIndex = 0;
            Ch2OutputCmb.Items.Clear();
            for (int i = 0; i < OutputTypeMaxNo; i++)
            {
                Ch2OutputCmb.Items.Add(rm.GetString(string.Format("OptionSet_Output" + i.ToString())));
            }
            Ch2OutputCmb.SelectedIndex = 0;
            Ch3OutputCmb.Items.Clear();
            for (int i = 0; i < OutputTypeMaxNo; i++)
            {
                Ch3OutputCmb.Items.Add(rm.GetString(string.Format("OptionSet_Output" + i.ToString())));
            }
            Ch3OutputCmb.SelectedIndex = 0;
            Ch4OutputCmb.Items.Clear();
            for (int i = 0; i < OutputTypeMaxNo; i++)
            {
                Ch4OutputCmb.Items.Add(rm.GetString(string.Format("OptionSet_Output" + i.ToString())));
            }
            Ch4OutputCmb.SelectedIndex = 0;
        }

        //フォーム表示時
        private void formOptionSet_Load(object sender, System.EventArgs e)
        {
            //表示中のデバイスをコンボボックスに反映
            if (_nDevice < cmbDeviceNo.Items.Count)
            {
                // Guarded against an index beyond the sixteen entries; in that case the combo
                // keeps its current selection while the rest of the load still uses _nDevice.
                cmbDeviceNo.SelectedIndex = _nDevice;
            }

            // Runs while FormLoadedFlg is still false; the flag is raised only after the controls
            // hold the device's values.
            UpdateOptionDataToForm();

            FormLoadedFlg = true;
        }
        /// <summary>
        /// Lays out the CUnet button for the UI language, selects the model from QTC1CH4Flg, reads
        /// the option values for _nDevice from the dictionary the device's state names, and mirrors
        /// them into the controls. It then builds the model code, snapshots it for BtnChang_Click,
        /// locks editing for QMC data, and subscribes the change handlers. Unknown stored values
        /// fall back to the first choice of each group.
        /// </summary>
        private void UpdateOptionDataToForm()
        {


            int dcom = 0, event_input = 0, heatertype = 0;
            //通信、イベント、ヒータ

            int hensuu_housiki = 0;
            //配線タイプ、コネクタｏｒネジ

            string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            culture = API.Left(culture, 2);

            // Japanese texts get a narrower CUnet button placed further right; every other
            // language gets the wider layout.
            if ("ja" == culture)
            {
                ComCunet.Location = new System.Drawing.Point(206, 22);
                ComCunet.Size = new System.Drawing.Size(100, 29);
            }
            else
            {
                ComCunet.Location = new System.Drawing.Point(154, 22);
                ComCunet.Size = new System.Drawing.Size(153, 29);
            }

            // When QTC1CH4Flg is false the 2-channel entry (index 1) is selected; otherwise the
            // 4-channel entry (index 0). Setting SelectedIndex also raises
            // ModelSelectCmb_SelectedIndexChanged, which clamps keys 60, 86 and 95 for the
            // 2-channel model only when the user changes the model, not while the form loads.
            if (!_task.QTC1CH4Flg[_nDevice])
            {

                ModelSelectCmb.SelectedIndex = 1;
            }
            else
            {

                ModelSelectCmb.SelectedIndex = 0;
            }
            // Same layout step as ModelSelectCmb_SelectedIndexChanged: index 0 shows channels 3
            // and 4 with the four-channel event texts, index 1 hides them and uses the two-channel
            // texts.
            if (ModelSelectCmb.SelectedIndex == 0)
            {


                Ch3OutputLbl.Visible = true;
                Ch4OutputLbl.Visible = true;

                Ch3OutputCmb.Visible = true;
                Ch4OutputCmb.Visible = true;

                Ch3InputGrb.Visible = true;
                Ch4InputGrb.Visible = true;
                EventInput.Text = Properties.Resources.OptionSet_EventInput;
                EventOutput.Text = Properties.Resources.OptionSet_EventOutput;
            }
            else
            {

                Ch3OutputLbl.Visible = false;
                Ch4OutputLbl.Visible = false;

                Ch3OutputCmb.Visible = false;
                Ch4OutputCmb.Visible = false;

                Ch3InputGrb.Visible = false;
                Ch4InputGrb.Visible = false;
                EventInput.Text = Properties.Resources.OptionSet_EventInput_2CH;
                EventOutput.Text = Properties.Resources.OptionSet_EventOutput_2CH;
            }

            ushort i;
            // New StateMgr objects are created on every load, so values from a previously shown
            // device do not remain in them.
            for (i = 0; i < 4; i++)
            {
                OptioncheckflagInput[i] = new StateMgr();
                OptioncheckflagOutput[i] = new StateMgr();
            }

            //デバイスごとの状態により取得元を切り替える
            switch (_task.RDFStat_EachQTCDevice[_nDevice])
            {

                // Every branch reads the same keys from a different dictionary: 136 and 135 for
                // channels 1 to 4 feed the input and output types, and 138, 139, 140 and 141 on
                // channel 1 feed communication, wiring, heater and event. A state not listed
                // leaves the new StateMgr objects unassigned.
                case ERDFs._CopyData:   // コピーした値から

                    for (i = 0; i < 4; i++)
                    {
                        OptioncheckflagInput[i].IntData = _task.DataCopy[Common.GetDicKey(136, _nDevice, i + 1)];
                        OptioncheckflagOutput[i].IntData = _task.DataCopy[Common.GetDicKey(135, _nDevice, i + 1)];
                    }
                    OptioncheckflagCom.IntData = _task.DataCopy[Common.GetDicKey(138, _nDevice, 1)];
                    OptioncheckflagHaisenType.IntData = _task.DataCopy[Common.GetDicKey(139, _nDevice, 1)];
                    OptioncheckflagHeater.IntData = _task.DataCopy[Common.GetDicKey(140, _nDevice, 1)];
                    OptioncheckflagEvent.IntData = _task.DataCopy[Common.GetDicKey(141, _nDevice, 1)];
                    break;
                case ERDFs._ReadFile:   // READFILEから

                    for (i = 0; i < 4; i++)
                    {
                        OptioncheckflagInput[i].IntData = _task.DataRead[Common.GetDicKey(136, _nDevice, i + 1)];
                        OptioncheckflagOutput[i].IntData = _task.DataRead[Common.GetDicKey(135, _nDevice, i + 1)];
                    }
                    OptioncheckflagCom.IntData = _task.DataRead[Common.GetDicKey(138, _nDevice, 1)];
                    OptioncheckflagHaisenType.IntData = _task.DataRead[Common.GetDicKey(139, _nDevice, 1)];
                    OptioncheckflagHeater.IntData = _task.DataRead[Common.GetDicKey(140, _nDevice, 1)];
                    OptioncheckflagEvent.IntData = _task.DataRead[Common.GetDicKey(141, _nDevice, 1)];
                    break;
                case ERDFs._NoneFile:   // 制定ﾌｧｲﾙから

                    for (i = 0; i < 4; i++)
                    {
                        OptioncheckflagInput[i].IntData = _task.DataDefaut[Common.GetDicKey(136, _nDevice, i + 1)];
                        OptioncheckflagOutput[i].IntData = _task.DataDefaut[Common.GetDicKey(135, _nDevice, i + 1)];
                    }
                    OptioncheckflagCom.IntData = _task.DataDefaut[Common.GetDicKey(138, _nDevice, 1)];
                    OptioncheckflagHaisenType.IntData = _task.DataDefaut[Common.GetDicKey(139, _nDevice, 1)];
                    OptioncheckflagHeater.IntData = _task.DataDefaut[Common.GetDicKey(140, _nDevice, 1)];
                    OptioncheckflagEvent.IntData = _task.DataDefaut[Common.GetDicKey(141, _nDevice, 1)];
                    break;
                case ERDFs._QMCFile:   // QMCから

                    for (i = 0; i < 4; i++)
                    {
                        OptioncheckflagInput[i].IntData = _task.DataRD[Common.GetDicKey(136, _nDevice, i + 1)];
                        OptioncheckflagOutput[i].IntData = _task.DataRD[Common.GetDicKey(135, _nDevice, i + 1)];
                    }
                    OptioncheckflagCom.IntData = _task.DataRD[Common.GetDicKey(138, _nDevice, 1)];
                    OptioncheckflagHaisenType.IntData = _task.DataRD[Common.GetDicKey(139, _nDevice, 1)];
                    OptioncheckflagHeater.IntData = _task.DataRD[Common.GetDicKey(140, _nDevice, 1)];
                    OptioncheckflagEvent.IntData = _task.DataRD[Common.GetDicKey(141, _nDevice, 1)];
                    break;
                case ERDFs._ScreenSettingValue:   // 表示設定値から

                    for (i = 0; i < 4; i++)
                    {
                        OptioncheckflagInput[i].IntData = _task.DataScreenSetting[Common.GetDicKey(136, _nDevice, i + 1)];
                        OptioncheckflagOutput[i].IntData = _task.DataScreenSetting[Common.GetDicKey(135, _nDevice, i + 1)];
                    }
                    OptioncheckflagCom.IntData = _task.DataScreenSetting[Common.GetDicKey(138, _nDevice, 1)];
                    OptioncheckflagHaisenType.IntData = _task.DataScreenSetting[Common.GetDicKey(139, _nDevice, 1)];
                    OptioncheckflagHeater.IntData = _task.DataScreenSetting[Common.GetDicKey(140, _nDevice, 1)];
                    OptioncheckflagEvent.IntData = _task.DataScreenSetting[Common.GetDicKey(141, _nDevice, 1)];
                    break;
            }

            dcom = OptioncheckflagCom.IntData;//通信オプション
            event_input = OptioncheckflagEvent.IntData;//イベント
            heatertype = OptioncheckflagHeater.IntData;//ヒータ
            // Keeps the raw heater value, before it is folded into three visible radio choices,
            // for the change test in BtnChang_Click.
            Heater3PhaseBackup = heatertype;//3phase保存
            hensuu_housiki = OptioncheckflagHaisenType.IntData;//ネジ種類
            int intLoopCnt = 0;
            // INType keeps the loaded input types so CheckIfInTypeChanged can tell which channels
            // the user changed.
            for (intLoopCnt = 0; intLoopCnt <= 3; intLoopCnt++)
            {
                INType[intLoopCnt] = OptioncheckflagInput[intLoopCnt].IntData;
                OUTType[intLoopCnt] = OptioncheckflagOutput[intLoopCnt].IntData;
            }

            // Stored 1 selects serial, 2 selects CUnet, and any other value, 0 included, selects
            // none; Setopset writes the same numbers back.
            switch (dcom)
            {
                case 1:
                    ComYes.Checked = true;
                    break;
                case 2:
                    ComCunet.Checked = true;
                    break;
                default:
                    ComNo.Checked = true;
                    break;
            }

            //入出力の配線基盤タイプ
            //0:ネジ型
            //1:コネクタ型

            if (hensuu_housiki == 1)
            {
                WiringTypeConnector.Checked = true;
            }
            else
            {
                WiringTypeScrew.Checked = true;
            }

            // Event 1 selects input and 2 output; 0 and any other value show no option, and
            // Setopset stores 0 for that case.
            switch (event_input)
            {
                case 0:
                    EventNo.Checked = true;
                    break;
                case 1:
                    EventInput.Checked = true;
                    break;
                case 2:
                    EventOutput.Checked = true;
                    break;
                default:
                    EventNo.Checked = true;
                    break;
            }

            // Values 3 and 4 land on the single-phase 20A and 100A buttons; the three-phase
            // buttons start hidden. Setopset writes any 20A choice as 1 and any 100A choice as 2,
            // so saving turns a stored 3 into 1 and a stored 4 into 2.
            switch (heatertype)
            {
                case 0:
                    HeaterNo.Checked = true;
                    break;
                case 1:
                    Heater20ASingle.Checked = true;
                    break;
                case 2:
                    Heater100ASingle.Checked = true;
                    break;
                case 3:
                    Heater20ASingle.Checked = true;
                    break;
                case 4:
                    Heater100ASingle.Checked = true;
                    break;
                default:
                    HeaterNo.Checked = true;
                    break;
            }
            // Input codes are 0 for M, 1 for A, 2 for V; other values show M, and Setopset maps
            // the buttons back to the same numbers.
            switch (INType[0])
            {
                case 0:
                    Ch1InputM.Checked = true;
                    break;
                case 1:
                    Ch1InputA.Checked = true;
                    break;
                case 2:
                    Ch1InputV.Checked = true;
                    break;
                default:
                    Ch1InputM.Checked = true;
                    break;
            }
            switch (INType[1])
            {
                case 0:
                    Ch2InputM.Checked = true;
                    break;
                case 1:
                    Ch2InputA.Checked = true;
                    break;
                case 2:
                    Ch2InputV.Checked = true;
                    break;
                default:
                    Ch2InputM.Checked = true;
                    break;
            }
            switch (INType[2])
            {
                case 0:
                    Ch3InputM.Checked = true;
                    break;
                case 1:
                    Ch3InputA.Checked = true;
                    break;
                case 2:
                    Ch3InputV.Checked = true;
                    break;
                default:
                    Ch3InputM.Checked = true;
                    break;
            }
            switch (INType[3])
            {
                case 0:
                    Ch4InputM.Checked = true;
                    break;
                case 1:
                    Ch4InputA.Checked = true;
                    break;
                case 2:
                    Ch4InputV.Checked = true;
                    break;
                default:
                    Ch4InputM.Checked = true;
                    break;
            }

            // Output codes 0 to 9 select the matching combo entry; 10 or more fall back to entry 0
            // so the index stays inside the ten items.
            if (OUTType[0] < 10)
            {
                Ch1OutputCmb.SelectedIndex = OUTType[0];
            }
            else
            {
                Ch1OutputCmb.SelectedIndex = 0;
            }

            if (OUTType[1] < 10)
            {
                Ch2OutputCmb.SelectedIndex = OUTType[1];
            }
            else
            {
                Ch2OutputCmb.SelectedIndex = 0;
            }

            if (OUTType[2] < 10)
            {
                Ch3OutputCmb.SelectedIndex = OUTType[2];
            }
            else
            {
                Ch3OutputCmb.SelectedIndex = 0;
            }

            if (OUTType[3] < 10)
            {
                Ch4OutputCmb.SelectedIndex = OUTType[3];
            }
            else
            {
                Ch4OutputCmb.SelectedIndex = 0;
            }

            // Builds the code from the controls just set; it is called explicitly because on the
            // first load the change handlers are subscribed only further down.
            make_inform();

            // BtnChang_Click compares against this snapshot; saving happens only if the rebuilt
            // code differs from it or the heater flag differs from the raw stored value.
            modelText = TxtModel.Text;//確認画面用
            // The lock follows the global RDFStat, not the device's own state used above to choose
            // the source dictionary. With QMC data all option groups and Exchange are disabled,
            // leaving device selection and Exit usable.
            if (_task.RDFStat != ERDFs._QMCFile)
            {
                Infogrb.Enabled = true;
                OutputGrB.Enabled = true;
                HeaterGrb.Enabled = true;
                ComGrb.Enabled = true;
                Ch1InputGrb.Enabled = true;
                Ch2InputGrb.Enabled = true;
                Ch3InputGrb.Enabled = true;
                Ch4InputGrb.Enabled = true;
                EventGrb.Enabled = true;
                WiringTypeGrb.Enabled = true;
                BtnChang.Enabled = true;
            }
            else
            {
                //'QMCから取得は修正できないように
                Infogrb.Enabled = false;
                OutputGrB.Enabled = false;
                HeaterGrb.Enabled = false;
                ComGrb.Enabled = false;
                Ch1InputGrb.Enabled = false;
                Ch2InputGrb.Enabled = false;
                Ch3InputGrb.Enabled = false;
                Ch4InputGrb.Enabled = false;
                EventGrb.Enabled = false;
                WiringTypeGrb.Enabled = false;
                BtnChang.Enabled = false;
            }

            // Both checking and unchecking raise CheckedChanged, so one click inside a group runs
            // make_inform for the button turned off and again for the one turned on.
            RadioButtons = new System.Collections.Generic.List<System.Windows.Forms.RadioButton>();
            RadioButtons.Clear();
            RadioButtons.Add(Ch1InputM);
            RadioButtons.Add(Ch1InputA);
            RadioButtons.Add(Ch1InputV);
            RadioButtons.Add(Ch2InputM);
            RadioButtons.Add(Ch2InputA);
            RadioButtons.Add(Ch2InputV);
            RadioButtons.Add(Ch3InputM);
            RadioButtons.Add(Ch3InputA);
            RadioButtons.Add(Ch3InputV);
            RadioButtons.Add(Ch4InputM);
            RadioButtons.Add(Ch4InputA);
            RadioButtons.Add(Ch4InputV);
            RadioButtons.Add(EventNo);
            RadioButtons.Add(EventInput);
            RadioButtons.Add(EventOutput);
            RadioButtons.Add(WiringTypeScrew);
            RadioButtons.Add(WiringTypeConnector);
            RadioButtons.Add(HeaterNo);
            RadioButtons.Add(Heater20ASingle);
            RadioButtons.Add(Heater100ASingle);
            RadioButtons.Add(Heater20A3Phase);
            RadioButtons.Add(Heater100A3Phase);
            RadioButtons.Add(ComNo);
            RadioButtons.Add(ComYes);
            foreach (RadioButton item in RadioButtons.ToList())
            {
                item.CheckedChanged += RadioButtons_Click;
            }
            // Output selections also rebuild the code, including programmatic SelectedIndex
            // changes made by a later reload.
            ComboBoxs = new System.Collections.Generic.List<System.Windows.Forms.ComboBox>();
            ComboBoxs.Clear();
            ComboBoxs.Add(Ch1OutputCmb);
            ComboBoxs.Add(Ch2OutputCmb);
            ComboBoxs.Add(Ch3OutputCmb);
            ComboBoxs.Add(Ch4OutputCmb);
            foreach (ComboBox item in ComboBoxs.ToList())
            {
                item.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            }
        }
        /// <summary>
        /// Used for CheckedChanged despite its name; it ignores which button changed and rebuilds
        /// the whole code.
        /// </summary>
        private void RadioButtons_Click(object sender, System.EventArgs e)
        {
            make_inform();
        }
		/// <summary>
		/// Ignores which combo changed; the whole code is rebuilt from all controls.
		/// </summary>
		private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			make_inform();
		}

        //インフォメーション作成
        private void make_inform()
        {
            // Rebuilds the whole code each time, in the order model, communication, wiring, output
            // letters, input letters, heater, event. Four channels, serial, connector, all outputs
            // on entry 0, all inputs M, 20A heater and event input give QTC1-4PC-RRRRMMMM-21; two
            // channels, none, screw, the same outputs and inputs, no heater and no event give
            // QTC1-20T-RRMM-00.
            string shiyohin_code = "";

            //型名の作成

            if (ModelSelectCmb.SelectedIndex == 0)
            {
                shiyohin_code = "QTC1-4";
            }
            else
            {
                shiyohin_code = "QTC1-2";
            }

            //通信オプョン

            if (ComYes.Checked)
            {
                shiyohin_code = shiyohin_code + "P";
            }
            else if (ComNo.Checked)
            {
                shiyohin_code = shiyohin_code + "0";
            }
            else if (ComCunet.Checked)
            {
                shiyohin_code = shiyohin_code + "C";
            }


            //配線型

            if (WiringTypeConnector.Checked)
            {
                shiyohin_code = shiyohin_code + "C";
            }
            else if (WiringTypeScrew.Checked)
            {
                shiyohin_code = shiyohin_code + "T";
            }

            //出力タイプ

            int ii_06 = Ch1OutputCmb.SelectedIndex;
            // Keeps the index inside Outputstr's ten entries; an index of 10 or more would add
            // "R".
            if (ii_06 > 9)
            {
                //最大値越えた場合、０に戻る
                ii_06 = 0;
            }
            shiyohin_code = shiyohin_code + "-" + Outputstr[ii_06];

            ii_06 = Ch2OutputCmb.SelectedIndex;
            if (ii_06 > 9)
            {
                //最大値越えた場合、０に戻る
                ii_06 = 0;
            }
            shiyohin_code = shiyohin_code + Outputstr[ii_06];

            // Channels 3 and 4 contribute letters only for the four-channel model, so the
            // two-channel code is two letters shorter in both the output and the input part.
            if (ModelSelectCmb.SelectedIndex == 0)
            {
                ii_06 = Ch3OutputCmb.SelectedIndex;
                if (ii_06 > 9)
                {
                    //最大値越えた場合、０に戻る
                    ii_06 = 0;
                }
                shiyohin_code = shiyohin_code + Outputstr[ii_06];

                ii_06 = Ch4OutputCmb.SelectedIndex;
                if (ii_06 > 9)
                {
                    //最大値越えた場合、０に戻る
                    ii_06 = 0;
                }
                shiyohin_code = shiyohin_code + Outputstr[ii_06];
            }

            //入力タイプ

            if (Ch1InputA.Checked)
            {
                shiyohin_code = shiyohin_code + "A";
            }
            else if (Ch1InputV.Checked)
            {
                shiyohin_code = shiyohin_code + "V";
            }
            else if (Ch1InputM.Checked)
            {
                shiyohin_code = shiyohin_code + "M";
            }

            if (Ch2InputA.Checked)
            {
                shiyohin_code = shiyohin_code + "A";
            }
            else if (Ch2InputV.Checked)
            {
                shiyohin_code = shiyohin_code + "V";
            }
            else if (Ch2InputM.Checked)
            {
                shiyohin_code = shiyohin_code + "M";
            }

            if (ModelSelectCmb.SelectedIndex == 0)
            {
                if (Ch3InputA.Checked)
                {
                    shiyohin_code = shiyohin_code + "A";
                }
                else if (Ch3InputV.Checked)
                {
                    shiyohin_code = shiyohin_code + "V";
                }
                else if (Ch3InputM.Checked)
                {
                    shiyohin_code = shiyohin_code + "M";
                }


                if (Ch4InputA.Checked)
                {
                    shiyohin_code = shiyohin_code + "A";
                }
                else if (Ch4InputV.Checked)
                {
                    shiyohin_code = shiyohin_code + "V";
                }
                else if (Ch4InputM.Checked)
                {
                    shiyohin_code = shiyohin_code + "M";
                }
            }

            //ヒーター

            if (Heater20ASingle.Checked == true || Heater20A3Phase.Checked == true)
            {
                //QTC-20A
                shiyohin_code = shiyohin_code + "-" + "2";

                // Any 20A button sets 1, any 100A button 2 and no heater 0; if no heater button is
                // checked, the flag keeps its previous value.
                Heater3PhaseFlag = 1;
            }
            else if (Heater100ASingle.Checked == true || Heater100A3Phase.Checked == true)
            {
                //QTC-100A
                shiyohin_code = shiyohin_code + "-" + "A";

                Heater3PhaseFlag = 2;
            }
            else if (HeaterNo.Checked == true)
            {
                //付属なし
                shiyohin_code = shiyohin_code + "-" + "0";

                Heater3PhaseFlag = 0;
            }

            //イベント

            if (EventInput.Checked)
            {
                shiyohin_code = shiyohin_code + "1";
            }
            else if (EventOutput.Checked)
            {
                shiyohin_code = shiyohin_code + "2";
            }
            else if (EventNo.Checked)
            {
                shiyohin_code = shiyohin_code + "0";
            }

            // The text is the only visible result; BtnChang_Click later reads TxtModel.Text to
            // decide whether anything changed.
            TxtModel.Text = shiyohin_code;//画面に反映
        }
		//オプションの交換
		private void BtnChang_Click(object sender, System.EventArgs e)
		{
            // The four-channel flag is written back before the change test, so it is stored even
            // when the dialog then ends with Cancel.
            if (ModelSelectCmb.SelectedIndex == 0)
            {
                _task.QTC1CH4Flg[_nDevice] = true;
            }
            else
            {
                _task.QTC1CH4Flg[_nDevice] = false;
            }
            // Order matters: Setopset fills SetData_Input and stores the values before
            // CheckIfInTypeChanged compares SetData_Input with the loaded INType.
            if(TxtModel.Text != modelText || Heater3PhaseFlag != Heater3PhaseBackup)
			{
				//確認変更後は保存
				Setopset();

                CheckIfInTypeChanged();

                // Two request flags on the task are raised only on this save path; DialogResult OK
                // also keeps formOptionSet_FormClosing from setting CancelFlag.
                _task.SubDispUpdateReq = true;

                _task.DispUpdateReq_CH2or4_TorD = true;
                DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
                // Nothing changed, so nothing is stored; Cancel makes the closing handler set
                // CancelFlag, the same as Exit.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}

			// Closing runs formOptionSet_FormClosing with the DialogResult chosen above.
			Close();

		}

        /// <summary>
        /// Compares the loaded input types with those Setopset just derived, over four channels for
        /// the four-channel model and two otherwise. If any differs, it runs ParaCheck, copies the
        /// device's data into the screen-setting dictionary, calls GetDataOffline with the item
        /// type for 42 once per changed channel, copies between DataTemporary and DataRD for the
        /// all-RD item list, and runs ParaCheck again.
        /// </summary>
        private void CheckIfInTypeChanged()
        {
            bool isInTypeChanged = false;

            if (ModelSelectCmb.SelectedIndex == 0)
            {
                if ((INType[0] != SetData_Input[0]) ||
                    (INType[1] != SetData_Input[1]) ||
                    (INType[2] != SetData_Input[2]) ||
                    (INType[3] != SetData_Input[3]))
                {
                    isInTypeChanged = true;
                }
            }
            else
            {

                if ((INType[0] != SetData_Input[0]) ||
                    (INType[1] != SetData_Input[1]))
                {
                    isInTypeChanged = true;
                }
            }

            //入力タイプが変わった場合
            if (isInTypeChanged == true)
            {
                int ii = 0;
                //パラメータチェック

                for (ii = 0; ii < 4; ii++)
                {
                    // ParaCheck runs for channel indices 0 to 3 whatever the model, both before
                    // the reload steps and again at the end.
                    _task.ParaCheck(_nDevice, ii);
                }

                CopyDataToDataSetting();

                // Channel numbers passed to GetDataOffline are 1 to 4, while ParaCheck above takes
                // 0 to 3.
                if (INType[0] != SetData_Input[0])
                {
                    _task.GetDataOffline(_task.GetEListType(42), _nDevice, 1, 0);
                }
                if (INType[1] != SetData_Input[1])
                {
                    _task.GetDataOffline(_task.GetEListType(42), _nDevice, 2, 0);
                }

                if (ModelSelectCmb.SelectedIndex == 0)
                {
                    if (INType[2] != SetData_Input[2])
                    {
                        _task.GetDataOffline(_task.GetEListType(42), _nDevice, 3, 0);
                    }
                    if (INType[3] != SetData_Input[3])
                    {
                        _task.GetDataOffline(_task.GetEListType(42), _nDevice, 4, 0);
                    }
                }
                // Runs after the per-channel GetDataOffline calls, over the whole all-RD item
                // list.
                _task.DictionaryCopy(_task.DataTemporary, _task.DataRD, _task.GetItemList(EListType._AllRD, 0));

                // パラメータチェック
                int i = 0;
                for (i = 0; i < 4; i++)
                {
                    _task.ParaCheck(_nDevice, i);
                }
            }

        }
        
		/// <summary>
		/// Copies every item of the one-device RD list, for channels 1 to 4, from the dictionary
		/// named by the device's state into DataScreenSetting, then marks the global and device
		/// states as screen-setting values. When reached from BtnChang_Click, Setopset's dataupdate
		/// has already set that state, so nothing is copied.
		/// </summary>
		private void CopyDataToDataSetting()
		{
            string temp_key = string.Empty;

            // The guard also leaves RDFStat untouched for a device already in screen-setting
            // state; inside the loop that state would reach the default branch and copy nothing.
            if (_task.RDFStat_EachQTCDevice[_nDevice] != ERDFs._ScreenSettingValue)
			{
                ushort udCom;
                System.Collections.Generic.List<ComRWInf> aItemList = _task.GetItemList(EListType._AllRD_1Device, 0);
                udCom = 0;
                for (int i = 0; i < aItemList.Count; i++)                        // 共通分
                {
                    udCom = aItemList[i].nCom;
                    ushort ch = 1;
                    for (ch = 1; ch <= 4; ch++)
                    {
                        temp_key = Common.GetDicKey(udCom, _nDevice, ch);
                        switch (_task.RDFStat_EachQTCDevice[_nDevice]) //状態による分岐
                        {
                            case ERDFs._CopyData:   // コピーした値から
                                _task.DataScreenSetting[temp_key] = _task.DataCopy[temp_key];
                                break;
                            case ERDFs._ReadFile:   // READFILEから
                                _task.DataScreenSetting[temp_key] = _task.DataRead[temp_key];
                                break;
                            case ERDFs._NoneFile:   // 制定ﾌｧｲﾙから
                                _task.DataScreenSetting[temp_key] = _task.DataDefaut[temp_key];
                                break;
                            case ERDFs._QMCFile:   // QMCから
                                _task.DataScreenSetting[temp_key] = _task.DataRD[temp_key];
                                break;
                            default:
                                break;
                        }
                    }
                }
				// Both the global and this device's state switch, so later loads of this device
				// take the _ScreenSettingValue branch and read DataScreenSetting.
				_task.RDFStat = ERDFs._ScreenSettingValue;
                _task.RDFStat_EachQTCDevice[_nDevice] = ERDFs._ScreenSettingValue;
            }
		}
		//Exitボタン押下時の処理
		private void BtnExit_Click(object sender, System.EventArgs e)
		{
            // Exit never stores anything; Cancel makes the closing handler set CancelFlag.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		//フォームのクローズ時
		private void formOptionSet_FormClosing(Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
		{
			// Covers every close path, including the window close box where DialogResult may still
			// be None; any non-OK result is flagged and normalised to Cancel.
			if (DialogResult != System.Windows.Forms.DialogResult.OK)
			{
				//終了フラグをON
				_bCancelFlag = true;

				DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}
		/// <summary>
		/// Translates the controls into stored numbers, writes each to DataScreenSetting, DataRD
		/// and DataTemporary for _nDevice, then mirrors them into the task's per-device flag
		/// arrays. dataupdate runs first so its bulk copy into DataScreenSetting happens before the
		/// new values are written; in the other order it would overwrite any of them its item list
		/// includes.
		/// </summary>
		private void Setopset()
		{
			string skckey = null;

			//オプション用変数
			int heater1 = 0, com1 = 0, event1 = 0, haisen1 = 0;
			//配線型はネジ型:0、コネクタ型:1

            //画面からセットされる値により小分岐
            if (HeaterNo.Checked)
            {
                // Stored heater codes are 0 for none, 1 for 20A and 2 for 100A; the three-phase
                // buttons map to the same numbers as the single-phase ones.
                heater1 = 0;
            }
            else if (Heater20ASingle.Checked)
            {
                //"単相20A"
                heater1 = 1;
            }
            else if (Heater100ASingle.Checked)
            {
                //"単相100A"
                heater1 = 2;
            }
            else if (Heater20A3Phase.Checked)
            {
                //3相20A
                heater1 = 1;
            }
            else if (Heater100A3Phase.Checked)
            {
                //3相100A
                heater1 = 2;
            }
            else
            {
                heater1 = 0;
            }

            // Communication codes match the load step: 1 serial, 2 CUnet, 0 none.
            if (ComYes.Checked)
            {
                com1 = 1;
            }
            else if (ComCunet.Checked)
            {
                //CUNETへセット
                com1 = 2;
            }
            else
            {
                com1 = 0;
            }

            if (EventInput.Checked)
            {
                event1 = 1;
            }
            else if (EventOutput.Checked)
            {
                event1 = 2;
            }
            else
            {
                event1 = 0;
            }


            // Wiring code 1 means connector and 0 screw, the same meaning the load step reads from
            // key 139.
            if (WiringTypeConnector.Checked)
            {
                haisen1 = 1;
            }
            else
            {
                haisen1 = 0;
            }
            //入出力タイプ用
            if (Ch1InputA.Checked)
            {
                // Input codes 1 for A, 2 for V, and 0 for M or nothing checked; channels 3 and 4
                // are derived here for either model.
                SetData_Input[0] = 1;
            }
            else if (Ch1InputV.Checked)
            {
                SetData_Input[0] = 2;

            }
            else
            {
                SetData_Input[0] = 0;
            }

            if (Ch2InputA.Checked)
            {
                SetData_Input[1] = 1;
            }
            else if (Ch2InputV.Checked)
            {
                SetData_Input[1] = 2;
            }
            else
            {
                SetData_Input[1] = 0;
            }

            if (Ch3InputA.Checked)
            {
                SetData_Input[2] = 1;
            }
            else if (Ch3InputV.Checked)
            {
                SetData_Input[2] = 2;
            }
            else
            {
                SetData_Input[2] = 0;
            }

            if (Ch4InputA.Checked)
            {
                SetData_Input[3] = 1;
            }
            else if (Ch4InputV.Checked)
            {
                SetData_Input[3] = 2;
            }
            else
            {
                SetData_Input[3] = 0;
            }

            if (ModelSelectCmb.SelectedIndex == 0)
            {

				//入出力タイプ

                if (Ch3InputA.Checked)
                {
                    SetData_Input[2] = 1;
                }
				else if (Ch3InputV.Checked)
				{
					SetData_Input[2] = 2;
				}
				else
				{
					SetData_Input[2] = 0;
				}

                if (Ch4InputA.Checked)
                {
                    SetData_Input[3] = 1;
                }
				else if (Ch4InputV.Checked)
				{
					SetData_Input[3] = 2;
				}
				else
				{
					SetData_Input[3] = 0;
				}
			}

			//出力タイプ は配列から番号を取得

			SetData_Output[0] = Ch1OutputCmb.SelectedIndex;
			// Output codes are the combo indices 0 to 9, matching Outputstr and the range check in
			// the load step.
			SetData_Output[1] = Ch2OutputCmb.SelectedIndex;

			if (ModelSelectCmb.SelectedIndex == 0)
			{
				//QTC1-4


				SetData_Output[2] = Ch3OutputCmb.SelectedIndex;

				SetData_Output[3] = Ch4OutputCmb.SelectedIndex;
			}

            dataupdate();

			//ヒータオプション格納
			skckey = Common.GetDicKey(140, _nDevice, 1);
			// Each option goes to three dictionaries under the same key so the screen-setting, RD
			// and temporary copies agree; the dictionaries hold short values, hence the casts.
			_task.DataScreenSetting[skckey] = (short)heater1;
			_task.DataRD[skckey] = (short)heater1;
			_task.DataTemporary[skckey] = (short)heater1;
            // The per-device flag is refreshed from the value just stored rather than from the
            // local variable.
            _task.HeaterTypeFlag[_nDevice] = _task.DataScreenSetting[skckey];
			//通信オプション格納
			skckey = Common.GetDicKey(138, _nDevice, 1);
			_task.DataScreenSetting[skckey] = (short)com1;
			_task.DataRD[skckey] = (short)com1;
			_task.DataTemporary[skckey] = (short)com1;
            _task.CommunnicationFlag[_nDevice].IntData = _task.DataScreenSetting[skckey];
			//イベントオプション格納
			skckey = Common.GetDicKey(141, _nDevice, 1);
			_task.DataScreenSetting[skckey] = (short)event1;
			_task.DataRD[skckey] = (short)event1;
			_task.DataTemporary[skckey] = (short)event1;
            _task.EventOptionFlag[_nDevice].IntData = _task.DataScreenSetting[skckey];
			//配線型格納
			skckey = Common.GetDicKey(139, _nDevice, 1);
			_task.DataScreenSetting[skckey] = (short)haisen1;
			_task.DataRD[skckey] = (short)haisen1;
			_task.DataTemporary[skckey] = (short)haisen1;

            //入出力タイプ格納
            if (ModelSelectCmb.SelectedIndex == 0)
			{//QTC1-4

                // Key 136 uses channel numbers 1 to 4; the two-channel branch writes only channels
                // 1 and 2 and leaves the stored channels 3 and 4 as they were.
                for (ushort i = 0; i < 4; i++)
                {
                    skckey = Common.GetDicKey(136, _nDevice, (ushort)(i + 1));
					_task.DataScreenSetting[skckey] = (short)SetData_Input[i];
					_task.DataRD[skckey] = (short)SetData_Input[i];
					_task.DataTemporary[skckey] = (short)SetData_Input[i];
				}
			}
			else
			{
				for (ushort i = 0; i < 2; i++)
				{
                    skckey = Common.GetDicKey(136, _nDevice, (ushort)(i + 1));
					_task.DataScreenSetting[skckey] = (short)SetData_Input[i];
					_task.DataRD[skckey] = (short)SetData_Input[i];
					_task.DataTemporary[skckey] = (short)SetData_Input[i];
				}
			}

			//QTC1-4
			if (ModelSelectCmb.SelectedIndex == 0)
			{

                for (ushort i = 0; i < 4; i++)
                {
                    skckey = Common.GetDicKey(135, _nDevice, (ushort)(i + 1));
					_task.DataScreenSetting[skckey] = (short)SetData_Output[i];
					_task.DataRD[skckey] = (short)SetData_Output[i];
					_task.DataTemporary[skckey] = (short)SetData_Output[i];
				}
			}
			else
			{
				for (ushort i = 0; i < 2; i++)
				{
                    skckey = Common.GetDicKey(135, _nDevice, (ushort)(i + 1));
					_task.DataScreenSetting[skckey] = (short)SetData_Output[i];
					_task.DataRD[skckey] = (short)SetData_Output[i];
					_task.DataTemporary[skckey] = (short)SetData_Output[i];
				}
			}

            if (ModelSelectCmb.SelectedIndex == 0)
            {//QTC1-4
                for (int i = 1; i <= 4; i++)
                {
                    // OutPutTypeFlag and InPutTypeFlag are zero-based by channel while the
                    // dictionary keys use channel numbers from 1, hence i - 1.
                    _task.OutPutTypeFlag[_nDevice, i - 1] = _task.DataScreenSetting[Common.GetDicKey(135, _nDevice, (ushort)i)];
                    _task.InPutTypeFlag[_nDevice, i - 1] = _task.DataScreenSetting[Common.GetDicKey(136, _nDevice, (ushort)i)];
                }
            }
            else
            {
                for (int i = 1; i <= 2; i++)
                {
                    _task.OutPutTypeFlag[_nDevice, i - 1] = _task.DataScreenSetting[Common.GetDicKey(135, _nDevice, (ushort)i)];
                    _task.InPutTypeFlag[_nDevice, i - 1] = _task.DataScreenSetting[Common.GetDicKey(136, _nDevice, (ushort)i)];
                }
            }
		}

        /// <summary>
        /// Same copy as CopyDataToDataSetting: for a device not yet in screen-setting state it
        /// fills DataScreenSetting for every one-device RD item on channels 1 to 4 from the current
        /// source dictionary, then switches both states so later reads use DataScreenSetting.
        /// </summary>
        private void dataupdate()
        {
            string skckey = string.Empty;
            if (_task.RDFStat_EachQTCDevice[_nDevice] != ERDFs._ScreenSettingValue)
            {
                ushort udCom;
                System.Collections.Generic.List<ComRWInf> itemList = _task.GetItemList(EListType._AllRD_1Device, 0);
                udCom = 0;
                for (int i = 0; i < itemList.Count; i++)                        // 共通分
                {
                    udCom = itemList[i].nCom;
                    ushort ch = 1;
                    for (ch = 1; ch <= 4; ch++)
                    {
                        skckey = Common.GetDicKey(udCom, _nDevice, ch);
                        switch (_task.RDFStat_EachQTCDevice[_nDevice])           //状態による分岐
                        {
                            case ERDFs._CopyData:   // コピーした値から
                                _task.DataScreenSetting[skckey] = _task.DataCopy[skckey];
                                break;
                            case ERDFs._ReadFile:   // READFILEから
                                _task.DataScreenSetting[skckey] = _task.DataRead[skckey];
                                break;
                            case ERDFs._NoneFile:   // 制定ﾌｧｲﾙから
                                _task.DataScreenSetting[skckey] = _task.DataDefaut[skckey];
                                break;
                            case ERDFs._QMCFile:   // QMCから
                                _task.DataScreenSetting[skckey] = _task.DataRD[skckey];
                                break;
                            default:
                                break;
                        }
                    }
                }


                _task.RDFStat = ERDFs._ScreenSettingValue;
                _task.RDFStat_EachQTCDevice[_nDevice] = ERDFs._ScreenSettingValue;

            }

        }
        /// <summary>
        /// After load, switches the form to another device: stores the new index in _nDevice and
        /// reloads all controls from that device's data. FormLoadedFlg is lowered around the reload
        /// so the model selection it makes neither rebuilds the code midway nor rewrites the new
        /// device's stored values.
        /// </summary>
        private void cmbDeviceNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //フォーム初期化中はフォーム再読み込み処理しない
            if (FormLoadedFlg)
            {
                //物理デバイスNoで保持
                _nDevice = (ushort)cmbDeviceNo.SelectedIndex;

                //選択デバイスのステータスで、画面再表示
                FormLoadedFlg = false;
                UpdateOptionDataToForm();
                FormLoadedFlg = true;
            };
        }

        /// <summary>
        /// Index 0 shows channels 3 and 4 with the four-channel event texts; index 1 hides them and
        /// uses the two-channel texts. After load either branch rebuilds the code, and hidden
        /// channels stop contributing letters.
        /// </summary>
        private void ModelSelectCmb_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if(ModelSelectCmb.SelectedIndex == 0)
            {
				Ch3OutputLbl.Visible = true;
				Ch4OutputLbl.Visible = true;

				Ch3OutputCmb.Visible = true;
				Ch4OutputCmb.Visible = true;

				Ch3InputGrb.Visible = true;
				Ch4InputGrb.Visible = true;
				EventInput.Text = Properties.Resources.OptionSet_EventInput;
				EventOutput.Text = Properties.Resources.OptionSet_EventOutput;
				if (FormLoadedFlg)
				{
					make_inform();
				}
			}
			else
			{
				Ch3OutputLbl.Visible = false;
				Ch4OutputLbl.Visible = false;

				Ch3OutputCmb.Visible = false;
				Ch4OutputCmb.Visible = false;

				Ch3InputGrb.Visible = false;
				Ch4InputGrb.Visible = false;
				EventInput.Text = Properties.Resources.OptionSet_EventInput_2CH;
				EventOutput.Text = Properties.Resources.OptionSet_EventOutput_2CH;
				if (FormLoadedFlg)
				{
					make_inform();
				}

				if (!FormLoadedFlg)
				{
					return;
				}
				for (short i = 1; i <= 2; i++)
				{
					// A value above 2 is replaced by what Com_Skc holds for the same number;
					// values up to 2 are kept.
					if(_task.DataScreenSetting[Common.GetDicKey(60, _nDevice, i)] > 2)
					{
						_task.DataScreenSetting[Common.GetDicKey(60, _nDevice, i)] = _task.Com_Skc[60];
					}
					// Copied to DataRD whether or not it was clamped, so DataRD matches
					// DataScreenSetting for this key.
					_task.CopyFromDataScreenSettingToDataRD(Common.GetDicKey(60, _nDevice, i));
					if (_task.DataScreenSetting[Common.GetDicKey(86, _nDevice, i)] > 2)
					{
						// Key 86 is reset to the channel number itself: channel 1 gets 1 and
						// channel 2 gets 2.
						_task.DataScreenSetting[Common.GetDicKey(86, _nDevice, i)] = i;
					}
					_task.CopyFromDataScreenSettingToDataRD(Common.GetDicKey(86, _nDevice, i));
				}
				// Key 95 is read and written once per device, on channel 1, after the per-channel
				// loop.
				if (_task.DataScreenSetting[Common.GetDicKey(95, _nDevice, 1)] > 2)
				{
					_task.DataScreenSetting[Common.GetDicKey(95, _nDevice, 1)] = _task.Com_Skc[95];
				}
				_task.CopyFromDataScreenSettingToDataRD(Common.GetDicKey(95, _nDevice, 1));
			}
        }
    }
}
