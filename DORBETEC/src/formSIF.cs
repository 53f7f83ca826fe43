/*
 * Backs a form that edits per-module interface settings for up to 16 modules. The settings live in
 * SIFData[module, column] with 17 values each: column 0 is a start address, columns 1–2 are wait
 * times, columns 5–7 are monitor selection masks and columns 10–16 are setting selection masks.
 * The masks are unpacked into the kmkSelect_M and kmkSelect_S flag arrays. UpdateAddressForMonitor
 * and UpdateAddressForSet then lay out register addresses four apart, starting ten above the
 * module's start address, with setting items placed after the last monitor item. Grid tick edits
 * go the other way: they adjust one mask bit in SIFData and the remaining-count arrays.
 * ReadFromQMC and WriteToQMC move SIFData to and from _task.DataRD through background threads,
 * whose completion handlers set UpdateAllFlg so the 500 ms timer redraws everything through
 * ReloadAllData. Most display and layout methods work on SelectModuleNodeNo, so it must be set
 * before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;


using TenKeyLibrary;
using ShinkoComm_V205;
using DORBETEC;


namespace DORBETEC
{
    public partial class formSIF : Form
    {
        /// <summary>
        /// Shared task state. It gives access to the register dictionaries (DataRD, DataRead,
        /// DataTemporary, DataScreenSetting), the port and connection objects, the value limits
        /// Com_Max/Com_Min and the cross-form update flags. Every device read and write in this
        /// form goes through it.
        /// </summary>
        private TaskMgr _task;



        /// <summary>
        /// Tag values passed to changevaluefortxb and read back in tenkey_SettingChanged. 0 selects
        /// ComModuleCount. Each of the other three is one more than the SIFData column it edits:
        /// StartAddNo 1 edits column 0, ReplyWaitTimeNo 2 edits column 1, StartWaitTimeNo 3 edits
        /// column 2.
        /// </summary>
        private const int ComModuleCountNo = 0;                                 //通信台数

        /// <summary>
        /// StartAddNo is a ushort while its neighbours are int. All of them serve as case labels in
        /// the ushort switch of tenkey_SettingChanged and as column offsets after subtracting one.
        /// </summary>
        private const ushort StartAddNo = 1;                                        //PLCのレジスタ開始番号
        private const int  ReplyWaitTimeNo = 2;
        private const int StartWaitTimeNo = 3;

        /// <summary>
        /// Per-module item limit. It sizes the second dimension of MonitorSelectedTenIndex and
        /// SetSelectedTenIndex. UpdateSelectFromSIFData starts each remaining count at the same
        /// figure, 20, written as a literal, before subtracting ticked items.
        /// </summary>
        private const int MonitorMaxTen = 20;
        private const int SetMaxTen = 20;

        /// <summary>
        /// Lower bound of the monitor rows that are skipped during address layout and hidden in the
        /// grid. The upper bound of that range borrows SetGroup6 (15), so monitor rows 10 through
        /// 15 are excluded.
        /// </summary>
        private const int PLCInforkmkNo = 10;

        /// <summary>
        /// SIFData columns holding the three monitor masks. Each covers 16 grid rows: group 1
        /// covers rows 0–15, group 2 rows 16–31 and group 3 rows 32–47.
        /// </summary>
        private const int MonitorGroup1 = 5;
        private const int MonitorGroup2 = 6;
        private const int MonitorGroup3 = 7;

        /// <summary>
        /// SIFData columns holding the seven setting masks, 16 rows each. Row r belongs to column
        /// SetGroup1 + r / 16, so SetGroup1 covers rows 0–15 and SetGroup7 covers rows 96–111.
        /// </summary>
        private const int SetGroup1 = 10;
        private const int SetGroup2 = 11;
        private const int SetGroup3 = 12;
        private const int SetGroup4 = 13;
        private const int SetGroup5 = 14;
        private const int SetGroup6 = 15;
        private const int SetGroup7 = 16;


        /// <summary>
        /// Bounds of the hidden setting rows, chosen by _task.QTCVerupSupportQMCVersionFlag. With
        /// the flag set, row 79 and rows 110–111 are skipped; without it, rows 78–79 and 108–111
        /// are skipped. The first skipped range always ends at count1FromV200 (79), whichever
        /// count1 is in use. ChangeDataToWriteToOldVersion also uses rows 78, 108 and 109 directly.
        /// </summary>
        private const int count1BeforeV200 = 78, count2BeforeV200 = 108;
        private const int count1FromV200 = 79, count2FromV200 = 110;

        /// <summary>
        /// Per-module counters indexed 0–15. RemainTen holds how many more items may be ticked; a
        /// tick is refused when it is 0. SelectedTen holds how many items are ticked. Both are
        /// adjusted by one on every accepted grid tick change.
        /// </summary>
        private uint[] MonitorRemainTen = new uint[16];
        private uint[] SetRemainTen = new uint[16];
        private int[] MonitorSelectedTen = new int[16];
        private int[] SetSelectedTen = new int[16];
        /// <summary>
        /// Number of setting items that received an address in the last UpdateAddressForSet run for
        /// each module. CreateDataDgvPLC uses it as its row count for setting registers.
        /// </summary>
        private int[] SetFilledTen = new int[16];
        /// <summary>
        /// For each module, the rows of ticked items in address order: entry k is the row that
        /// received the k-th address. CreateDataDgvPLC walks these tables to list registers. The
        /// setting layout reads the last monitor entry to find where setting addresses begin.
        /// </summary>
        private uint[,] MonitorSelectedTenIndex = new uint[16, MonitorMaxTen];
        private uint[,] SetSelectedTenIndex = new uint[16, SetMaxTen];

        /// <summary>
        /// Target modules gathered by GetCopyList for btnCopy_Click; the list is cleared and
        /// refilled on each copy.
        /// </summary>
        List<short> lstCopyModuleNo = new List<short>();

        //初期値データレジスタ

        public ushort ComModuleCount = 1;               //IMSの通信台数
        /// <summary>
        /// Working copy of the settings for 16 modules × 17 values. Column n corresponds to device
        /// item 154 + n when reading and writing. The UI edits this array, and file save and load
        /// serialise it.
        /// </summary>
        public uint[,] SIFData = new uint[16, 17];
        /// <summary>
        /// Value that ComModuleCount is reset to each time the form loads.
        /// </summary>
        public ushort  ComModuleCountDefault = 1;

        /// <summary>
        /// Defaults copied into every module on load. Module i gets SIFDefault[0] + i × 100 as its
        /// start address, so module 0 starts at 1000 and module 3 at 1300. Index 5 holds 31, which
        /// sets the five lowest monitor bits; that is why each module starts with monitor rows 0–4
        /// ticked.
        /// </summary>
        public ushort[] SIFDefault =
                      { 1000,                       //添え字0
                        200,                        //添え字1
                        5,                          //添え字2
                        0,                          //添え字3
                        0,                          //添え字4
                        31, 0, 0,                   //添え字5、6、7
                        0, 0, 0, 0, 57827, 2721, 0, 0, 0,};    //添え字の8からずっと


        /// <summary>
        /// Powers of two indexed by bit position. Bit[k] is added to or subtracted from a mask word
        /// to set or clear bit k, for example Bit[6] = 64.
        /// </summary>
        public ushort[] Bit = new ushort[] { 1,2,4,8,16,32,64,128,256,512,1024,2048,4096,8192,16384,32768};


        /// <summary>
        /// Register address assigned to each monitor row per module, or 0 when the row is not
        /// ticked. The size of 48 matches the monitor grid rows.
        /// </summary>
        public uint[,] PLCAddress_M = new uint[16, 48];
        /// <summary>
        /// Tick state of each monitor row per module. It is unpacked from SIFData columns 5–7 and
        /// written back one bit at a time when a grid tick changes.
        /// </summary>
        public Boolean[,] kmkSelect_M = new bool[16, 48];
        /// <summary>
        /// Set while a grid is filled from code, so the CellValueChanged handlers ignore the
        /// changes caused by writing tick values. Each fill is wrapped by setting this flag to true
        /// and then back to false.
        /// </summary>
        private bool InitialFlag_M;
        private bool InitialFlag_S;
        /// <summary>
        /// Set just before a refused tick is undone. The CellValueChanged raised by that undo is
        /// then swallowed once, instead of being counted as an untick and adding a remaining slot.
        /// </summary>
        private bool InvalidFlag_M;
        private bool InvalidFlag_S;


        /// <summary>
        /// Setting counterparts of PLCAddress_M and kmkSelect_M, sized for the 112 setting rows.
        /// </summary>
        public uint[,] PLCAddress_S = new uint[16, 112];
        public Boolean[,] kmkSelect_S = new bool[16, 112];


        public uint[,] PLCAddress_PLC = new uint[16, 40];
        public string[,] kmkName_PLC = new string[16, 40];

        /// <summary>
        /// At most one read and one write thread are kept. Starting a new transfer unhooks and
        /// aborts the previous thread of the same kind.
        /// </summary>
        private ThreadWrite _writeThread;
        private ThreadRead _readThread;
        /// <summary>
        /// 0-based connection number taken from _task.OCK before each transfer. It also indexes
        /// _task.ComunicationError.
        /// </summary>
        private int _nTargetEqNo;

        /// <summary>
        /// While false, closing the form only hides it (see formSIF_FormClosing). The owner sets
        /// EndFlag to true to let a real close proceed.
        /// </summary>
        private bool _bEndFlag;
        public bool EndFlag
        {
            set { _bEndFlag = value; }
        }

        /// <summary>
        /// Records whether the running read covers all modules. The completion handler uses it to
        /// choose between copying back all 16 modules or only the selected one, then clears it.
        /// </summary>
        private bool UpdateAllDeviceFlg;

        /// <summary>
        /// Index (0–15) of the module whose settings btnCopy_Click copies. Its checkbox is kept
        /// unticked and disabled so it cannot also be a target.
        /// </summary>
        private int CopyFromModuleNo;

        /// <summary>
        /// The 16 copy-target checkboxes in module order, so entry i belongs to module i + 1.
        /// </summary>
        List<System.Windows.Forms.CheckBox> lstCheckboxs;
        /// <summary>
        /// Placeholder used to fill the list to 16 entries; the constructor then replaces every
        /// slot.
        /// </summary>
        CheckBox ReserveCheckboxs;

        /// <summary>
        /// Module count reported by the device (item 179, module 0). It is shown beside the
        /// editable count and refreshed from _task.DataRD.
        /// </summary>
        public short ComModuleCountOfMain;

        /// <summary>
        /// Module currently shown, 0-based. Nearly every address and display method reads it, so it
        /// must be changed before they run; treeView1_AfterSelect and ReloadAllData set it.
        /// </summary>
        public ushort SelectModuleNodeNo;
        public formSubDisp_TRS _SIFtrsDlg;
        /// <summary>
        /// Set to request a full redraw. The next timer tick runs ReloadAllData and then clears it.
        /// Read completion and the copy button raise it instead of redrawing directly.
        /// </summary>
        public bool UpdateAllFlg;

        /// <summary>
        /// Builds the controls, applies localised text and prepares the copy-target checkbox list.
        /// Grids and data are filled later, in formSIF_Load.
        /// </summary>
        public formSIF(TaskMgr task)
        {
            InitializeComponent();
            InitLang_FormSIF();

            _task = task;

            lstCheckboxs = new List<System.Windows.Forms.CheckBox>();
            ReserveCheckboxs = new CheckBox();
            lstCheckboxs.Clear();

            // Filling the list with 16 placeholders first lets the following assignments work by
            // index.
            for (short i = 0; i < 16; i++) lstCheckboxs.Add(ReserveCheckboxs);

            lstCheckboxs[0] = ckbModule1;
            lstCheckboxs[1] = ckbModule2;
            lstCheckboxs[2] = ckbModule3;
            lstCheckboxs[3] = ckbModule4;
            lstCheckboxs[4] = ckbModule5;
            lstCheckboxs[5] = ckbModule6;
            lstCheckboxs[6] = ckbModule7;
            lstCheckboxs[7] = ckbModule8;
            lstCheckboxs[8] = ckbModule9;
            lstCheckboxs[9] = ckbModule10;
            lstCheckboxs[10] = ckbModule11;
            lstCheckboxs[11] = ckbModule12;
            lstCheckboxs[12] = ckbModule13;
            lstCheckboxs[13] = ckbModule14;
            lstCheckboxs[14] = ckbModule15;
            lstCheckboxs[15] = ckbModule16;

            // Checkbox captions are rebuilt from a resource prefix, a space and the 1-based module
            // number, replacing the designer text.
            for (int i = 1; i <= 16; i++)
            {
                lstCheckboxs[i - 1].Text = Properties.Resources.FormSIF_02 + " " + i;
            }
        }



        /// <summary>
        /// 言語を切り替える
        /// </summary>
        private void InitLang_FormSIF()
        {
            // Replaces each user-visible caption with a resource string so the form follows the
            // selected language. Several buttons share one string, such as the next, back and
            // transfer captions.
            this.Text = Properties.Resources.FormSIF_00;

            tabPage_System.Text = Properties.Resources.FormSIF_03;
            tabPage_Monitor.Text = Properties.Resources.FormSIF_04;
            tabPage_Setting.Text = Properties.Resources.FormSIF_05;
            tabPage_PLC.Text = Properties.Resources.FormSIF_06;

            lblAddressName.Text = Properties.Resources.FormSIF_07;
            lblTimeName.Text = Properties.Resources.FormSIF_08;
            lblStartTimeName.Text = Properties.Resources.FormSIF_09;
            lblTimeUnit.Text = Properties.Resources.FormSIF_24;
            lblStartTimeUnit.Text = Properties.Resources.FormSIF_25;

            grbAllModule.Text = Properties.Resources.FormSIF_37;
            btnAllRead.Text = Properties.Resources.FormSIF_11;
            btnAllWrite.Text = Properties.Resources.FormSIF_27;

            grbRead.Text = Properties.Resources.FormSIF_10;
            btnRead.Text = Properties.Resources.FormSIF_11;

            grbLoad.Text = Properties.Resources.FormSIF_12;
            btnLoad.Text = Properties.Resources.FormSIF_13;

            grbSave.Text = Properties.Resources.FormSIF_14;
            btnSave.Text = Properties.Resources.FormSIF_15;

            btnNext_System.Text = Properties.Resources.FormSIF_16;
            btnNext_M.Text = Properties.Resources.FormSIF_16;
            btnNext_S.Text = Properties.Resources.FormSIF_16;
            btnBack_M.Text = Properties.Resources.FormSIF_26;
            btnBack_S.Text = Properties.Resources.FormSIF_26;
            btnBack_PLC.Text = Properties.Resources.FormSIF_26;
            btnWrite.Text = Properties.Resources.FormSIF_27;

            lblAddName_M.Text = Properties.Resources.FormSIF_30;
            lblAddName_S.Text = Properties.Resources.FormSIF_30;
            lblAddName_PLC.Text = Properties.Resources.FormSIF_30;

            lblRemainName_M.Text = Properties.Resources.FormSIF_31;
            lblRemainName_S.Text = Properties.Resources.FormSIF_32;
            lblTen_M.Text = Properties.Resources.FormSIF_33;
            lblTen_S.Text = Properties.Resources.FormSIF_33;

            lblModuleCountName.Text = Properties.Resources.FormSIF_34;

            lblmemoRO.Text = Properties.Resources.FormSIF_28;
            lblmemoRW.Text = Properties.Resources.FormSIF_29;

            grbCopy.Text = Properties.Resources.FormSIFcopy_00;
            grbcopyfrom.Text = Properties.Resources.FormSIFcopy_01;
            grbcopyto.Text = Properties.Resources.FormSIFcopy_02;
            btnAllSelect.Text = Properties.Resources.FormSIFcopy_03;
            btnAllNoSelect.Text = Properties.Resources.FormSIFcopy_04;
            btnCopy.Text = Properties.Resources.FormSIFcopy_05;

            lblConnectModuleNoText.Text = Properties.Resources.FormSIF_38;

        }


        #region 初期化、終了関係
        /// <summary>
        /// ロードイベント（画面表示前の処理）
        /// </summary>
        private void formSIF_Load(object sender, EventArgs e)
        {
            // Order matters here: each grid is created while its InitialFlag is true, so the
            // CellValueChanged events raised while rows are added are ignored. The tree starts
            // with one node; ReloadAllData or the count box rebuild it later with ComModuleCount
            // nodes.
            InitializeTreeView(1);
            InitialFlag_M = true;
            InitializeDgvMS(dataGridView_M, true);
            CreateDataDgvMS(dataGridView_M, true);
            InitialFlag_M = false;
            InitialFlag_S = true;
            InitializeDgvMS(dataGridView_Set, false);
            CreateDataDgvMS(dataGridView_Set, false);
            InitialFlag_S = false;
            InitializeDgvPLC(dataGridView_PLC);
            CreateDataDgvPLC(dataGridView_PLC);

            // One helper is reused for every mask word. IntData is replaced before each
            // GetMonitorSelect or GetSetSelect call.
            UintStateMgr stMg = new UintStateMgr();

            //初期化
            ComModuleCount = ComModuleCountDefault;
            // Resets all 16 modules to defaults. The counts 15/5 and 6/14 are fixed starting
            // values rather than values computed from the masks. UpdateSelectFromSIFData
            // recomputes them from SIFData after a read, a load or a copy.
            for (short i = 0; i < 16; i++)
            {
                MonitorRemainTen[i] = 15;
                MonitorSelectedTen[i] = 5;
                SetRemainTen[i] = 6;
                SetSelectedTen[i] = 14;

                // Start addresses are spaced 100 apart per module; for i = 2 the address is 1000 +
                // 200 = 1200. The remaining sixteen columns are copied from SIFDefault unchanged.
                SIFData[i, 0] = (ushort)(SIFDefault[0] + (ushort)(i * 100));
                for (ushort j = 1; j < 17; j++)
                {
                    SIFData[i, j] = SIFDefault[j];
                }

                // When QMC1MTTypeFlag is false, the reply-wait default for every module becomes
                // 250 instead of SIFDefault[1].
                if (_task.QMC1MTTypeFlag == false) SIFData[i, 1] = 250;

                // Unpacks the three monitor masks into rows 0–15, 16–31 and 32–47 of kmkSelect_M
                // for module i.
                stMg.IntData = SIFData[i, 5];
                GetMonitorSelect(i, stMg, 0);
                stMg.IntData = SIFData[i, 6];
                GetMonitorSelect(i, stMg, 16);
                stMg.IntData = SIFData[i, 7];
                GetMonitorSelect(i, stMg, 32);
                // GetAddressMonitor and GetAddressSet lay out addresses for SelectModuleNodeNo,
                // not for i, so each pass of this loop recomputes the selected module. The monitor
                // layout runs before the setting layout because setting addresses start after the
                // last monitor address.
                GetAddressMonitor();

                stMg.IntData = SIFData[i, 10];
                GetSetSelect(i, stMg, 0);
                stMg.IntData = SIFData[i, 11];
                GetSetSelect(i, stMg, 16);
                stMg.IntData = SIFData[i, 12];
                GetSetSelect(i, stMg, 32);
                stMg.IntData = SIFData[i, 13];
                GetSetSelect(i, stMg, 48);
                stMg.IntData = SIFData[i, 14];
                GetSetSelect(i, stMg, 64);
                stMg.IntData = SIFData[i, 15];
                GetSetSelect(i, stMg, 80);
                stMg.IntData = SIFData[i, 16];
                GetSetSelect(i, stMg, 96);
                GetAddressSet();
            }

            //演算装置の連結台数
            string strKey = Common.GetDicKey(179, 0, 1);
            // Device-reported count, kept separate from the editable ComModuleCount.
            ComModuleCountOfMain = _task.DataRD[strKey];

            //表示組クリア
            lblConnectModuleNo.Text = ComModuleCountOfMain.ToString();
            txbModuleCount.Text = ComModuleCount.ToString();

            // The System text boxes show SIFData columns 0–2 of the selected module: start
            // address, reply wait and start wait.
            txbAddress.Text = SIFData[SelectModuleNodeNo, 0].ToString();
            txbTime.Text = SIFData[SelectModuleNodeNo, 1].ToString();
            txbStartTime.Text = SIFData[SelectModuleNodeNo, 2].ToString();


            //モジュールNo
            cmbModuleNo.Items.Clear();
            for (int i = 1; i <= 16; i++)
            {
                cmbModuleNo.Items.Add(Properties.Resources.FormSIF_02 + " " + i);
            }

            // The copy source combo starts at CopyFromModuleNo. That module's checkbox is unticked
            // and disabled so it cannot be picked as a target.
            cmbModuleNo.SelectedIndex = CopyFromModuleNo;
            lstCheckboxs[CopyFromModuleNo].Checked = false;
            lstCheckboxs[CopyFromModuleNo].Enabled = false;

            // Both undo flags start clear, so the first user tick is handled normally.
            InvalidFlag_M = false;
            InvalidFlag_S = false;

            // Starts the 500 ms refresh that applies UpdateAllFlg and device count changes.
            tmRefresh.Start();
        }


        /// <summary>
        /// Restarts the refresh timer, which formSIF_FormClosing stops when the form is hidden.
        /// </summary>
        public void LoadProc()
        {
            tmRefresh.Start();
        }


        /// <summary>
        /// モニタ項目の有無
        /// </summary>
        private void GetMonitorSelect(short ModuleNo, UintStateMgr state, short plusindex)
        {
            // Expands one 16-bit mask into 16 flags: bit k sets kmkSelect_M[ModuleNo, plusindex +
            // k] and a clear bit resets it. With mask 31 and plusindex 0, rows 0–4 become true and
            // rows 5–15 become false.
            ushort targetBit;
            targetBit = 1;

            for (uint i = 0; i < 16; i++)
            {
                if (state.BitONCheck(targetBit))
                {
                    kmkSelect_M[ModuleNo, i + plusindex] = true;
                }
                else
                {
                    kmkSelect_M[ModuleNo, i + plusindex] = false;
                }
                targetBit <<= 1;
            }
        }


        /// <summary>
        /// 設定項目の有無
        /// </summary>
        /// <param name="state"></param>
        private void GetSetSelect(short ModuleNo, UintStateMgr state, short plusindex)
        {
            // Same expansion for setting masks into kmkSelect_S. For example, plusindex 96 with
            // bit 15 set marks row 111 as ticked.
            ushort targetBit;
            targetBit = 1;

            for (uint i = 0; i < 16; i++)
            {
                if (state.BitONCheck(targetBit))
                {
                    kmkSelect_S[ModuleNo, i + plusindex] = true;
                }
                else
                {
                    kmkSelect_S[ModuleNo, i + plusindex] = false;
                }
                targetBit <<= 1;
            }
        }


        /// <summary>
        ///モニタ項目のアドレス
        /// </summary>
        private void GetAddressMonitor()
        {
            // Assigns register addresses to the selected module's ticked monitor rows in row
            // order, skipping rows 10–15 and rows 41 and above. The first ticked row gets start +
            // 10 and the k-th ticked row (0-based) gets start + 10 + k × 4. With start 1000 and
            // rows 0, 1 and 4 ticked, the addresses are 1010, 1014 and 1018. It mirrors
            // UpdateAddressForMonitor without writing to a grid.
            bool DataFirst = false;
            uint index = 0;
            for (short i = 0; i < 48; i++)
            {
                // Rows 10 through 15 never get an address and keep whatever PLCAddress_M already
                // held for them.
                if (i >= PLCInforkmkNo && i <= SetGroup6) continue;

                if (i < 41)
                {
                    if (kmkSelect_M[SelectModuleNodeNo, i])
                    {
                        if (DataFirst == false)
                        {
                            DataFirst = true;
                            index++;
                            // For the first item, index moves to 1 before assignment and the row
                            // is stored in slot 0, so the next item lands 4 registers later.
                            PLCAddress_M[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10;     //第一个有效项 开始
                            MonitorSelectedTenIndex[SelectModuleNodeNo, 0] = (uint)i;
                        }
                        else
                        {
                            PLCAddress_M[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10 + index * 4;      //PLC从机预定数据寄存器的起始编号 +10(内置件) + 缓存区+4  第二个数据 内置字节传输开始输出
                            MonitorSelectedTenIndex[SelectModuleNodeNo, index] = (uint)i;
                            index++;
                        }
                    }
                    else
                    {
                        PLCAddress_M[SelectModuleNodeNo, i] = 0;
                    }
                }
            }
        }


        /// <summary>
        ///設定項目のアドレス
        /// </summary>
        private void GetAddressSet()
        {
            // Lays out setting addresses after the monitor block. With no monitor rows ticked,
            // they start at start + 10; otherwise they start at the last monitor address + 4 and
            // step by 4. Example: with the monitor block ending at 1026 and three ticked setting
            // rows, the setting addresses are 1030, 1034 and 1038.
            bool DataFirst = false;
            ushort index = 0;
            int count1, count2;

            // The hidden-row bounds follow _task.QTCVerupSupportQMCVersionFlag; see the count
            // constants.
            if (_task.QTCVerupSupportQMCVersionFlag)
            {
                count1 = count1FromV200;
                count2 = count2FromV200;
            }
            else
            {
                count1 = count1BeforeV200;
                count2 = count2BeforeV200;
            }

            for (short i = 0; i < 112; i++)
            {
                // Rows 38–47 and the two flag-dependent ranges are excluded from the layout,
                // matching the rows hidden in the setting grid.
                if (i >= 38 && i <= 47) continue;
                if (i >= count1 && i <= count1FromV200) continue;
                if (i >= count2 && i <= 111) continue;

                if (kmkSelect_S[SelectModuleNodeNo, i] )
                {
                    if (DataFirst == false)
                    {
                        DataFirst = true;
                        index++;
                        //デフォルトの場合

                        if (MonitorSelectedTen[SelectModuleNodeNo] == 0)
                        {

                            PLCAddress_S[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10;     //第一个有效项 开始
                        }
                        else
                        {
                            // The last monitor address is found by using MonitorSelectedTen − 1 as
                            // an index into MonitorSelectedTenIndex. The count and the index table
                            // must therefore describe the same ticked rows.
                            PLCAddress_S[SelectModuleNodeNo, i] = PLCAddress_M[SelectModuleNodeNo, MonitorSelectedTenIndex[SelectModuleNodeNo, MonitorSelectedTen[SelectModuleNodeNo] - 1]] + 4;     //第一个有效项 开始
                        }

                        SetSelectedTenIndex[SelectModuleNodeNo, 0] = (uint)i;
                    }
                    else
                    {
                        if (MonitorSelectedTen[SelectModuleNodeNo] == 0)
                        {
                            PLCAddress_S[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10 + (uint)index * 4;      //PLC从机预定数据寄存器的起始编号 +10(内置件) + 缓存区+4  第二个数据 内置字节传输开始输出
                        }
                        else
                        {
                            PLCAddress_S[SelectModuleNodeNo, i] = PLCAddress_M[SelectModuleNodeNo, MonitorSelectedTenIndex[SelectModuleNodeNo, MonitorSelectedTen[SelectModuleNodeNo] - 1]] + 4 + (uint)index * 4;      //PLC从机預定データレジスタ にモニタ項目開始の番地(PLCAddress_M)を +4 して+ 添え字のindex x 4
                        }

                        SetSelectedTenIndex[SelectModuleNodeNo, index] = (uint)i;
                        index++;
                    }
                }
                else
                {
                    PLCAddress_S[SelectModuleNodeNo, i] = 0;
                }
            }
        }


        /// <summary>
        ///treeViewの初期化
        /// </summary>
        /// <param name="NodeNum">ノードの数</param>
        private void InitializeTreeView(int NodeNum)
        {
                    // Rebuilds the module list with NodeNum top-level nodes titled by a resource
                    // prefix plus the 1-based number, with no space. treeView1_AfterSelect matches
                    // these exact titles to find the module, so both must use the same format.
                    // BeginUpdate and EndUpdate avoid a redraw per node.
                    treeView1.BeginUpdate();          //描画更新を停止
                    treeView1.Nodes.Clear();          //ノードを全て削除
                    treeView1.ImageList = imageList1;

                    //親ノードを追加
                    string szString;
                    for (int i = 0; i < NodeNum; i++)
                    {
                        szString = Properties.Resources.FormSIF_02 + (i + 1).ToString();
                        treeView1.Nodes.Add(szString);
                        treeView1.Nodes[i].ImageIndex = 0;
                        treeView1.Nodes[i].SelectedImageIndex = 0;
                    }

            //node更新
            treeView1.EndUpdate();
        }


        /// <summary>
        /// モニタ設定項目の表示初期化
        /// </summary>
        private void InitializeDgvMS(DataGridView dgvNo, bool MSflg)
        {
            // Adds four columns shared by the monitor and setting grids: row number (read-only),
            // address (not marked read-only), tick box, and item name (read-only). Column
            // positions are fixed because the handlers address cells as dgv[1, i] and dgv[2, i].
            // MSflg only chooses the name header.
            System.Windows.Forms.DataGridViewColumn clm = new System.Windows.Forms.DataGridViewColumn();
            DataGridViewCell cell0;
            cell0 = new DataGridViewTextBoxCell();

            //1列目
            clm.HeaderText = Properties.Resources.FormSIF_21;
            clm.Name = "column" + 0;
            clm.Visible = true;
            clm.Width = 55;
            clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            clm.ReadOnly = true;
            cell0.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //右寄せ / 中央寄せ / 左寄せ
            clm.CellTemplate = cell0;
            dgvNo.Columns.Add(clm);

            //2列目
            clm = new System.Windows.Forms.DataGridViewColumn();
            cell0 = new DataGridViewTextBoxCell();
            clm.HeaderText = Properties.Resources.FormSIF_17;
            clm.Name = "column" + 1;
            clm.Visible = true;
            clm.Width = 100;
            clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            cell0.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            //右寄せ / 中央寄せ / 左寄せ
            clm.CellTemplate = cell0;
            dgvNo.Columns.Add(clm);

            //3列目
            clm = new DataGridViewCheckBoxColumn();
            // Column 2 is a check-box column. Its cell values are bools, which the
            // CellValueChanged handlers cast directly.
            clm.HeaderText = Properties.Resources.FormSIF_18;
            clm.Name = "column" + 2;
            clm.Visible = true;
            clm.Width = 70;
            clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            clm.ReadOnly = false;
            dgvNo.Columns.Add(clm);

            //4列目
            clm = new System.Windows.Forms.DataGridViewColumn();
            cell0 = new DataGridViewTextBoxCell();
            if (MSflg == true)
            {
                clm.HeaderText = Properties.Resources.FormSIF_19;
            }
            else
            {
                clm.HeaderText = Properties.Resources.FormSIF_20;
            }
            clm.Name = "column" + 3;
            clm.Visible = true;
            clm.Width = 380;
            clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            clm.ReadOnly = true;
            cell0.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //右寄せ / 中央寄せ / 左寄せ
            clm.CellTemplate = cell0;
            dgvNo.Columns.Add(clm);

            //行の色を変更
            dgvNo.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            dgvNo.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        ///モニタ設定項目のデータ入力
        /// </summary>
        /// <param name="dgv"></param>
        /// 
        private void CreateDataDgvMS(DataGridView dgv, bool MSflg)
        {
            // Adds one row per item, 48 for monitor and 112 for settings, so the row index equals
            // the item index used by kmkSelect and the mask bits. Names come from resources keyed
            // by a prefix plus a two-digit index, for example FormSIF_M_07. Address cells start
            // empty; UpdateAllDataToDgvMS fills addresses and ticks later.
            DataGridViewRow row;
            System.Resources.ResourceManager rm = DORBETEC.Properties.Resources.ResourceManager;
            string Name;
            ushort num;

            int count1, count2;

            if (_task.QTCVerupSupportQMCVersionFlag)
            {
                count1 = count1FromV200;
                count2 = count2FromV200;
            }
            else
            {
                count1 = count1BeforeV200;
                count2 = count2BeforeV200;
            }


            if (MSflg == true)
            {
                num = 48;
                Name = "FormSIF_M_";
            }
            else
            {
                num = 112;
                Name = "FormSIF_S_";
            }

            if (MSflg == true)
            {
                // Rows 10–15 and rows 41–47 are hidden. Because && binds tighter than ||, the test
                // reads (10 to 15) or (41 and above).
                for (short i = 0; i < num; i++)
                {
                    row = new DataGridViewRow();
                    dgv.Rows.Add(row);

                    //モニタ項目
                    if (i >= PLCInforkmkNo && i <= SetGroup6 || i >= 41)
                    {
                        dgv.Rows[i].Visible = false;
                    }

                    //No
                    dgv[0, i].Value = (i + 1).ToString("00");
                    //PLCAddress
                    dgv[1, i].Value = "";
                    //項目名
                    dgv[3, i].Value = rm.GetString(string.Format(Name + i.ToString("00")));
                }
            }
            else
            {
                // The setting rows hidden here are the same ranges that GetAddressSet and
                // UpdateAddressForSet skip.
                for (short i = 0; i < num; i++)
                {
                    row = new DataGridViewRow();
                    dgv.Rows.Add(row);

                    //設定項目
                    if ((i >= 38 && i <= 47) || (i >= count1 && i <= count1FromV200) || (i >= count2 && i <= 111))
                    {
                        dgv.Rows[i].Visible = false;
                    }

                    //No
                    dgv[0, i].Value = (i + 1).ToString("00");
                    //PLCAddress
                    dgv[1, i].Value = "";
                    //項目名
                    dgv[3, i].Value = rm.GetString(string.Format(Name + i.ToString("00")));
                }
            }
        }

        /// <summary>
        /// モニタ設定項目のデータ入力
        /// </summary>
        /// <param name="dgv"></param>
        /// 
        private void UpdateAllDataToDgvMS(DataGridView dgv, bool MSflg)
        {
            // Clears and rebuilds every row for the selected module, filling address and tick from
            // PLCAddress_* and kmkSelect_*. Writing tick values raises CellValueChanged, so every
            // caller wraps this call with InitialFlag_M or InitialFlag_S set to true.
            DataGridViewRow row;
            System.Resources.ResourceManager rm = DORBETEC.Properties.Resources.ResourceManager;
            string Name;
            ushort num;


            int count1, count2;

            if (_task.QTCVerupSupportQMCVersionFlag)
            {
                count1 = count1FromV200;
                count2 = count2FromV200;
            }
            else
            {
                count1 = count1BeforeV200;
                count2 = count2BeforeV200;
            }


            if (MSflg == true)
            {
                num = 48;
                Name = "FormSIF_M_";
            }
            else
            {
                num = 112;
                Name = "FormSIF_S_";
            }

            // Clearing first keeps the row index equal to the item index on every rebuild.
            dgv.Rows.Clear();

            if (MSflg == true)
            {
                for (short i = 0; i < num; i++)
                {
                    row = new DataGridViewRow();
                    dgv.Rows.Add(row);

                    //モニタ項目
                    if (i >= PLCInforkmkNo && i <= SetGroup6 || i >= 41)
                    {
                        dgv.Rows[i].Visible = false;
                    }

                    //No
                    dgv[0, i].Value = (i + 1).ToString("00");
                    //PLCAddress
                    if (kmkSelect_M[SelectModuleNodeNo, i])
                    {
                        // Ticked rows show the address computed last. This method does not
                        // recompute addresses, so callers run UpdateAddressForMonitor or
                        // UpdateAddressForSet first.
                        dgv[1, i].Value = PLCAddress_M[SelectModuleNodeNo, i];
                    }
                    else
                    {
                        dgv[1, i].Value = "";
                    }
                    //選択
                    DataGridViewCheckBoxCell checkbx = (System.Windows.Forms.DataGridViewCheckBoxCell)dgv[2, i];
                    checkbx.Value = kmkSelect_M[SelectModuleNodeNo, i];
                    //項目名
                    dgv[3, i].Value = rm.GetString(string.Format(Name + i.ToString("00")));
                }
            }
            else
            {
                for (short i = 0; i < num; i++)
                {
                    row = new DataGridViewRow();
                    dgv.Rows.Add(row);

                    //設定項目
                    if ((i >= 38 && i <= 47) || (i >= count1 && i <= count1FromV200) || (i >= count2 && i <= 111))
                    {
                        dgv.Rows[i].Visible = false;
                    }

                    //No
                    dgv[0, i].Value = (i + 1).ToString("00");
                    //PLCAddress
                    if (kmkSelect_S[SelectModuleNodeNo, i])
                    {
                        dgv[1, i].Value = PLCAddress_S[SelectModuleNodeNo, i];
                    }
                    else
                    {
                        dgv[1, i].Value = "";
                    }
                    //選択
                    DataGridViewCheckBoxCell checkbx = (System.Windows.Forms.DataGridViewCheckBoxCell)dgv[2, i];
                    checkbx.Value = kmkSelect_S[SelectModuleNodeNo, i];
                    //項目名
                    dgv[3, i].Value = rm.GetString(string.Format(Name + i.ToString("00")));
                }
            }
        }

        /// <summary>
        ///PLCレジスタの初期化
        /// </summary>
        private void InitializeDgvPLC(DataGridView dgvNo)
        {
            // Three columns: access kind (read-only), address, and item name (read-only).
            System.Windows.Forms.DataGridViewColumn clm = new System.Windows.Forms.DataGridViewColumn();
            DataGridViewCell cell0;
            cell0 = new DataGridViewTextBoxCell();

            //1列目
            clm.HeaderText = Properties.Resources.FormSIF_23;
            clm.Name = "column" + 0;
            clm.Visible = true;
            clm.Width = 60;
            clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            clm.ReadOnly = true;
            cell0.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //右寄せ / 中央寄せ / 左寄せ
            clm.CellTemplate = cell0;
            dgvNo.Columns.Add(clm);

            //2列目
            clm = new System.Windows.Forms.DataGridViewColumn();
            cell0 = new DataGridViewTextBoxCell();
            clm.HeaderText = Properties.Resources.FormSIF_17;
            clm.Name = "column" + 1;
            clm.Visible = true;
            clm.Width = 100;
            clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            cell0.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            //右寄せ / 中央寄せ / 左寄せ
            clm.CellTemplate = cell0;
            dgvNo.Columns.Add(clm);

            //3列目
            clm = new System.Windows.Forms.DataGridViewColumn();
            cell0 = new DataGridViewTextBoxCell();
            clm.HeaderText = Properties.Resources.FormSIF_22;
            clm.Name = "column" + 2;
            clm.Visible = true;
            clm.Width = 445;
            clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            clm.ReadOnly = true;
            cell0.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //右寄せ / 中央寄せ / 左寄せ
            clm.CellTemplate = cell0;
            dgvNo.Columns.Add(clm);

            //行の色を変更
            dgvNo.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            dgvNo.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        ///PLCレジスタのデータ入力
        /// </summary>
        /// <param name="dgv"></param>
        private void CreateDataDgvPLC(DataGridView dgv)
        {
            // Builds the register list for the selected module in address order. It starts with 10
            // fixed rows at start + 0 through start + 9, then one row per ticked monitor item,
            // then one row per laid-out setting item. The first five fixed rows get the FormSIF_35
            // label and the next five get FormSIF_36. The setting part relies on SetFilledTen,
            // which only UpdateAddressForSet sets, so that method must run first.
            DataGridViewRow row;
            System.Resources.ResourceManager rm = DORBETEC.Properties.Resources.ResourceManager;
            dgv.Rows.Clear();

            //全共通添付 
            for (short i = 0; i < 10; i++)
            {
                row = new DataGridViewRow();
                row.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                dgv.Rows.Add(row);

                if (i <= 4)
                {
                    dgv[0, i].Value = Properties.Resources.FormSIF_35;
                }
                else
                {
                    dgv[0, i].Value = Properties.Resources.FormSIF_36;
                }
                //PLCAddress
                dgv[1, i].Value = SIFData[SelectModuleNodeNo, 0] + i;
                //項目名
                dgv[2, i].Value = rm.GetString(string.Format("FormSIF_PLC_" + i.ToString("00")));
            }

            // Monitor rows follow at grid index 10 + i. Each row's name key reuses the item row
            // number stored in the index table.
            for (short i = 0; i < MonitorSelectedTen[SelectModuleNodeNo]; i++)
            {
                row = new DataGridViewRow();
                row.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                dgv.Rows.Add(row);
                //No
                dgv[0, i + 10].Value = Properties.Resources.FormSIF_35;
                //PLCAddress
                dgv[1, i + 10].Value = PLCAddress_M[SelectModuleNodeNo, MonitorSelectedTenIndex[SelectModuleNodeNo, i]];
                //項目名
                dgv[2, i + 10].Value = rm.GetString(string.Format("FormSIF_M_" + MonitorSelectedTenIndex[SelectModuleNodeNo, i].ToString("00")));
            }

            // Setting rows start after the monitor rows, at grid index 10 + MonitorSelectedTen +
            // i, and use the FormSIF_36 label.
            for (short i = 0; i < SetFilledTen[SelectModuleNodeNo]; i++)
            {
                row = new DataGridViewRow();
                dgv.Rows.Add(row);
                //No
                dgv[0, i + 10 + MonitorSelectedTen[SelectModuleNodeNo]].Value = Properties.Resources.FormSIF_36;
                //PLCAddress
                dgv[1, i + 10 + MonitorSelectedTen[SelectModuleNodeNo]].Value = PLCAddress_S[SelectModuleNodeNo, SetSelectedTenIndex[SelectModuleNodeNo, i]];
                //項目名
                dgv[2, i + 10 + MonitorSelectedTen[SelectModuleNodeNo]].Value = rm.GetString(string.Format("FormSIF_S_" + SetSelectedTenIndex[SelectModuleNodeNo, i].ToString("00")));
            }

        }
        #endregion


        /// <summary>
        /// TickTimerイベント：500ミリ秒毎
        /// </summary>
        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            // A full redraw requested through UpdateAllFlg is done here, on the UI thread, where a
            // Windows Forms timer ticks. The flag is cleared once the reload returns.
            if (UpdateAllFlg == true)
            {
                ReloadAllData();
                UpdateAllFlg = false;
            }

            //【2019/2/16 追加】
            if (_task.UpdateComModuleNoFlg_SIF)
            {
                //演算装置の連結台数
                string strKey = Common.GetDicKey(179, 0, 1);
                // When _task.UpdateComModuleNoFlg_SIF is set (for example by
                // _writeThread_OnComplete), the device-reported count is re-read and shown once,
                // then the flag is cleared.
                ComModuleCountOfMain = _task.DataRD[strKey];
                lblConnectModuleNo.Text = ComModuleCountOfMain.ToString();
                _task.UpdateComModuleNoFlg_SIF = false;
            }
        }

        /// <summary>
        /// FormClosingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formSIF_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops on every close attempt. Unless EndFlag was set, the close is
            // cancelled and the form is only hidden, so its data survives until it is shown again;
            // LoadProc restarts the timer.
            tmRefresh.Stop();
            if (_bEndFlag == true)
            {
                return;
            }
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// テンキー画面で値を入力する
        /// </summary>
        private void changevaluefortxb(ushort CountNo)
        {
            // Opens the numeric keypad for one field. CountNo 0 edits the module count within the
            // limits of item 179. CountNo 1–3 edits SIFData column CountNo − 1 within the limits
            // of item 154 + CountNo − 1; for example, CountNo 2 shows SIFData[m, 1] with limits
            // Com_Max[155] and Com_Min[155]. CountNo travels in Tag1 so tenkey_SettingChanged
            // knows where the result goes.
            ushort kmkNo;
            uint nSettingValue;
            TenKey.TenKeyDataInfor mData = new TenKey.TenKeyDataInfor();

            Tenkey.SettingEventHandler Listner = new Tenkey.SettingEventHandler(tenkey_SettingChanged);

            mData.Title = Properties.Resources.SettingDisp_000_formSettingDisp;
            mData.DispMpde = TenKey.EDispMode.e16U;
            mData.DecimalPoint = 0;

            mData.Tag1 = CountNo;

            if (CountNo == 0)
            {
                 nSettingValue = ComModuleCount;
                 kmkNo = 179;
            }
            else
            {
                nSettingValue = SIFData[SelectModuleNodeNo, CountNo - 1];
                kmkNo = (ushort)(154 + CountNo - 1);
            }

            mData.CurrentValue = nSettingValue;
            mData.HighLimit = _task.Com_Max[kmkNo];
            mData.LowLimit = _task.Com_Min[kmkNo];

            Tenkey f35 = new Tenkey(this, mData);
            f35.SettingChanged += Listner;

            // Modal: the form waits here until the keypad is closed.
            f35.ShowDialog();
            f35 = null;
        }


        /// <summary>
        ///テンキー画面が閉じた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tenkey_SettingChanged(object sender, TenKey.SettingChangeEventArgs e)
        {
            // Applies a confirmed keypad value only if it differs from the value shown when the
            // keypad opened. Tag 0 rebuilds the tree for the new module count and re-highlights
            // the selected node. Tags 1–3 write SIFData column Tag − 1 of the selected module and
            // refresh its text box. Any exception is swallowed without a message.
            try
            {
                if (e.ResultOk == true)
                {
                    ushort nNew = (ushort)e.dataInfor.NewValue;
                    System.Console.WriteLine(nNew.ToString());
                    ushort nTag2 = (ushort)e.dataInfor.Tag1;

                    if ((ushort)e.dataInfor.CurrentValue != nNew)
                    {
                        switch (nTag2)
                        {
                            case 0:
                                ComModuleCount = nNew;
                                InitializeTreeView(ComModuleCount);

                                // Colours are set by hand to match the highlight that
                                // treeView1_Leave draws for the selected node.
                                treeView1.SelectedNode = treeView1.Nodes[(int)SelectModuleNodeNo];
                                treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                                treeView1.SelectedNode.ForeColor = System.Drawing.Color.White;


                                txbModuleCount.Text = ComModuleCount.ToString();
                                break;
                            case StartAddNo:
                                SIFData[SelectModuleNodeNo, nTag2 - 1] = nNew;
                                txbAddress.Text = SIFData[SelectModuleNodeNo, 0].ToString();
                                break;
                            case ReplyWaitTimeNo:
                                SIFData[SelectModuleNodeNo, nTag2 - 1] = nNew;
                                txbTime.Text = SIFData[SelectModuleNodeNo, 1].ToString();
                                break;
                            case StartWaitTimeNo:
                                SIFData[SelectModuleNodeNo, nTag2 - 1] = nNew;
                                txbStartTime.Text = SIFData[SelectModuleNodeNo, 2].ToString();
                                break;
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 次に進むbtnの動作(SIT機能 タブに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_System_Click(object sender, EventArgs e)
        {

            // Each navigation button switches the tab. Switching also raises
            // tabControl1_SelectedIndexChanged, which refreshes the new tab, so the calls that
            // follow repeat part of that refresh.
            tabControl1.SelectedTab = tabPage_Monitor;
            UpdateMonitorTxb();
            UpdateAddressForMonitor(dataGridView_M);
        }


        /// <summary>
        /// 前に進むbtnの動作(システムタブに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_M_Click(object sender, EventArgs e)
        {
            // Going back to System re-reads the device count and resets control visibility for the
            // selected module.
            tabControl1.SelectedTab = tabPage_System;
            UpdateSystem();
        }


        /// <summary>
        /// 次に進むbtnの動作(モニタタブに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_M_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage_Setting;
            UpdateSettingTxb();
            UpdateAddressForSet(dataGridView_Set);
        }
        /// <summary>
        /// 前に進むbtnの動作(SIT機能 に移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_S_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage_Monitor;
            UpdateMonitorTxb();
            UpdateAddressForMonitor(dataGridView_M);
        }

        /// <summary>
        /// PLCレジスタタブに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_S_Click(object sender, EventArgs e)
        {

            // The PLC list needs both layouts: the monitor pass supplies the last monitor address
            // and the setting pass supplies SetFilledTen. Only after both is the list built.
            tabControl1.SelectedTab = tabPage_PLC;
            UpdatePLCTxb();
            UpdateAddressForMonitor(dataGridView_M);
            UpdateAddressForSet(dataGridView_Set);
            CreateDataDgvPLC(dataGridView_PLC);
        }

        /// <summary>
        /// 前に進むbtnの動作(設定項目に移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_PLC_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage_Setting;
            UpdateSettingTxb();
            UpdateAddressForSet(dataGridView_Set);
        }

        #region　データ更新
        /// <summary>
        ///システムの更新
        /// </summary>
        private void UpdateSystem()
        {
            // Refreshes the System tab for the selected module. Only module 0 shows the module
            // count, the wait times, the load/save groups and the copy group. For any other module
            // these are hidden, the group box shrinks from 161 to 57 pixels, and the address label
            // and box move up by 34 pixels.
            try
            {
                txbModuleCount.Text = ComModuleCount.ToString();

                // The device-reported count is read again each time this runs.
                string strKey = Common.GetDicKey(179, 0, 1);
                ComModuleCountOfMain = _task.DataRD[strKey];
                lblConnectModuleNo.Text = ComModuleCountOfMain.ToString();


                txbAddress.Text = SIFData[SelectModuleNodeNo, 0].ToString();
                txbTime.Text = SIFData[SelectModuleNodeNo, 1].ToString();
                txbStartTime.Text = SIFData[SelectModuleNodeNo, 2].ToString();

                if (SelectModuleNodeNo == 0)
                {
                    groupBox1.Height = 161;
                    grbLoad.Visible = true;
                    grbSave.Visible = true;
                    lblTimeName.Visible = true;
                    txbTime.Visible = true;
                    lblTimeUnit.Visible = true;
                    lblStartTimeName.Visible = true;
                    txbStartTime.Visible = true;
                    lblStartTimeUnit.Visible = true;
                    lblModuleCountName.Visible = true;
                    txbModuleCount.Visible = true;
                    lblConnectModuleNoText.Visible = true;
                    lblConnectModuleNo.Visible = true;
                    grbCopy.Visible = true;

                    lblAddressName.Top = 58;
                    txbAddress.Top = 54;
                }
                else
                {
                    groupBox1.Height = 57;
                    grbLoad.Visible = false;
                    grbSave.Visible = false;
                    lblTimeName.Visible = false;
                    txbTime.Visible = false;
                    lblTimeUnit.Visible = false;
                    lblStartTimeName.Visible = false;
                    txbStartTime.Visible = false;
                    lblStartTimeUnit.Visible = false;
                    lblModuleCountName.Visible = false;

                    lblConnectModuleNoText.Visible = false;
                    lblConnectModuleNo.Visible = false;
                    txbModuleCount.Visible = false;
                    grbCopy.Visible = false;

                    lblAddressName.Top = 24;
                    txbAddress.Top = 20;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box titled with this method's name.
                string szMessage = ex.Message;
                MessageBox.Show(szMessage, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// SIT機能の更新
        /// </summary>
        private void UpdateMonitorTxb()
        {
            // Header labels of the monitor tab: the selected module's start address and its
            // remaining tick count.
            lblAdd_M.Text = SIFData[SelectModuleNodeNo, 0].ToString();
            lblRemain_M.Text = MonitorRemainTen[SelectModuleNodeNo].ToString();
        }


        /// <summary>
        /// 設定項目の更新
        /// </summary>
        private void UpdateSettingTxb()
        {
            // Header labels of the setting tab, from the same per-module arrays on the setting
            // side.
            lblAdd_S.Text = SIFData[SelectModuleNodeNo, 0].ToString();
            lblRemain_S.Text = SetRemainTen[SelectModuleNodeNo].ToString();
        }


        /// <summary>
        ///簡易機能の更新
        /// </summary>
        private void UpdatePLCTxb()
        {
            lblAdd_PLC.Text = SIFData[SelectModuleNodeNo, 0].ToString();
        }
        #endregion


        /// <summary>
        /// 読み取りbtnの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Reads only the selected module; btnAllRead_Click passes true to read all 16.
            ReadFromQMC(false);
        }


        /// <summary>
        /// IMSの読み取り
        /// </summary>
        private void ReadFromQMC(bool AllFlg)
        {
            //通信モードを自動にする。
            if ((_task.QMCCom != null) && _task.ComPortOpen && (_task.OnlineStat == OnlineStatus._Offline))
            {

                // If the port is marked open but the link is offline, the port is reopened, and
                // ComPortOpen records whether that succeeded.
                bool bComResult = _task.QMCCom.PortOpen();

                if (bComResult)
                {
                    //接続中
                    _task.ComPortOpen = true;

                }
                else
                {
                    //通信ポートが利用できない場合
                    _task.ComPortOpen = false;

                }
            }

            // Only result 2 continues to the transfer. Result 1 shows msg160 and closes a port
            // that was opened for an offline link; -1, 0 and any other value show msg043. Both
            // failure paths return before a thread is created.
            switch (_task.Sendcomm.ConnectChk(999, false))
            {
                case -1:
                case 0:
                default:
                    MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
                    return;
                case 1:
                    MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);

                    //仮想端末接続で接続に失敗した場合は通信ポートをクローズする
                    if ((_task.QMCCom != null) && _task.ComPortOpen && (_task.OnlineStat == OnlineStatus._Offline))
                    {
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                    }
                    return;
                case 2:
                    break;
            }

            //接続先QTC1Lのコネクトナンバーを取得
            _task.UploadComunicationError = false;
            // The connection number is 0-based and also indexes ComunicationError.
            _nTargetEqNo = _task.OCK.ConnectNo;     //0オリジン

            // A previous read is unhooked before it is aborted, so its completion cannot reach
            // this form's handler and release the new thread.
            if (_readThread != null)
            {
                _readThread.OnComplete -= new EventHandler(_SIFintreadThread_OnComplete);
                _readThread.ReadAbort();
                _readThread = null;
            }

            _readThread = new ThreadRead(_task);
            _readThread.SIFReadFlg = true;
            _readThread.LoadingDisp = true;
            // The all-devices list is read with module argument 0 and the single-device list with
            // SelectModuleNodeNo. UpdateAllDeviceFlg tells the completion handler which set to
            // copy back.
            if (AllFlg == true)
            {
                UpdateAllDeviceFlg = true;
                _readThread.SetParameter(_nTargetEqNo, _task.GetItemList(EListType._SIF_AllDevice, 0), 0, true, false);
            }
            else
            {
                UpdateAllDeviceFlg = false;
                _readThread.SetParameter(_nTargetEqNo, _task.GetItemList(EListType._SIF_OneDevice, 0), SelectModuleNodeNo, true, false);
            }

            _readThread.OnComplete += new EventHandler(_SIFintreadThread_OnComplete);
            // Clears this connection's error flag before the read starts.
            _task.ComunicationError[_nTargetEqNo] = false;
            _readThread.ReadStart();

            tmRefresh.Start();
        }


        /// <summary>
        ///読取りスレッド終了イベントハンドラ
        /// </summary>
        private void _SIFintreadThread_OnComplete(object sender, EventArgs e)
        {
            // On abort or upload error nothing is copied back and the error flag is reset. In both
            // outcomes the thread is released, tick flags and counts are rebuilt from SIFData, a
            // full redraw is requested through UpdateAllFlg, and the main form is asked to refresh
            // its module count.
            if ((_readThread.Abort == true) ||
                (_task.UploadComunicationError == true))
            {                
                _task.UploadComunicationError = false;
            }
            else
            {
                //スレッド読取成功でのみ実行される項目

                int i;
                // Pumps messages five times with a 100 ms pause, about half a second in total,
                // before the results are taken.
                for (i = 0; i < 5; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                // The device module count (item 179, module 0) becomes ComModuleCount and is
                // mirrored into the screen, read and temporary dictionaries.
                string strKey = Common.GetDicKey(179, 0, 1);
                ComModuleCount = (ushort)_task.DataRD[strKey];
                _task.DataScreenSetting[strKey] = _task.DataRD[strKey];
                _task.DataRead[strKey] = _task.DataRD[strKey];
                _task.DataTemporary[strKey] = _task.DataRD[strKey];

                if (UpdateAllDeviceFlg == true)
                {
                    // Items 154 to 170 map to SIFData columns 0 to 16: key (154 + n, module) goes
                    // to SIFData[module, n]. Values pass through ushort, so a stored -1 arrives as
                    // 65535.
                    for (int nCh = 0; nCh < 16; nCh++)
                    {
                        for (int nKmk = 0; nKmk < 17; nKmk++)
                        {
                            strKey = Common.GetDicKey((ushort)(154 + nKmk), nCh, 1);

                            SIFData[nCh, nKmk] = (ushort)_task.DataRD[strKey];

                        }
                    }

                    UpdateAllDeviceFlg = false;
                }
                else
                {
                    for (int nKmk = 0; nKmk < 17; nKmk++)
                    {
                        strKey = Common.GetDicKey((ushort)(154 + nKmk), SelectModuleNodeNo, 1);

                        SIFData[SelectModuleNodeNo, nKmk] = (ushort)_task.DataRD[strKey];

                    }
                }
            }

            _readThread.OnComplete -= new EventHandler(_SIFintreadThread_OnComplete);
            _readThread = null;

            UpdateSelectFromSIFData();
            UpdateAllFlg = true;
            _task.UpdateComModuleNoFlg_MainForm = true;

        }

        /// <summary>
        /// ファイル読込btnの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Creates the data folder if needed, lets the user pick a .dat file and loads it.
            // Cancelling leaves everything unchanged.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog = new OpenFileDialog();
            if (Directory.Exists(_task.SIFDataDir) == false)
            {
                // もしも、ログ フォルダが存在していなければ、ログ フォルダを作成
                Directory.CreateDirectory(_task.SIFDataDir);
            }
            openFileDialog.InitialDirectory = _task.SIFDataDir;
            openFileDialog.Filter = "*.dat(Data file)|*.dat";
            openFileDialog.DefaultExt = "dat";
            openFileDialog.RestoreDirectory = true;

            DialogResult ret = openFileDialog.ShowDialog();
            if (ret != DialogResult.OK)
            {
                //Canceボタンのクリックなどの場合
                return;
            }
            DatFileLoadProc(openFileDialog.FileName);
        }

        /// <summary>
        /// DATファイルを読み込む処理
        /// </summary>
        /// <param name="szFileName">ファイル名</param>
        private void DatFileLoadProc(string szFileName)
        {
            // Parses lines of the form key,value into a dictionary; values that are not numbers
            // become 0. It then fills ComModuleCount from key 00:00 and SIFData[i, j] from key
            // i:(j+1), so "03:06" goes to SIFData[3, 5]. A duplicate key, a line without a comma
            // or a missing key throws and shows msg056; a key missing part-way leaves the earlier
            // values assigned. On success, selections are rebuilt and the whole form is redrawn.
            try
            {
                int pos = 0;
                   
                string[] lines = System.IO.File.ReadAllLines(szFileName);

                string[] split;
                Dictionary<string, UInt16> dicData = new Dictionary<string, UInt16>();
                dicData.Clear();
                for (int i = pos; i < lines.Length; i++)
                {
                    split = lines[i].Split(',');
                    UInt16 value;

                    if (UInt16.TryParse(split[1], out value) == false) value = 0;

                    dicData.Add(split[0], value);
                }

                string strKey;
                for (ushort i = 0; i < 16; i++)
                {
                    strKey = SIFGetDicKey(i, 0);
                    if (i == 0)
                    {
                        ComModuleCount = dicData[strKey];
                    }
                    for (short j = 0; j < 17; j++)
                    {
                        strKey = SIFGetDicKey(i, (ushort)(j + 1));
                        SIFData[i, j] = dicData[strKey];
                    }
                }

                UpdateSelectFromSIFData();
                ReloadAllData();
            }
            catch (Exception)
            {
                MessageBox.Show(DORBETEC.Properties.Resources.msg056, DORBETEC.Properties.Resources.msg000,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Recomputes tick flags and counts for all 16 modules from the mask words, with remaining
        /// = 20 − ticked. Every set bit counts, including rows hidden in the grid; a monitor mask
        /// with 3 bits set gives selected 3 and remaining 17. Addresses are not recomputed here;
        /// the display methods do that for the selected module.
        /// </summary>
        private void UpdateSelectFromSIFData()
        {
            UintStateMgr stMg = new UintStateMgr();

            for (short i = 0; i < 16; i++)
            {
                stMg.IntData = SIFData[i, 5];
                GetMonitorSelect(i, stMg, 0);
                stMg.IntData = SIFData[i, 6];
                GetMonitorSelect(i, stMg, 16);
                stMg.IntData = SIFData[i, 7];
                GetMonitorSelect(i, stMg, 32);
                MonitorSelectedTen[i] = 0;
                MonitorRemainTen[i] = 20;
                for (short j = 0; j < 48; j++)
                {
                    if (kmkSelect_M[i, j] == true)
                    {
                        MonitorSelectedTen[i]++;
                        MonitorRemainTen[i]--;
                    }
                }

                stMg.IntData = SIFData[i, 10];
                GetSetSelect(i, stMg, 0);
                stMg.IntData = SIFData[i, 11];
                GetSetSelect(i, stMg, 16);
                stMg.IntData = SIFData[i, 12];
                GetSetSelect(i, stMg, 32);
                stMg.IntData = SIFData[i, 13];
                GetSetSelect(i, stMg, 48);
                stMg.IntData = SIFData[i, 14];
                GetSetSelect(i, stMg, 64);
                stMg.IntData = SIFData[i, 15];
                GetSetSelect(i, stMg, 80);
                stMg.IntData = SIFData[i, 16];
                GetSetSelect(i, stMg, 96);

                SetSelectedTen[i] = 0;
                SetRemainTen[i] = 20;
                for (short j = 0; j < 112; j++)
                {
                    if (kmkSelect_S[i, j] == true)
                    {
                        SetSelectedTen[i]++;

                        SetRemainTen[i]--;
                    }
                }
            }
        }

        /// <summary>
        /// IMSの全データを更新して表示
        /// </summary>
        private void ReloadAllData()
        {
            // ・指定された連結台数がモジュールNoを超える場合、タブ表示はモジュールNoを継続する。
            //   指定された連結台数以下となる場合、モジュールNoを1に戻す。


            try
            {
                // Rebuilds the tree with ComModuleCount nodes and keeps the selected module if it
                // still exists, otherwise returns to module 0. It then refreshes every tab in
                // order: System, monitor layout and grid, setting layout and grid, and the PLC
                // list. The monitor layout runs before the setting layout because setting
                // addresses follow the last monitor address. Exceptions are swallowed silently.
                InitializeTreeView(ComModuleCount);


                // Example: with module 5 selected (index 4) and the count dropping to 3, the
                // selection returns to index 0.
                if(ComModuleCount > SelectModuleNodeNo)
                {
                    ;
                }
                else
                {
                    SelectModuleNodeNo = 0;
                }

                // Assigning SelectedNode raises AfterSelect. Since the selected index is
                // unchanged, that handler returns without refreshing.
                treeView1.SelectedNode = treeView1.Nodes[(int)SelectModuleNodeNo];
                treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                treeView1.SelectedNode.ForeColor = System.Drawing.Color.White;




                //システム
                UpdateSystem();


                //モニタの選択とアドレス
                UpdateMonitorTxb();                                     //モニタ画面
                // Each grid rebuild is wrapped in its InitialFlag so the tick writes are not taken
                // as user edits.
                UpdateAddressForMonitor(dataGridView_M);                //モニタ設定項目 
                InitialFlag_M = true;
                UpdateAllDataToDgvMS(dataGridView_M, true);             //モニタ設定項目 
                InitialFlag_M = false;




                //設定の選択とアドレス
                UpdateSettingTxb();                                     //設定画面
                UpdateAddressForSet(dataGridView_Set);                  //設定項目
                InitialFlag_S = true;
                UpdateAllDataToDgvMS(dataGridView_Set, false);          //設定項目 
                InitialFlag_S = false;




                //PLCレジスタ
                UpdatePLCTxb();                                         //PLCレジスタ画面
                UpdateAddressForMonitor(dataGridView_M);                //モニタ設定項目 
                UpdateAddressForSet(dataGridView_Set);                  //設定項目
                CreateDataDgvPLC(dataGridView_PLC);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// ファイル保存btnの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Offers a default name built from the year, month, day, hour, minute and second,
            // joined by underscores without zero padding.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (Directory.Exists(_task.SIFDataDir) == false)
            {
                // もしも、ログ フォルダが存在していなければ、ログ フォルダを作成
                Directory.CreateDirectory(_task.SIFDataDir);
            }
            saveFileDialog.InitialDirectory = _task.SIFDataDir;
            saveFileDialog.Filter = "*.dat(Data file)|*.dat";
            saveFileDialog.DefaultExt = "dat";
            saveFileDialog.FileName = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}.dat", "SIFData", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            saveFileDialog.RestoreDirectory = true;

            DialogResult ret = saveFileDialog.ShowDialog();
            if (ret != DialogResult.OK)
            {
                //Canceボタンのクリックなどの場合
                return;
            }
            DatFileSaveProc(saveFileDialog.FileName);
        }

        /// <summary>
        /// DATファイルを書き込む処理
        /// </summary>
        /// <param name="szFileName">ファイル名</param>
        private void DatFileSaveProc(string szFileName)
        {
            // Writes 18 lines per module, 288 in all, as UTF-8. Each module gets key i:00 with
            // ComModuleCount (the same value for every module), then keys i:01 to i:17 with
            // SIFData columns 0–16. The format matches DatFileLoadProc; write errors show msg055.
            try
            {
                string strKey;
                List<string> texts = new List<string>();
                StringBuilder stb = new StringBuilder();

                for (ushort i = 0; i < 16; i++)
                {
                    stb.Clear();
                    strKey = SIFGetDicKey(i, 0);
                    stb.Append(string.Format("{0},{1}", strKey, ComModuleCount));

                    texts.Add(stb.ToString());
                    for (short j = 0; j < 17; j++)
                    {
                        stb.Clear();
                        strKey = SIFGetDicKey(i, (ushort)(j + 1));
                        stb.Append(string.Format("{0},{1}", strKey, SIFData[i, j]));
                        texts.Add(stb.ToString());
                    }
                }

                //textsの出力
                System.IO.File.WriteAllLines(szFileName, texts.ToArray(), Encoding.UTF8);

            }
            catch (Exception)
            {
                MessageBox.Show(DORBETEC.Properties.Resources.msg055, DORBETEC.Properties.Resources.msg000,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pads each number to two digits, so module 3, item 5 gives "03:05"; values of 100 or more
        /// widen to three digits.
        /// </summary>
        static private String SIFGetDicKey(ushort ModuleNo, ushort kmkNo)
        {
            return string.Format("{0:00}:{1:00}", ModuleNo, kmkNo);
        }


        /// <summary>
        /// treeNodeの選択イベント
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //ノードの選択が変化したときに実行されるイベント
            uint changeflag = SelectModuleNodeNo;

            // Finds the module by comparing the node text with the generated titles. If it is the
            // module already selected, nothing is refreshed. Otherwise only the visible tab is
            // refreshed, the same way tabControl1_SelectedIndexChanged does it; the other tabs
            // catch up when they are shown.
            for (ushort i=0;i<16;i++)
            {
                if (e.Node.Text == Properties.Resources.FormSIF_02 + (i+1).ToString())
                {
                    SelectModuleNodeNo = i;
                    if (changeflag == SelectModuleNodeNo)
                    {
                        break;
                    }
                    switch (tabControl1.SelectedIndex)
                    {
                        //システム
                        case 0:

                            UpdateSystem();
                            break;
                        case 1:
                            UpdateMonitorTxb();
                            UpdateAddressForMonitor(dataGridView_M);
                            InitialFlag_M = true;
                            UpdateAllDataToDgvMS(dataGridView_M, true);
                            InitialFlag_M = false;
                            break;
                        case 2:
                            UpdateSettingTxb();
                            UpdateAddressForMonitor(dataGridView_M);
                            UpdateAddressForSet(dataGridView_Set);
                            InitialFlag_S = true;
                            UpdateAllDataToDgvMS(dataGridView_Set, false);
                            InitialFlag_S = false;
                            break;
                        case 3:
                            UpdatePLCTxb();
                            UpdateAddressForMonitor(dataGridView_M);
                            UpdateAddressForSet(dataGridView_Set);
                            CreateDataDgvPLC(dataGridView_PLC);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// モニタDgvのクリックイベント
        /// </summary>
        private void dataGridView_M_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Commits the check-box edit at once, so CellValueChanged fires on the click rather
            // than only when the cell loses focus.
            if (e.ColumnIndex == 2 && e.RowIndex > -1)//列が操作用チェック
            {
                dataGridView_M.EndEdit();//編集を終了させコミットをする
            }
        }

        /// <summary>
        /// 設定Dgvのクリックイベント
        /// </summary>
        private void dataGridView_Set_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex > -1)//列が操作用チェック
            {
                dataGridView_Set.EndEdit();//編集を終了させコミットをする
            }
        }

        /// <summary>
        /// モニタDgvのデータ更新イベント
        /// </summary>
        private void dataGridView_M_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Turns a tick change in column 2 into state changes for the selected module. A tick
            // with no remaining slots is undone, with InvalidFlag_M set so the undo's own event is
            // ignored. Otherwise the counts move by one, the flag is stored, addresses are
            // recomputed into the grid and the mask bit is updated. Example: ticking row 17 adds
            // Bit[1] = 2 to SIFData[m, 6].
            if (InitialFlag_M == false)
            {
                if (InvalidFlag_M)
                {
                    InvalidFlag_M = false;
                    return;
                }

                DataGridView dgv = (DataGridView)sender;
                if (e.RowIndex >= 0 && e.ColumnIndex == 2)
                {
                    if ((bool)dgv[e.ColumnIndex, e.RowIndex].Value == true)
                    {
                        if (MonitorRemainTen[SelectModuleNodeNo] == 0)
                        {
                            InvalidFlag_M = true;
                            dgv[e.ColumnIndex, e.RowIndex].Value = false;
                            return;
                        }

                        // Counts change before the flag is stored, so the grid label shows the new
                        // remaining figure right away.
                        MonitorRemainTen[SelectModuleNodeNo]--;
                        MonitorSelectedTen[SelectModuleNodeNo]++;
                        lblRemain_M.Text = MonitorRemainTen[SelectModuleNodeNo].ToString();
                        kmkSelect_M[SelectModuleNodeNo, e.RowIndex] = (bool)dgv[e.ColumnIndex, e.RowIndex].Value;
                        UpdateAddressForMonitor(dataGridView_M); 
                        UpdateSIFDataFromUserChangedData_Monitor(SelectModuleNodeNo, e.RowIndex);
                    }
                    else
                    {
                        MonitorRemainTen[SelectModuleNodeNo]++;
                        MonitorSelectedTen[SelectModuleNodeNo]--;
                        lblRemain_M.Text = MonitorRemainTen[SelectModuleNodeNo].ToString();
                        kmkSelect_M[SelectModuleNodeNo, e.RowIndex] = (bool)dgv[e.ColumnIndex, e.RowIndex].Value;
                        UpdateAddressForMonitor(dataGridView_M);
                        UpdateSIFDataFromUserChangedData_Monitor(SelectModuleNodeNo, e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Same layout as GetAddressMonitor, but it also writes each address, or an empty string,
        /// into column 1 of the given grid, which therefore needs at least 41 rows. Unlike the
        /// setting version, it records no filled count.
        /// </summary>
        private void UpdateAddressForMonitor(DataGridView dgv)
        {
            bool DataFirst = false;
            uint index = 0;
            for (short i = 0; i < 48; i++)
            {

                if (i >= PLCInforkmkNo && i <= SetGroup6) continue;

                if (i < 41)
                {
                    if (kmkSelect_M[SelectModuleNodeNo, i])
                    {
                        if (DataFirst == false)
                        {
                            DataFirst = true;
                            index++;
                            PLCAddress_M[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10;     //第一个有效项 开始
                            dgv[1, i].Value = (SIFData[SelectModuleNodeNo, 0] + 10).ToString();
                            MonitorSelectedTenIndex[SelectModuleNodeNo, 0] = (uint)i;
                        }
                        else
                        {
                            PLCAddress_M[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10 + (uint)index * 4;
                            dgv[1, i].Value = (SIFData[SelectModuleNodeNo, 0] + 10 + (uint)index * 4).ToString();      //PLC从机预定数据寄存器的起始编号 +10(内置件) + 缓存区+4  第二个数据 内置字节传输开始输出
                            MonitorSelectedTenIndex[SelectModuleNodeNo, index] = (uint)i;
                            index++;
                        }
                    }
                    else
                    {
                        PLCAddress_M[SelectModuleNodeNo, i] = 0;
                        dgv[1, i].Value = "";
                    }
                }
            }
        }



        /// <summary>
        /// Adds or subtracts the row's bit in its monitor mask after a tick change: rows 0–15 use
        /// SIFData[m, 5], rows 16–31 column 6, and rows 32 and above column 7. Because it adds and
        /// subtracts rather than setting or clearing the bit, it must run exactly once per real
        /// change. Example: unticking row 3 lowers column 5 by 8.
        /// </summary>
        private void UpdateSIFDataFromUserChangedData_Monitor(uint ModuleNo, int RowIndex )
        {
                if (RowIndex < 16)//共16表
                {
                    if (kmkSelect_M[ModuleNo, RowIndex])
                    {
                        SIFData[ModuleNo, MonitorGroup1] += Bit[RowIndex];
                    }
                    else
                    {
                        SIFData[ModuleNo, MonitorGroup1] -= Bit[RowIndex];
                    }
                }

                else if (RowIndex >= 16 && RowIndex < 32)//共16表
                {
                    if (kmkSelect_M[ModuleNo, RowIndex])
                    {
                        SIFData[ModuleNo, MonitorGroup2] += Bit[RowIndex - 16];
                    }
                    else
                    {
                        SIFData[ModuleNo, MonitorGroup2] -= Bit[RowIndex - 16];
                    }
                }

                else
                {
                    if (kmkSelect_M[ModuleNo, RowIndex])
                    {
                        SIFData[ModuleNo, MonitorGroup3] += Bit[RowIndex - 32];
                    }
                    else
                    {
                        SIFData[ModuleNo, MonitorGroup3] -= Bit[RowIndex - 32];
                    }
                }
         }

        /// <summary>
        /// Setting version of the same update: row r uses column SetGroup1 + r / 16 and bit r % 16.
        /// Example: row 70 changes SIFData[m, 14] by Bit[6] = 64.
        /// </summary>
        private void UpdateSIFDataFromUserChangedData_Set(uint ModuleNo, int RowIndex)
        {
            if (RowIndex < 16)//共16表
            {
                if (kmkSelect_S[ModuleNo, RowIndex])
                {
                    SIFData[ModuleNo, SetGroup1] += Bit[RowIndex];
                }
                else
                {
                    SIFData[ModuleNo, SetGroup1] -= Bit[RowIndex];
                }
            }

            else if (RowIndex >= 16 && RowIndex < 32)//共16表
            {
                if (kmkSelect_S[ModuleNo, RowIndex])
                {
                    SIFData[ModuleNo, SetGroup2] += Bit[RowIndex - 16];
                }
                else
                {
                    SIFData[ModuleNo, SetGroup2] -= Bit[RowIndex - 16];
                }
            }

            else if (RowIndex >= 32 && RowIndex < 48)
            {
                if (kmkSelect_S[ModuleNo, RowIndex])
                {
                    SIFData[ModuleNo, SetGroup3] += Bit[RowIndex - 32];
                }
                else
                {
                    SIFData[ModuleNo, SetGroup3] -= Bit[RowIndex - 32];
                }
            }

            else if (RowIndex >= 48 && RowIndex < 64)
            {
                if (kmkSelect_S[ModuleNo, RowIndex])
                {
                    SIFData[ModuleNo, SetGroup4] += Bit[RowIndex - 48];
                }
                else
                {
                    SIFData[ModuleNo, SetGroup4] -= Bit[RowIndex - 48];
                }
            }

            else if (RowIndex >= 64 && RowIndex < 80)
            {
                if (kmkSelect_S[ModuleNo, RowIndex])
                {
                    SIFData[ModuleNo, SetGroup5] += Bit[RowIndex - 64];
                }
                else
                {
                    SIFData[ModuleNo, SetGroup5] -= Bit[RowIndex - 64];
                }
            }

            else if (RowIndex >= 80 && RowIndex < 96)
            {
                if (kmkSelect_S[ModuleNo, RowIndex])
                {
                    SIFData[ModuleNo, SetGroup6] += Bit[RowIndex - 80];
                }
                else
                {
                    SIFData[ModuleNo, SetGroup6] -= Bit[RowIndex - 80];
                }
            }
            else
            {
                if (kmkSelect_S[ModuleNo, RowIndex])
                {
                    SIFData[ModuleNo, SetGroup7] += Bit[RowIndex - 96];
                }
                else
                {
                    SIFData[ModuleNo, SetGroup7] -= Bit[RowIndex - 96];
                }
            }
        }

        /// <summary>
        /// Grid-writing version of GetAddressSet. It also stores the number of laid-out setting
        /// items in SetFilledTen, which CreateDataDgvPLC uses as its row count. Rows in the hidden
        /// ranges are neither counted nor cleared.
        /// </summary>
        private void UpdateAddressForSet(DataGridView dgv)
        {

            bool DataFirst = false;
            uint index = 0;

            int count1, count2;

            if (_task.QTCVerupSupportQMCVersionFlag)
            {
                count1 = count1FromV200;
                count2 = count2FromV200;
            }
            else
            {
                count1 = count1BeforeV200;
                count2 = count2BeforeV200;
            }

            for (short i = 0; i < 112; i++)
            {

                if (i >= 38 && i <= 47) continue;
                if (i >= count1 && i <= count1FromV200) continue;
                if (i >= count2 && i <= 111) continue;

                if (kmkSelect_S[SelectModuleNodeNo, i])
                {
                    if (DataFirst == false)
                    {
                        DataFirst = true;
                        index++;
                        //デフォルトの場合
                        if (MonitorSelectedTen[SelectModuleNodeNo] == 0)
                        {
                            PLCAddress_S[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10;     //第一个有效项 开始
                            dgv[1, i].Value = (SIFData[SelectModuleNodeNo, 0] + 10).ToString();
                        }
                        else
                        {
                            PLCAddress_S[SelectModuleNodeNo, i] = PLCAddress_M[SelectModuleNodeNo, MonitorSelectedTenIndex[SelectModuleNodeNo, MonitorSelectedTen[SelectModuleNodeNo] - 1]] + 4;     //第一个有效项 开始
                            dgv[1, i].Value = (PLCAddress_M[SelectModuleNodeNo, MonitorSelectedTenIndex[SelectModuleNodeNo, MonitorSelectedTen[SelectModuleNodeNo] - 1]] + 4).ToString();
                        }

                        SetSelectedTenIndex[SelectModuleNodeNo, 0] = (uint)i;
                    }
                    else
                    {
                        if (MonitorSelectedTen[SelectModuleNodeNo] == 0)
                        {
                            PLCAddress_S[SelectModuleNodeNo, i] = SIFData[SelectModuleNodeNo, 0] + 10 + (uint)index * 4;      //PLC从机预定数据寄存器的起始编号 +10(内置件) + 缓存区+4  第二个数据 内置字节传输开始输出
                            dgv[1, i].Value = (SIFData[SelectModuleNodeNo, 0] + 10 + (uint)index * 4).ToString();
                        }
                        else
                        {
                            PLCAddress_S[SelectModuleNodeNo, i] = PLCAddress_M[SelectModuleNodeNo, MonitorSelectedTenIndex[SelectModuleNodeNo, MonitorSelectedTen[SelectModuleNodeNo] - 1]] + 4 + (uint)index * 4;      //PLC从机預定データレジスタ にモニタ項目開始の番地(PLCAddress_M)を +4 して+ 添え字のindex x 4
                            dgv[1, i].Value = (PLCAddress_M[SelectModuleNodeNo, MonitorSelectedTenIndex[SelectModuleNodeNo, MonitorSelectedTen[SelectModuleNodeNo] - 1]] + 4 + (uint)index * 4).ToString();
                        }
                        SetSelectedTenIndex[SelectModuleNodeNo, index] = (uint)i;
                        index++;
                    }
                }
                else
                {
                    PLCAddress_S[SelectModuleNodeNo, i] = 0;
                    dgv[1, i].Value = "";
                }
            }
            // index ends equal to the number of laid-out items: the first item moves it to 1 and
            // each later item adds 1.
            SetFilledTen[SelectModuleNodeNo] = (int)index;
        }

        /// <summary>
        /// 設定Dgvのデータ更新イベント
        /// </summary>
        private void dataGridView_Set_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Setting counterpart of the monitor handler. It is bounded by SetRemainTen and
            // updates the masks in columns 10–16 through UpdateSIFDataFromUserChangedData_Set.
            if (InitialFlag_S == false)
            {
                if (InvalidFlag_S)
                {
                    InvalidFlag_S = false;
                    return;
                }

                DataGridView dgv = (DataGridView)sender;
                if (e.RowIndex >= 0 && e.ColumnIndex == 2)
                {

                    if ((bool)dgv[e.ColumnIndex, e.RowIndex].Value == true)
                    {
                        if (SetRemainTen[SelectModuleNodeNo] == 0)
                        {
                            InvalidFlag_S = true;
                            dgv[e.ColumnIndex, e.RowIndex].Value = false;
                            return;
                        }

                        SetRemainTen[SelectModuleNodeNo]--;
                        SetSelectedTen[SelectModuleNodeNo]++;
                        lblRemain_S.Text = SetRemainTen[SelectModuleNodeNo].ToString();
                        kmkSelect_S[SelectModuleNodeNo, e.RowIndex] = (bool)dgv[e.ColumnIndex, e.RowIndex].Value;
                        UpdateAddressForSet(dataGridView_Set);
                        UpdateSIFDataFromUserChangedData_Set(SelectModuleNodeNo, e.RowIndex);
                    }
                    else
                    {
                        SetRemainTen[SelectModuleNodeNo]++;
                        SetSelectedTen[SelectModuleNodeNo]--;
                        lblRemain_S.Text = SetRemainTen[SelectModuleNodeNo].ToString();
                        kmkSelect_S[SelectModuleNodeNo, e.RowIndex] = (bool)dgv[e.ColumnIndex, e.RowIndex].Value;
                        UpdateAddressForSet(dataGridView_Set);
                        UpdateSIFDataFromUserChangedData_Set(SelectModuleNodeNo, e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes ticks and addresses in place for all 48 or 112 rows without rebuilding them;
        /// unticked rows show 0 here rather than blank. Writing tick values raises CellValueChanged
        /// unless the caller has set the matching InitialFlag.
        /// </summary>
        private void UpdateDataToDgvMS(bool MornitorFlg)
        {
            int count;
            DataGridView dgv;

            if (MornitorFlg == true)
            {
                count = 48;
                dgv = dataGridView_M;

                for (int i = 0; i < count; i++)
                {
                    DataGridViewCheckBoxCell checkbx = (System.Windows.Forms.DataGridViewCheckBoxCell)dgv[2, i];
                    checkbx.Value = kmkSelect_M[SelectModuleNodeNo, i];
                    dataGridView_M[1, i].Value = PLCAddress_M[SelectModuleNodeNo, i];
                }
            }
            else
            {
                count = 112;
                dgv = dataGridView_Set;

                for (int i = 0; i < count; i++)
                {
                    DataGridViewCheckBoxCell checkbx = (System.Windows.Forms.DataGridViewCheckBoxCell)dgv[2, i];
                    checkbx.Value = kmkSelect_S[SelectModuleNodeNo, i];
                    dataGridView_Set[1, i].Value = PLCAddress_S[SelectModuleNodeNo, i];
                }
            }
        }


        /// <summary>
        /// タブコントロールが変更された際のイベント処理
        /// タブボタンで移動した時に現在のタブの情報を更新する
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the tab that became visible. Tabs 1 and 2 rebuild their grid under the
            // matching InitialFlag. Tabs 2 and 3 recompute the monitor layout first because
            // setting addresses depend on it.
            switch (tabControl1.SelectedIndex)
            {
                //システム
                case 0:
                    UpdateSystem();
                    break;
                case 1:
                    UpdateMonitorTxb();
                    UpdateAddressForMonitor(dataGridView_M);
                    InitialFlag_M = true;
                    UpdateAllDataToDgvMS(dataGridView_M, true);
                    InitialFlag_M = false;
                    break;
                case 2:
                    UpdateSettingTxb();
                    UpdateAddressForMonitor(dataGridView_M);
                    UpdateAddressForSet(dataGridView_Set);
                    InitialFlag_S = true;
                    UpdateAllDataToDgvMS(dataGridView_Set, false);
                    InitialFlag_S = false;
                    break;
                case 3:
                    UpdatePLCTxb();
                    UpdateAddressForMonitor(dataGridView_M);
                    UpdateAddressForSet(dataGridView_Set);
                    CreateDataDgvPLC(dataGridView_PLC);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// IMSに転送btnの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Writes only the selected module; btnAllWrite_Click passes true to write all.
            WriteToQMC(false);
        }

        /// <summary>
        /// IMSに転送
        /// </summary>
        private void WriteToQMC(bool AllWrite = false)
        {
            //通信モードを自動にする。
            if ((_task.QMCCom != null) && _task.ComPortOpen && (_task.OnlineStat == OnlineStatus._Offline))
            {
                // Same port reopen as ReadFromQMC: an open-marked port on an offline link is
                // reopened first.
                bool bComResult = _task.QMCCom.PortOpen();
                if (bComResult)
                {
                    //接続中
                    _task.ComPortOpen = true;
                }
                else
                {
                    //通信ポートが利用できない場合
                    _task.ComPortOpen = false;
                }
            }

            // Only result 2 lets the write proceed. Results 1, -1, 0 and any other value show a
            // message and return before any value is staged.
            switch (_task.Sendcomm.ConnectChk(999, false))
            {
                case -1:
                case 0:
                default:
                    MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
                    return;
                case 1:
                    MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);

                    //仮想端末接続で接続に失敗した場合は通信ポートをクローズする
                    if ((_task.QMCCom != null) && _task.ComPortOpen && (_task.OnlineStat == OnlineStatus._Offline))
                    {
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                    }
                    return;
                case 2:
                    break;
            }

            //接続先QTC1Lのコネクトナンバーを取得
            _task.DownloadloadComunicationError = false;
            _nTargetEqNo = _task.OCK.ConnectNo;     //0オリジン

            // A previous write is unhooked and aborted before a new thread replaces it.
            if (_writeThread != null)
            {
                _writeThread.OnComplete -= new EventHandler(_writeThread_OnComplete);
                _writeThread.WriteAbort();
                _writeThread = null;
            }

            _writeThread = new ThreadWrite(_task);
            _writeThread.LoadingDisp = true;

            string strKey = "";
            int dataNo;
            ushort nCom;
            ushort hundredsDigit;
            List<ComRWInf> items;
            if (AllWrite == true)
            {
                // The item list is fetched twice: once for the thread and once to drive the
                // staging loop below. Both calls use the same list type.
                _writeThread.SetParameter(_nTargetEqNo, _task.GetItemList(EListType._SIF_AllDevice, 0), 0, true, true);
                items = _task.GetItemList(EListType._SIF_AllDevice, 0);
            }
            else
            {
                _writeThread.SetParameter(_nTargetEqNo, _task.GetItemList(EListType._SIF_OneDevice, 0), SelectModuleNodeNo, false, true);
                items = _task.GetItemList(EListType._SIF_OneDevice, 0);
            }




            // The shared error log is replaced with fresh arrays of 8000 entries and ComErrorNo is
            // reset, so this write's errors are recorded from empty.
            _task.ComErrorLst.KmkIndex = null;
            _task.ComErrorLst.CHIndex = null;
            _task.ComErrorLst.ErrorIndex = null;
            _task.ComErrorLst.MemoStrIndex = null;
            _task.ComErrorLst.DeviceIndex = null;
            _task.ComErrorNo = 0;

            _task.ComErrorLst.KmkIndex = new ushort[8000];
            _task.ComErrorLst.CHIndex = new ushort[8000];
            _task.ComErrorLst.ErrorIndex = new Ecst[8000];
            _task.ComErrorLst.MemoStrIndex = new ushort[8000];
            _task.ComErrorLst.DeviceIndex = new ushort[8000];

            bool[] QTC42ver;
            QTC42ver = new bool[16];

            // Modules whose QTC42Ver is 0 get their values adjusted by
            // ChangeDataToWriteToOldVersion; all others are written unchanged.
            for (int i = 0; i < 16; i++)
            {
                if (_task.QTC42Ver[i] == 0)
                {
                    QTC42ver[i] = true;
                }
            }


            //書き込み
            for (int i = 0; i < items.Count; i++)
            {
                // Stages every value in DataRD before the thread starts. For each item and module,
                // the old value is saved in DataTemporary; item 179 then gets ComModuleCount and
                // item n gets SIFData[module, n − 154] as a short.
                nCom = items[i].nCom;
                hundredsDigit = items[i].hundredsDigit;
                dataNo = items[i].DataNo;

                for (ushort j = 0; j < dataNo; j++)
                {
                    ushort mdnNo;
                    if (AllWrite == true)
                    {
                        // When writing all modules, j is used as the module number, so the item's
                        // DataNo serves as the module count.
                        mdnNo = j;
                    }
                    else
                    {
                        mdnNo = SelectModuleNodeNo;
                    }

                    strKey = Common.GetDicKey(nCom, mdnNo, hundredsDigit);
                    _task.DataTemporary[strKey] = _task.DataRD[strKey];

                    if (nCom == 179)
                    {
                        _task.DataRD[strKey] = (short)ComModuleCount;

                    }
                    else
                    {
                        if (QTC42ver[mdnNo])
                        {
                            //2017/6/24 ボタンによる関数から切出し
                            ChangeDataToWriteToOldVersion(mdnNo, nCom, strKey, (short)SIFData[mdnNo, nCom - 154]);
                        }
                        else
                        {
                            _task.DataRD[strKey] = (short)SIFData[mdnNo, nCom - 154];
                        }
                    }
                }
            }
            // The handler is attached only after staging; then the thread starts and the refresh
            // timer runs.
            _writeThread.OnComplete += new EventHandler(_writeThread_OnComplete);
            _writeThread.WriteStart();

            tmRefresh.Start();
        }

        /// <summary>
        /// Adjusts two mask words before they are written for modules that need the conversion. For
        /// item 168 (SIFData column 14, rows 64–79), a tick on row 78 subtracts Bit[SetGroup5] =
        /// Bit[14] = 16384, which is that row's bit. For item 170 (column 16, rows 96–111), ticks
        /// on rows 108 and 109 subtract Bit[12] = 4096 and Bit[13] = 8192. Every other item passes
        /// through unchanged.
        /// </summary>
        private void ChangeDataToWriteToOldVersion(ushort ModuleNo, ushort nCom, string sKey, short value )
        {
            short wk_value = 0;

            switch (nCom)
            {
                //押し間違い防止1
                case 168://SIF設定項目1
                    //メーカー表のビット位置
                    if (kmkSelect_S[ModuleNo, count1BeforeV200])
                    {
                        wk_value = (short)(value - Bit[SetGroup5]);
                    }
                    else
                    {
                        wk_value = value;
                    }
                    _task.DataRD[sKey] = wk_value;
                    break;
                //押し間違い防止2
                case 170://SIF設定項目3
                    //メーカー表のビット位置
                    if (kmkSelect_S[ModuleNo, count2BeforeV200])
                    {
                        wk_value = (short)(value - Bit[SetGroup3]);
                    }
                    else
                    {
                        wk_value = value;
                    }
                    //メーカー表のビット位置
                    if (kmkSelect_S[ModuleNo, (count2BeforeV200+1)])
                    {
                        wk_value = (short)(wk_value - Bit[SetGroup4]);
                    }

                    _task.DataRD[sKey] = wk_value;
                    break;
                default:
                    _task.DataRD[sKey] = value;
                    break;
            }
        }


        /// <summary>
        /// 書込みスレッド終了イベントハンドラ
        /// </summary>
        private void _writeThread_OnComplete(object sender, EventArgs e)
        {
            // After a successful write, the module count key is copied from DataRD into the
            // screen, read and temporary dictionaries. In every outcome the thread is released,
            // update flags are raised for this form and the main form, the port is closed when the
            // link is not offline, and an error-list refresh is requested.
            if ((_writeThread.Abort == true) ||
                (_task.DownloadloadComunicationError == true))
            {
                _task.DownloadloadComunicationError = false;
            }
            else
            {
                //スレッド書込成功でのみ実行される項目

                int i;
                for (i = 0; i < 5; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                string strKey = Common.GetDicKey(179, 0, 1);

                _task.DataScreenSetting[strKey] = _task.DataRD[strKey];
                _task.DataRead[strKey] = _task.DataRD[strKey];            //現在値
                _task.DataTemporary[strKey] = _task.DataRD[strKey];       //テンポラリ
            }

            _writeThread.OnComplete -= new EventHandler(_writeThread_OnComplete);
            _writeThread = null;
            // UpdateComModuleNoFlg_SIF makes this form's timer re-read and show the device count
            // on its next tick.
            _task.UpdateSIFModuleNoFlg = true;
            _task.UpdateComModuleNoFlg_SIF = true;
            _task.UpdateComModuleNoFlg_MainForm = true;

            if ((_task.OnlineStat != OnlineStatus._Offline) && (_task.QMCCom != null))
            {
                _task.QMCCom.PortClose();
                _task.ComPortOpen = false;
            }
            _task.FormErrorUpdateReq = true;
        }

        /// <summary>
        /// モジュール台数を入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbModuleCount_Click(object sender, EventArgs e)
        {
            // Clicking a value box opens the keypad for it. Typing directly goes through the
            // KeyPress, KeyUp and Validated handlers below.
            changevaluefortxb(ComModuleCountNo);
        }
        /// <summary>
        /// PLCのレジスタの開始番号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbAddress_Click(object sender, EventArgs e)
        {
            // The keypad writes the start address to SIFData[m, 0]; addresses are recomputed on
            // the next tab refresh.
            changevaluefortxb(StartAddNo);
        }
        /// <summary>
        /// PLCからの応答待ち時間
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbTime_Click(object sender, EventArgs e)
        {
            changevaluefortxb(ReplyWaitTimeNo);
        }

        /// <summary>
        /// 起動待ち時間
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbStartTime_Click(object sender, EventArgs e)
        {
            changevaluefortxb(StartWaitTimeNo);
        }

        //非選択離ノードを変更
        private void treeView1_Enter(object sender, EventArgs e)
        {
            // On focus, the hand-drawn highlight is removed from all top-level nodes so only the
            // tree's own selection highlight shows.
            System.Windows.Forms.TreeView selectedTreeView = (System.Windows.Forms.TreeView)sender;
            if (selectedTreeView.SelectedNode != null)
            {
                //アクティブでないTreeViewの選択ノードを再描画
                for (ushort i = 0; i < selectedTreeView.GetNodeCount(false); i++)
                    {
                        selectedTreeView.Nodes[i].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        selectedTreeView.Nodes[i].ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                    }
            }
        }

        //選択離ノードを変更
        private void treeView1_Leave(object sender, EventArgs e)
        {
            // On leaving, all nodes are reset and the selected node is painted in highlight
            // colours, so the selection stays visible without focus.
            System.Windows.Forms.TreeView selectedTreeView = (System.Windows.Forms.TreeView)sender;
            if (selectedTreeView.SelectedNode != null)
            {
                //アクティブでないTreeViewの選択ノードを再描画
                for (ushort i = 0; i < selectedTreeView.GetNodeCount(false); i++)
                    {
                        selectedTreeView.Nodes[i].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        selectedTreeView.Nodes[i].ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                    }
                selectedTreeView.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                selectedTreeView.SelectedNode.ForeColor = System.Drawing.Color.White;
            }
        }

        //モジュール台数入力枠
        private void txbModuleCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the box; every other key is
            // discarded.
            e.Handled = !char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }

        //逐次入力
        private void txbModuleCount_KeyUp(object sender, KeyEventArgs e)
        {

            // Applies the typed count on each key release, clamping it to 1–16 and rebuilding the
            // tree. An empty box leaves ComModuleCount unchanged until Validated runs.
            if (txbModuleCount.Text != "" && Convert.ToUInt16(txbModuleCount.Text) > 16)
            {
                txbModuleCount.Text = "16";
                ComModuleCount = 16;
                InitializeTreeView(ComModuleCount);
                return;
            }
            if (txbModuleCount.Text != "" && Convert.ToUInt16(txbModuleCount.Text) < 1)
            {
                txbModuleCount.Text = "1";
                ComModuleCount = 1;
                InitializeTreeView(ComModuleCount);
                return;
            }
            if (txbModuleCount.Text != "")
            {
                ComModuleCount = Convert.ToUInt16(txbModuleCount.Text);
                InitializeTreeView(ComModuleCount);
            }
        }



        //検証チェック
        private void txbModuleCount_Validated(object sender, EventArgs e)
        {
            // When focus leaves, an empty box becomes 1 and any value above 16 becomes 16. The
            // lower bound of 1 is applied only by KeyUp.
            if (txbModuleCount.Text == "")
            {
                txbModuleCount.Text = "1";
                ComModuleCount = 1;
                InitializeTreeView(ComModuleCount);
                return;
            }
            if (Convert.ToUInt16(txbModuleCount.Text) > 16)
            {
                txbModuleCount.Text = "16";
                ComModuleCount = 16;
                InitializeTreeView(ComModuleCount);
                return;
            }
            if (txbModuleCount.Text != "")
            {
                ComModuleCount = Convert.ToUInt16(txbModuleCount.Text);
                InitializeTreeView(ComModuleCount);
            }
        }

        //PLCのレジスタの開始番号
        private void txbAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }

        //逐次入力
        private void txbAddress_KeyUp(object sender, KeyEventArgs e)
        {
            // Stores the typed start address directly in SIFData[m, 0], capped at 65535. Addresses
            // derived from it are recomputed only on the next tab or module refresh.
            if (txbAddress.Text != "" && Convert.ToUInt32(txbAddress.Text) > 65535)
            {
                txbAddress.Text = "65535";
                SIFData[SelectModuleNodeNo, 0] = 65535;
                return;
            }

            if (txbAddress.Text != "" && Convert.ToUInt32(txbAddress.Text) < 0)
            {
                txbAddress.Text = "0";
                SIFData[SelectModuleNodeNo, 0] = 0;
                return;
            }

            if (txbAddress.Text != "")
            {
                SIFData[SelectModuleNodeNo, 0] = Convert.ToUInt32(txbAddress.Text);
            }
        }

        //検証チェック
        private void txbAddress_Validated(object sender, EventArgs e)
        {
            // An empty box becomes 0 and any value over 65535 becomes 65535; the result is stored
            // for the selected module.
            if (txbAddress.Text == "")
            {
                txbAddress.Text = "0";
                SIFData[SelectModuleNodeNo, 0] = 0;
                return;
            }
            if (Convert.ToUInt32(txbAddress.Text) > 65535)
            {

                txbAddress.Text = "65535";
                SIFData[SelectModuleNodeNo, 0] = 65535;
                return;
            }

            if (txbAddress.Text != "")
            {
                SIFData[SelectModuleNodeNo, 0] = Convert.ToUInt32(txbAddress.Text);
            }
        }



        //PLCからの応答待ち時間
        private void txbTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }

        //逐次入力
        private void txbTime_KeyUp(object sender, KeyEventArgs e)
        {
            // Caps the reply wait at 3000 while typing. The lower bound of 100 is applied only on
            // Validated, so short values are allowed mid-typing.
            if (txbTime.Text != "" && Convert.ToUInt16(txbTime.Text) > 3000)
            {
                txbTime.Text = "3000";
                SIFData[SelectModuleNodeNo, 1] = 3000;
                return;
            }

            if (txbTime.Text != "")
            {
                SIFData[SelectModuleNodeNo, 1] = Convert.ToUInt16(txbTime.Text);
            }
        }



        //検証チェック
        private void txbTime_Validated(object sender, EventArgs e)
        {

            // An empty box or a value below 100 becomes 100, and a value above 3000 becomes 3000.
            // Example: typing 50 and leaving the box stores 100.
            if (txbTime.Text == "")
            {
                txbTime.Text = "100";
                SIFData[SelectModuleNodeNo, 1] = 100;
                return;
            }

            if (Convert.ToUInt16(txbTime.Text) > 3000)
            {
                txbTime.Text = "3000";
                SIFData[SelectModuleNodeNo, 1] = 3000;
                return;
            }
            if (txbTime.Text != "" && Convert.ToUInt16(txbTime.Text) < 100)
            {
                txbTime.Text = "100";
                SIFData[SelectModuleNodeNo, 1] = 100;
                return;
            }
            if (txbTime.Text != "")
            {
                SIFData[SelectModuleNodeNo, 1] = Convert.ToUInt16(txbTime.Text);
            }
        }

        //起動待ち時間
        private void txbStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }

        //逐次入力
        private void txbStartTime_KeyUp(object sender, KeyEventArgs e)
        {
            // Keeps the start wait within 1–255 on every key release, writing the clamped value to
            // SIFData[m, 2].
            if (txbStartTime.Text != "" && Convert.ToUInt16(txbStartTime.Text) > 255)
            {
                txbStartTime.Text = "255";
                SIFData[SelectModuleNodeNo, 2] = 255;
                return;
            }
            if (txbStartTime.Text != "" && Convert.ToUInt16(txbStartTime.Text) < 1)
            {
                txbStartTime.Text = "1";
                SIFData[SelectModuleNodeNo, 2] = 1;
                return;
            }
            if (txbStartTime.Text != "")
            {
                SIFData[SelectModuleNodeNo, 2] = Convert.ToUInt16(txbStartTime.Text);
            }
        }

        //検証チェック
        private void txbStartTime_Validated(object sender, EventArgs e)
        {
            // An empty box becomes 1 and any value above 255 becomes 255; a typed 0 has already
            // been lifted to 1 by KeyUp.
            if (txbStartTime.Text == "")
            {
                txbStartTime.Text = "1";
                SIFData[SelectModuleNodeNo, 2] = 1;
                return;
            }

            if (Convert.ToUInt16(txbStartTime.Text) > 255)
            {
                txbStartTime.Text = "255";
                SIFData[SelectModuleNodeNo, 2] = 255;
                return;
            }
            if (txbStartTime.Text != "")
            {
                SIFData[SelectModuleNodeNo, 2] = Convert.ToUInt16(txbStartTime.Text);
            }
        }


        /// <summary>
        /// SIF機能タブの全モジュール：読出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllRead_Click(object sender, EventArgs e)
        {
            // Reads every module in one transfer; the completion handler then copies all 16 rows
            // of SIFData back.
            ReadFromQMC(true);
        }

        /// <summary>
        /// SIF機能タブの全モジュール：転送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllWrite_Click(object sender, EventArgs e)
        {
            // Stages and writes every module, using each item's DataNo as the number of modules.
            WriteToQMC(true);
        }

        /// <summary>
        /// モジュールの設定値コピー：コピー先全選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Ticks every copy target except the source module, whose box stays unticked and
            // disabled.
            for(short i=0;i<16;i++)
            {
                if (CopyFromModuleNo != i)
                {
                    lstCheckboxs[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// モジュールの設定値コピー：コピー先全削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllNoSelect_Click(object sender, EventArgs e)
        {
            // Unticks all 16 boxes, including the disabled source box, which is already unticked.
            for (short i = 0; i < 16; i++)
            {
                lstCheckboxs[i].Checked = false;
            }
        }

        /// <summary>
        /// モジュールの設定値コピー：コピー元モジュールの選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbModuleNo_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Moving the source re-enables the old source's box and unticks and disables the new
            // one, so a module is never both source and target.
            if (CopyFromModuleNo != cmbModuleNo.SelectedIndex)
            {
                lstCheckboxs[CopyFromModuleNo].Enabled = true;

                CopyFromModuleNo = cmbModuleNo.SelectedIndex;

                lstCheckboxs[CopyFromModuleNo].Checked = false;
                lstCheckboxs[CopyFromModuleNo].Enabled = false;
            }

        }

        /// <summary>
        /// チェックボックスのリストを作る
        /// </summary>
        private void GetCopyList()
        {
            // Collects ticked modules in ascending order, always skipping the source module.
            lstCopyModuleNo.Clear();

            for (short i=0;i<16;i++)
            {
                if (i == CopyFromModuleNo)
                {
                    continue;
                }

                if(lstCheckboxs[i].Checked == true)
                {
                    lstCopyModuleNo.Add(i);
                }
            }
        }

        /// <summary>
        /// SIF機能タブの全モジュール：設定値コピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            //リストを作る
            GetCopyList();

            // Nothing is copied when no target is ticked.
            if (lstCopyModuleNo.Count <= 0) return;

            //保存処理
            short MoveToNo;
            for (ushort i = 0; i < lstCopyModuleNo.Count; i++)
            {
                MoveToNo = lstCopyModuleNo[i];
                // Copies SIFData columns 5–16 (the masks and the columns between them) from the
                // source to each target. Columns 0–4, which include the start address and wait
                // times, keep the target's own values.
                for (short j = 5; j < 17; j++)
                {
                    SIFData[MoveToNo, j] = SIFData[CopyFromModuleNo, j];
                }
            }

            //Dgv更新を行うように要求
            UpdateSelectFromSIFData();
            // Counts and flags were rebuilt for all modules just above; the grid redraw waits for
            // the next timer tick.
            UpdateAllFlg = true;
        }

        private void lblConnectModuleNo_Click(object sender, EventArgs e)
        {
            // The device-reported count is display-only; clicking it only shows msg177.
            MessageBox.Show(Properties.Resources.msg177, Properties.Resources.msg000, MessageBoxButtons.OK);
        }
    }
}
