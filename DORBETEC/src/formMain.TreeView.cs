/*
 * Builds and drives the main form's navigation tree and the explanation text shown beside it.
 * InitializeTreeView fills treeView1 with seven top-level groups holding 16 child nodes in all,
 * and Treeview1LoadProc forces the first child to be selected when the panel loads. On each
 * selection, treeView1_AfterSelect turns the node's full path into a group number stored in
 * _task.SelectedNodeNo, then runs DataRDTypeUpdate, the grid refresh, an optional cell re-check
 * pass and ReturnToDataRD, in that order. DataRDTypeUpdate and ReturnToDataRD share _task's flag
 * arrays and refill them from DataRD after copying data between DataRD and DataTemporary1.
 * Explanation text is read from the resources under a key built from the group number.
 */
using System;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DORBETEC.Properties;
//---------------------------------------------------------
using TenKeyLibrary;

namespace DORBETEC
{
    public partial class formMain : Form
    {
        /// <summary>
        /// ツリー表示用 初期化プロセス
        /// </summary>
        private void InitializeTreeView()
        {
            // BeginUpdate holds back repainting until the EndUpdate call at the end, so the tree
            // is drawn once after all nodes are added.
            treeView1.BeginUpdate();
            // The image list is attached before any node is added. Group nodes use image 0 and
            // child nodes use image 1, both normally and when selected.
            treeView1.ImageList = imageList1;

            //システム　
            // ---------------------------------------------------------
            this.treeView1.Nodes.Add(Resources.formMain_groupMain_00);
            // Nodes are addressed by position, so the order of Add calls fixes every index.
            // Inserting or moving a group shifts all later Nodes[n] references and the group
            // numbers that depend on them.
            this.treeView1.Nodes[0].ImageIndex = 0;
            this.treeView1.Nodes[0].SelectedImageIndex = 0;
            this.treeView1.Nodes[0].Nodes.Add(Resources.formMain_group_00);
            this.treeView1.Nodes[0].Nodes[0].ImageIndex = 1;
            this.treeView1.Nodes[0].Nodes[0].SelectedImageIndex = 1;
            this.treeView1.Nodes[0].Nodes.Add(Resources.formMain_group_01);
            this.treeView1.Nodes[0].Nodes[1].ImageIndex = 1;
            this.treeView1.Nodes[0].Nodes[1].SelectedImageIndex = 1;
            // ---------------------------------------------------------


            //設定
            // ---------------------------------------------------------
            this.treeView1.Nodes.Add(Resources.formMain_groupMain_01);
            this.treeView1.Nodes[1].ImageIndex = 0;
            this.treeView1.Nodes[1].SelectedImageIndex = 0;
            this.treeView1.Nodes[1].Nodes.Add(Resources.formMain_group_02);
            this.treeView1.Nodes[1].Nodes[0].ImageIndex = 1;
            this.treeView1.Nodes[1].Nodes[0].SelectedImageIndex = 1;
            this.treeView1.Nodes[1].Nodes.Add(Resources.formMain_group_03);
            this.treeView1.Nodes[1].Nodes[1].ImageIndex = 1;
            this.treeView1.Nodes[1].Nodes[1].SelectedImageIndex = 1;
            // ---------------------------------------------------------


            //操作
            // ---------------------------------------------------------
            this.treeView1.Nodes.Add(Resources.formMain_groupMain_02);
            this.treeView1.Nodes[2].ImageIndex = 0;
            this.treeView1.Nodes[2].SelectedImageIndex = 0;
            this.treeView1.Nodes[2].Nodes.Add(Resources.formMain_group_04);
            this.treeView1.Nodes[2].Nodes[0].ImageIndex = 1;
            this.treeView1.Nodes[2].Nodes[0].SelectedImageIndex = 1;
            this.treeView1.Nodes[2].Nodes.Add(Resources.formMain_group_05);
            this.treeView1.Nodes[2].Nodes[1].ImageIndex = 1;
            this.treeView1.Nodes[2].Nodes[1].SelectedImageIndex = 1;
            // ---------------------------------------------------------


            //監視
            // ---------------------------------------------------------
            this.treeView1.Nodes.Add(Resources.formMain_groupMain_03);
            this.treeView1.Nodes[3].ImageIndex = 0;
            this.treeView1.Nodes[3].SelectedImageIndex = 0;
            this.treeView1.Nodes[3].Nodes.Add(Resources.formMain_group_06);
            this.treeView1.Nodes[3].Nodes[0].ImageIndex = 1;
            this.treeView1.Nodes[3].Nodes[0].SelectedImageIndex = 1;
            this.treeView1.Nodes[3].Nodes.Add(Resources.formMain_group_07);
            this.treeView1.Nodes[3].Nodes[1].ImageIndex = 1;
            this.treeView1.Nodes[3].Nodes[1].SelectedImageIndex = 1;
            // This group has four children, so its child indexes run from 0 to 3.
            this.treeView1.Nodes[3].Nodes.Add(Resources.formMain_group_08);	//警報ログ
            this.treeView1.Nodes[3].Nodes[2].ImageIndex = 1;
            this.treeView1.Nodes[3].Nodes[2].SelectedImageIndex = 1;
            this.treeView1.Nodes[3].Nodes.Add(Resources.formMain_group_09);
            this.treeView1.Nodes[3].Nodes[3].ImageIndex = 1;
            this.treeView1.Nodes[3].Nodes[3].SelectedImageIndex = 1;
            // ---------------------------------------------------------

            //ソフトウェアバージョン情報
            // ---------------------------------------------------------
            this.treeView1.Nodes.Add(Resources.formMain_groupMain_04);
            this.treeView1.Nodes[4].ImageIndex = 0;
            this.treeView1.Nodes[4].SelectedImageIndex = 0;
            this.treeView1.Nodes[4].Nodes.Add(Resources.formMain_group_10);
            this.treeView1.Nodes[4].Nodes[0].ImageIndex = 1;
            this.treeView1.Nodes[4].Nodes[0].SelectedImageIndex = 1;
            // ---------------------------------------------------------

            //関連
            // ---------------------------------------------------------
            this.treeView1.Nodes.Add(Resources.formMain_groupMain_05);
            this.treeView1.Nodes[5].ImageIndex = 0;
            this.treeView1.Nodes[5].SelectedImageIndex = 0;
            this.treeView1.Nodes[5].Nodes.Add(Resources.formMain_group_11);
            this.treeView1.Nodes[5].Nodes[0].ImageIndex = 1;
            this.treeView1.Nodes[5].Nodes[0].SelectedImageIndex = 1;
            // ---------------------------------------------------------


            // ---------------------------------------------------------
            this.treeView1.Nodes.Add(Resources.formMain_groupMain_06);
            // The last group also has four children, which brings the total to 16 child nodes.
            this.treeView1.Nodes[6].ImageIndex = 0;
            this.treeView1.Nodes[6].SelectedImageIndex = 0;
            this.treeView1.Nodes[6].Nodes.Add(Resources.formMain_group_12);
            this.treeView1.Nodes[6].Nodes[0].ImageIndex = 1;
            this.treeView1.Nodes[6].Nodes[0].SelectedImageIndex = 1;
            this.treeView1.Nodes[6].Nodes.Add(Resources.formMain_group_13);
            this.treeView1.Nodes[6].Nodes[1].ImageIndex = 1;
            this.treeView1.Nodes[6].Nodes[1].SelectedImageIndex = 1;
            this.treeView1.Nodes[6].Nodes.Add(Resources.formMain_group_14);
            this.treeView1.Nodes[6].Nodes[2].ImageIndex = 1;
            this.treeView1.Nodes[6].Nodes[2].SelectedImageIndex = 1;
            this.treeView1.Nodes[6].Nodes.Add(Resources.formMain_group_15);
            this.treeView1.Nodes[6].Nodes[3].ImageIndex = 1;
            this.treeView1.Nodes[6].Nodes[3].SelectedImageIndex = 1;
            // ---------------------------------------------------------

            this.treeView1.EndUpdate();

        }


        /// <summary>
        /// ツリー表示Load時の自動生成による、テキストのセット処理
        /// </summary>
        public void Treeview1LoadProc()
        {
            //GUIパネル表示の Load時は、必ず、下記のLOAD状態になる。
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            // The selection may already have raised AfterSelect. Either way, the group number is
            // then forced to 0 here.
            _task.SelectedNodeNo = 0;

            // SelectedNodeNo was just set to 0, so the online condition below cannot hold. The
            // else branch runs and shows the text stored under "KmkExplain_Group00_00".
            ResourceManager resources = Resources.ResourceManager;

            //オンラインの場合
            if ((_task.SelectedNodeNo == 1) && (_task.OnlineStat == OnlineStatus._Online) && (_task.QTC1SpecFlg[_task.OCK.Connectdevice[0]]))
            {
                richTextBox1.Text = resources.GetString(String.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + 0.ToString("00") + "_Spec"));
            }
            else
            {
                richTextBox1.Text = resources.GetString(String.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + 0.ToString("00")));
            }

            // Focus and Select give the tree keyboard focus so arrow keys work straight after
            // load.
            treeView1.Focus();
            treeView1.Select();
        }


        /// <summary>
        /// ツリー表示クリック選択時のテキストのセット処理
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // If no path matches, tempTextindex stays 0 and SelectedNodeNo keeps its previous
            // value. The text then falls back to group 00 even though the stored group number is
            // unchanged.
            short tempTextindex = 0;

            short i;

            // The loop compares the selected path with 16 entries, and the break makes the first
            // match win. The match index becomes the group number.
            for (i = 0; i < 16; i++)
            {
                if (e.Node.FullPath == NodeNamesFullPathText[i])
                {
                    _task.SelectedNodeNo = i;
                    tempTextindex = i;

                    // The order matters. Flags are derived from DataRD before the grid for group i
                    // is refreshed, and ReturnToDataRD then reverses the copy made here.
                    DataRDTypeUpdate();
                    Datagridview1_koushin(i);
                    if (_task.OnlineStat == OnlineStatus._Online)
                    {
                        // Online only: when the entry under this key is empty or the COM port is
                        // closed, the cells of the current group are re-evaluated for every
                        // visible device.
                        string LatorgCHState = Common.GetDicKey(100, 0, 1);

                        if ((_task.DataEmpty[LatorgCHState]) || (!_task.ComPortOpen))
                        {
                            UpdateEnableDatagridviewcell_ChangeNode_ComError();
                        }
                    }
                    // ReturnToDataRD runs whether or not the form is online.
                    ReturnToDataRD();

                    break;
                }
            }

            ResourceManager resources = Resources.ResourceManager;

            //オンラインの場合
            if ((_task.SelectedNodeNo == 1) && (_task.OnlineStat == OnlineStatus._Online) && (_task.QTC1SpecFlg[_task.OCK.Connectdevice[0]]))
            {
                richTextBox1.Text = resources.GetString(String.Format("KmkExplain_Group" + tempTextindex.ToString("00") + "_" + 0.ToString("00") + "_Spec"));
            }
            else
            {
                richTextBox1.Text = resources.GetString(String.Format("KmkExplain_Group" + tempTextindex.ToString("00") + "_" + 0.ToString("00")));
            }
        }



        //リストビュー Entryレベルの通信エラー時の、セルをまとめて、再描画処理を行う。
        private void UpdateEnableDatagridviewcell_ChangeNode_ComError()
        {
            //セル状態を反映させたいグループのみ、実施する。

            for (short i = 0; i < _task.OCK.VisibleCnt; i++)
            {
                // i is the position among the visible entries, and n is the device number stored
                // at that position. Both are passed to the check methods.
                int n = _task.OCK.Connectdevice[i];
                // Group numbers 0 to 11 each map to one cell check method. Numbers 12 to 15 reach
                // the default case and nothing is re-checked.
                switch (_task.SelectedNodeNo)
                {
                    case 0:
                        CheckCellEnableForConnectDeviceWhenOnline_MonitorGroup(i, n);                       
                        break;

                    case 1:
                        CheckCellEnableUnten(i, n);
                        break;

                    case 9:
                        CheckCellEnableCH24(i, n);
                        break;

                    case 4:
                        CheckCellEnableInputSample(i, n);
                        break;

                    case 8:
                        CheckCellEnableOptionKmk(i, n);
                        break;

                    case 6:
                        CheckCellEnableCoolingMode(i, n);
                        break;

                    case 11:
                        CheckCellEnableForConnectDeviceWhenOnline_QTCProAbout(i, n);
                        break;

                    case 2:
                        CheckCellEnableControl(i, n);
                        break;

                    case 5:
                        CheckCellEnableOutput(i, n);
                        break;

                    case 7:
                        CheckCellEnableKakuchou(i, n);
                        break;

                    case 10:
                        CheckCellEnableErrorHistory(i, n);
                        break;

                    case 3:
                        CheckCellEnableAlarm(i, n);
                        break;

                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Data取得パラメータビットを、Task側の整数2値に写像させて、必要な値を写像させておく。
        /// </summary>
        public void DataRDTypeUpdate()
        {
            // When RDFStat is anything other than _QMCFile, items of the _AllRD list are copied
            // between DataRD and DataTemporary1, followed by the multi-device copy. For a _QMCFile
            // source, DataRD is used as it stands.
            if (_task.RDFStat != ERDFs._QMCFile)
            {
                _task.DictionaryCopy(_task.DataRD, _task.DataTemporary1, _task.GetItemList(EListType._AllRD, 0));
                _task.DictionaryCopyForMultiDeviceWithDifferentRDFStat();
            }

            // Every index j from 0 to 15 gets its communication, event-option and heater flags
            // from DataRD keys 138, 141 and 140 with sub-index 1.
            for (int j = 0; j < 16; j++)
            {
                _task.CommunnicationFlag[j].IntData = _task.DataRD[Common.GetDicKey(138, j, 1)];
                _task.EventOptionFlag[j].IntData = _task.DataRD[Common.GetDicKey(141, j, 1)];
                _task.HeaterTypeFlag[j] = _task.DataRD[Common.GetDicKey(140, j, 1)];

                for (int i = 1; i <= 4; i++)
                {
                    // Keys use a sub-index from 1 to 4, but the arrays are zero-based. For
                    // example, i = 1 reads key (135, j, 1) into OutPutTypeFlag[j, 0].
                    _task.OutPutTypeFlag[j, i - 1] = _task.DataRD[Common.GetDicKey(135, j, i)];
                    _task.InPutTypeFlag[j, i - 1] = _task.DataRD[Common.GetDicKey(136, j, i)];
                }

                // ParaCheck runs after the type flags for j are filled, once for each of 0 to 3.
                // This lets it use the values just read.
                for (UInt16 i = 0; i < 4; i++)
                {
                    //パラメーターに応じて、取得可能項目が変わる部分は、予めここで、取得することにしておく。
                    _task.ParaCheck(j, i);
                }
            }

        }


        /// <summary>
        /// Data取得パラメータビットを、Task側の整数2値に写像させているため、
        /// 再度、元に戻しておく処理を行っておく。 オンライン時。
        /// </summary>
        public void ReturnToDataRD()
        {
            // The copy uses the reverse argument order of DataRDTypeUpdate, and is skipped again
            // for a _QMCFile source. The multi-device copy is not repeated here.
            if (_task.RDFStat != ERDFs._QMCFile)
            {
                _task.DictionaryCopy(_task.DataTemporary1, _task.DataRD, _task.GetItemList(EListType._AllRD, 0));
            }

            // The same flags are re-read from DataRD so they match the data after the copy back.
            // ParaCheck is not rerun.
            for (int j = 0; j < 16; j++)
            {
                _task.CommunnicationFlag[j].IntData = _task.DataRD[Common.GetDicKey(138, j, 1)];
                _task.EventOptionFlag[j].IntData = _task.DataRD[Common.GetDicKey(141, j, 1)];
                _task.HeaterTypeFlag[j] = _task.DataRD[Common.GetDicKey(140, j, 1)];

                for (int i = 1; i <= 4; i++)
                {
                    _task.OutPutTypeFlag[j, i - 1] = _task.DataRD[Common.GetDicKey(135, j, i)];
                    _task.InPutTypeFlag[j, i - 1] = _task.DataRD[Common.GetDicKey(136, j, i)];
                }
            }
        }
    }
}
