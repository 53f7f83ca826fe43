/*
 * Builds and refreshes the drop-down cells of the main settings grid. Column 0 holds the item
 * names, and each visible device has four channel columns starting at nConnectNo * 4 + 1. Each
 * drop-down lists resource strings named by a prefix plus a two-digit index. It shows the name of
 * the index stored in _task.DataRD under Common.GetDicKey(item number, device, channel), and
 * several builders write an out-of-list value back as item 00. The Update* methods change only
 * cells whose text differs, with ComboxUpdateDataFlg raised, and the remaining methods re-lock
 * cells, size drop-down lists and rebuild the columns with their device selectors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace DORBETEC
{
    public partial class formMain : Form
    {
        #region コンボボックス作成

        /// <summary>
        /// Builds the input-type drop-down of one channel in row 0 and writes a reset back to
        /// DataRD when the stored index names no listed entry. CHNo is zero-based for the column
        /// but is passed as CHNo + 1 to the key. No exception is caught here, so a failing resource
        /// lookup or grid write goes to the caller.
        /// </summary>
        private void CreateComboboxInput(int nConnectNo,
            int nConnectDevice,
            int CHNo,
            int InputTypeMAV_No)
        {
            // Item number 42 selects the stored input type in DataRD, together with the device and
            // the one-based channel.
            ushort _nCom = 42;
            var resources = Properties.Resources.ResourceManager;
            string SelectMain_Input;
            short num;
            DataGridView dgv = dataGridView1;
            string strOption = "";
            // The same index can read different text on the two device versions: before V200 the
            // names carry no suffix, and every other version reads the "_FromV200" names.
            if (_task.QTC42Ver[nConnectDevice] == QTC1DeviceVer._QTC42_BeforeV200)
            {
                strOption = "";
            }
            else
            {
                strOption = "_FromV200";
            }

            // Kind 1 gives the 2-name A list and kind 2 the 3-name V list. Kind 0 and any other
            // value give a 15-name M list, which is the F variant when IsCorFInput is set for this
            // device and channel.
            switch (InputTypeMAV_No)
            {
                case 0: //M
                    if (_task.OCK.UDS.IsCorFInput[nConnectDevice, CHNo])
                    {
                        SelectMain_Input = "Select_Main_InputM_F_";
                        num = 15;
                    }
                    else
                    {
                        SelectMain_Input = "Select_Main_InputM_";
                        num = 15;
                    }
                    break;
                case 1:
                    SelectMain_Input = "Select_Main_InputA_";
                    num = 2;
                    break;
                case 2:
                    SelectMain_Input = "Select_Main_InputV_";
                    num = 3;
                    break;
                default:
                    if (_task.OCK.UDS.IsCorFInput[nConnectDevice, CHNo])
                    {
                        SelectMain_Input = "Select_Main_InputM_F_";
                        num = 15;
                    }
                    else
                    {
                        SelectMain_Input = "Select_Main_InputM_";
                        num = 15;
                    }
                    break;
            }


            //PV入力種類
            DataGridViewComboBoxCell cmbPvInput = new DataGridViewComboBoxCell();
            cmbPvInput.Items.Clear();
            //項目リストを表示する
            for (short i = 0; i < num; i++)
            {
                // A name is prefix, two-digit index and suffix, e.g. index 3 of the V list on a
                // V200 device reads "Select_Main_InputV_03_FromV200".
                var _selMain_Input = resources.GetString(SelectMain_Input + (i + 0).ToString("00") + strOption);
                cmbPvInput.Items.Add(_selMain_Input);
            }
            //設定値から、該当するものを表示する
            var strTmp = resources.GetString(SelectMain_Input + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, CHNo + 1)] + 0).ToString("00") + strOption);
            // The loop either breaks on the first matching name or reaches its last pass without a
            // match, and only that last pass resets.
            for (short i = 0; i < num; i++)
            {
                var _selMain_Input = resources.GetString(SelectMain_Input + (i + 0).ToString("00") + strOption);
                //該当したら
                if (strTmp == _selMain_Input)
                {
                    cmbPvInput.Value = strTmp;
                    break;
                }

                //該当しなかった場合、先頭を表示する
                if (i == num - 1)
                {
                    // With no match, item 00 is shown and the stored value itself is set to 0, so
                    // later reads of DataRD see the reset too.
                    strTmp = resources.GetString(SelectMain_Input + (0).ToString("00") + strOption);
                    _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, CHNo + 1)] = (short)0;
                    cmbPvInput.Value = strTmp;
                }
            }

            // With display style Nothing the cell draws like text, with no drop-down button until
            // it is edited.
            cmbPvInput.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            // Column example: connection 1, CHNo 2 gives column 1 * 4 + 2 + 1 = 7; column 0 is the
            // item-name column.
            dgv[nConnectNo * 4 + CHNo + 1, 0] = cmbPvInput;
            // Commits the grid's pending edit right after the cell is replaced, before its
            // drop-down width is set.
            dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
            adjDropDownWidth(dataGridView1[nConnectNo * 4 + CHNo + 1, 0]);
        }


        /// <summary>
        /// Builds the host protocol drop-down at row 5, column 1. The stored value always comes
        /// from device 0, channel 1 of item 178, whichever device is shown.
        /// </summary>
        private void CreateComboboxHostComProtocol()
        {
            ushort _nCom = 178;
            var resources = Properties.Resources.ResourceManager;
            string selectMain_Items;
            short num;
            var dgv = dataGridView1;
            short dgvRow = (short)(5);

            // With QMC1MTTypeFlag the list has the 9 "_MT_" names, otherwise 7 names. No version
            // suffix is added to these names.
            if (_task.QMC1MTTypeFlag)
            {
                selectMain_Items = "Select_Main_QMCHostComProtocol_MT_";
                num = 9;
            }
            else
            {
                selectMain_Items = "Select_Main_QMCHostComProtocol_";
                num = 7;
            }

            //〇〇リストコンボボックス
            DataGridViewComboBoxCell cmbItems = new DataGridViewComboBoxCell();

            cmbItems.Items.Clear();
            //項目リストを表示する
            for (short i = 0; i < num; i++)
            {
                var _selMain_Items = resources.GetString(selectMain_Items + (i + 0).ToString("00"));
                cmbItems.Items.Add(_selMain_Items);
            }
            //設定値から、該当するものを表示する
            var strTmp = resources.GetString(selectMain_Items + (_task.DataRD[Common.GetDicKey(_nCom, 0, 1)] + 0).ToString("00"));
            for (short i = 0; i < num; i++)
            {
                var _selMain_Items = resources.GetString(selectMain_Items + (i + 0).ToString("00"));
                //該当したら
                if (strTmp == _selMain_Items)
                {
                    cmbItems.Value = strTmp;
                    break;
                }

                //該当しなかった場合、先頭を表示する
                if (i == num - 1)
                {
                    strTmp = resources.GetString(selectMain_Items + (0).ToString("00"));
                    // The reset writes 0 into the shared DataRD entry as well as showing item 00.
                    _task.DataRD[Common.GetDicKey(_nCom, 0, 1)] = (short)0;
                    cmbItems.Value = strTmp;
                }
            }

            cmbItems.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            // Column 1 is fixed, so this cell always sits in the first device's channel 1 column.
            dgv[1, dgvRow] = cmbItems;
            dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
            adjDropDownWidth(dataGridView1[1, dgvRow]);
        }

        /// <summary>
        /// General drop-down builder for one row. With ChFlag it builds one cell per channel
        /// (CH24NoFlg leaves channels 2 and 4 locked), otherwise one cell in channel 1 with
        /// channels 2 to 4 locked. Each cell lists ItemsNo names of ResourceText + two digits and
        /// shows the stored value. Items 86, 222 and 71 have their own value rules.
        /// </summary>
        private void CreateComboboxItem(int nConnectNo,
                                        int nConnectDevice,
                                        short ItemsNo,
                                        string ResourceText,
                                        ushort RowIndex,
                                        ushort _nCom,
                                        Boolean ChFlag,
                                        Boolean CH24NoFlg = false)
        {
            // Any exception is swallowed. A failure on one channel leaves the channels before it
            // rebuilt and those after it as they were, with nothing reported.
            try
            {
                var resources = Properties.Resources.ResourceManager;

                if (ChFlag)
                {
                    if (CH24NoFlg == false)
                    {
                        // cnt 0 to 3 is the zero-based channel; its key uses cnt + 1 and its
                        // column nConnectNo * 4 + cnt + 1.
                        for (short cnt = 0; cnt < 4; cnt++)
                        {
                            //コンボボックス
                            DataGridViewComboBoxCell cmbItems = new DataGridViewComboBoxCell();
                            for (short i = 0; i < ItemsNo; i++)
                            {
                                var _selMain_Items = resources.GetString(ResourceText + i.ToString("00"));
                                cmbItems.Items.Add(_selMain_Items);
                            }

                            //設定値から、該当するものを表示する
                            List<string> ItemList = new List<string>();
                            // A second copy of the names is kept only for the Contains checks
                            // below.
                            for (short i = 0; i < ItemsNo; i++)
                            {
                                ItemList.Add(resources.GetString(ResourceText + i.ToString("00")));
                            }
                            // Item 86 is stored one-based: a stored 3 shows name "02". A stored 0
                            // builds "-01", which is not listed, so the value is reset to 1 and
                            // item 00 is shown.
                            if (_nCom == 86)
                            {
                                String data = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, (cnt + 1))] - 1).ToString("00"));
                                if (ItemList.Contains(data))
                                {
                                    cmbItems.Value = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, (cnt + 1))] - 1).ToString("00"));
                                }
                                else
                                {
                                    data = resources.GetString(ResourceText + (0).ToString("00"));
                                    _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] = (short)1;
                                    cmbItems.Value = data;
                                }
                            }
                            else if (_nCom == 222 &&
                                (int)_task.QTC42Ver[nConnectDevice] == (int)QTC1DeviceVer._QTC42_BeforeV200 &&
                                _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] == 1)
                            {
                                // On a device before V200, item 222's stored 1 is written back as
                                // 0 and shown as item 00. Its other values go to the general rule
                                // at the end.
                                _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] = (short)0;
                                cmbItems.Value = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)]).ToString("00"));
                            }
                            else if (_nCom == 71 &&
                               (int)_task.QTC42Ver[nConnectDevice] == (int)QTC1DeviceVer._QTC42_BeforeV200 &&
                               _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] == 2)
                            {
                                // On a device before V200, item 71's stored 2 becomes 0 and 3
                                // becomes 1. These remapped values are shown without the list
                                // check.
                                _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] = (short)0;
                                cmbItems.Value = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)]).ToString("00"));
                            }
                            else if (_nCom == 71 &&
                                (int)_task.QTC42Ver[nConnectDevice] == (int)QTC1DeviceVer._QTC42_BeforeV200 &&
                                _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] == 3)
                            {
                                _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] = (short)1;
                                cmbItems.Value = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)]).ToString("00"));
                            }
                            else
                            {
                                // General rule: the stored value is the index itself, and one not
                                // naming a listed entry is reset to 0, showing item 00.
                                String data = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)].ToString("00"));
                                if (ItemList.Contains(data))
                                {
                                    cmbItems.Value = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)].ToString("00"));
                                }
                                else
                                {
                                    data = resources.GetString(ResourceText + (0).ToString("00"));
                                    _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] = (short)0;
                                    cmbItems.Value = data;
                                }
                            }
                            cmbItems.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            dataGridView1[nConnectNo * 4 + cnt + 1, RowIndex] = cmbItems;
                            adjDropDownWidth(dataGridView1[nConnectNo * 4 + cnt + 1, RowIndex]);
                        }
                    }
                    else
                    {
                        // With CH24NoFlg only channels 1 and 3 get drop-downs. Channels 2 and 4
                        // keep their current cell and are made read-only.
                        for (short cnt = 0; cnt < 4; cnt++)
                        {
                            if (cnt ==1 || cnt==3)
                            {
                                dataGridView1.Rows[RowIndex].Cells[nConnectNo * 4 + cnt + 1].ReadOnly = true;
                                continue;
                            }
                            DataGridViewComboBoxCell cmbItems = new DataGridViewComboBoxCell();
                            for (short i = 0; i < ItemsNo; i++)
                            {
                                var _selMain_Items = resources.GetString(ResourceText + i.ToString("00"));
                                cmbItems.Items.Add(_selMain_Items);
                            }
                            //設定値から、該当するものを表示する
                            List<string> ItemList = new List<string>();
                            for (short i = 0; i < ItemsNo; i++)
                            {
                                ItemList.Add(resources.GetString(ResourceText + i.ToString("00")));
                            }
                            // In this branch item 86 keeps its one-based rule, but the before-V200
                            // remaps of items 222 and 71 are not applied.
                            if (_nCom == 86)
                            {
                                String data = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, (cnt + 1))] - 1).ToString("00"));
                                if (ItemList.Contains(data))
                                {
                                    cmbItems.Value = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, (cnt + 1))] - 1).ToString("00"));
                                }
                                else
                                {
                                    data = resources.GetString(ResourceText + (0).ToString("00"));
                                    _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] = (short)1;
                                    cmbItems.Value = data;
                                }
                            }
                            else
                            {
                                String data = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)].ToString("00"));
                                if (ItemList.Contains(data))
                                {
                                    cmbItems.Value = resources.GetString(ResourceText + (_task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)])
                                                                            .ToString("00"));
                                }
                                else
                                {
                                    data = resources.GetString(ResourceText + (0).ToString("00"));
                                    _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)] = (short)0;
                                    cmbItems.Value = data;
                                }
                            }
                            cmbItems.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            dataGridView1[nConnectNo * 4 + cnt + 1, RowIndex] = cmbItems;
                            adjDropDownWidth(dataGridView1[nConnectNo * 4 + cnt + 1, RowIndex]);
                        }
                    }
                }
                else
                {
                    //コンボボックス
                    DataGridViewComboBoxCell cmbItems = new DataGridViewComboBoxCell();
                    // Without ChFlag a single drop-down goes in channel 1's column, keyed on
                    // channel 1.
                    for (short i = 0; i < ItemsNo; i++)
                    {
                        var _selMain_Items = resources.GetString(ResourceText + i.ToString("00"));
                        cmbItems.Items.Add(_selMain_Items);
                    }

                    //設定値から、該当するものを表示する
                    List<string> ItemList = new List<string>();
                    for (short i = 0; i < ItemsNo; i++)
                    {
                        ItemList.Add(resources.GetString(ResourceText + i.ToString("00")));
                    }
                    String _data = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));
                    if (ItemList.Contains(_data))
                    {
                        cmbItems.Value = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));
                    }
                    else
                    {
                        _data = resources.GetString(ResourceText + (0).ToString("00"));
                        _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)] = (short)0;
                        cmbItems.Value = _data;
                    }

                    cmbItems.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    dataGridView1[nConnectNo * 4 + 1, RowIndex] = cmbItems;
                    adjDropDownWidth(dataGridView1[nConnectNo * 4 + 1, RowIndex]);
                    // Columns for channels 2 to 4 keep whatever cell they held and are only
                    // locked.
                    for (short cnt = 2; cnt <= 4; cnt++)
                    {
                        dataGridView1.Rows[RowIndex].Cells[nConnectNo * 4 + cnt].ReadOnly = true;
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the four channel drop-downs of a row in which channels 2 and 4 read their own
        /// "CH24_" names. The stored value is shown as is, without a list check or reset. No
        /// exception is caught here.
        /// </summary>
        private void CreateComboboxItem_OutFunction(short nConnectNo,
                                                    int nConnectDevice,
                                                    short ItemsNo,
                                                    string ResourceText,
                                                    short RowIndex,
                                                    ushort _nCom)
            {
                var resources = Properties.Resources.ResourceManager;
                for (short cnt = 0; cnt < 4; cnt++)
                {
                    string _select = "";
                    // For channel 2 with stored value 1 the shown name is ResourceText +
                    // "CH24_01"; channels 1 and 3 read ResourceText + "01".
                    if (cnt == 1 || cnt == 3)
                    {
                        _select = ResourceText + "CH24_";
                    }
                    else
                    {
                        _select = ResourceText;
                    }
                    //コンボボックス
                    DataGridViewComboBoxCell cmbItems = new DataGridViewComboBoxCell();
                    //項目リストを表示する
                    for (short i = 0; i < ItemsNo; i++)
                    {
                        var _selMain_Items = resources.GetString(_select + i.ToString("00"));
                        cmbItems.Items.Add(_selMain_Items);
                    }

                    // A stored value beyond ItemsNo still becomes the cell's value although it
                    // names no listed entry; DataRD is left unchanged.
                    cmbItems.Value = resources.GetString(_select + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, cnt + 1)].ToString("00"));
                    cmbItems.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    dataGridView1[nConnectNo * 4 + cnt + 1, RowIndex] = cmbItems;
                    adjDropDownWidth(dataGridView1[nConnectNo * 4 + cnt + 1, RowIndex]);
                }
            }
        
        /// <summary>
        /// Builds one drop-down in channel 1's column of this connection, keyed on channel 1. There
        /// is no list check, and the other channel columns are left untouched.
        /// </summary>
        private void CreateComboboxItemQMCkmk(short nConnectNo,
                                       int nConnectDevice,
                                       short ItemsNo,
                                       string ResourceText,
                                       short RowIndex,
                                       ushort _nCom)
        {
            var resources = Properties.Resources.ResourceManager;

                //コンボボックス
                DataGridViewComboBoxCell cmbItems = new DataGridViewComboBoxCell();
                //項目リストを表示する
                for (short i = 0; i < ItemsNo; i++)
                {
                    var _selMain_Items = resources.GetString(ResourceText + i.ToString("00"));
                    cmbItems.Items.Add(_selMain_Items);
                }

                cmbItems.Value = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));
                cmbItems.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                dataGridView1[nConnectNo * 4 + 1, RowIndex] = cmbItems;
                adjDropDownWidth(dataGridView1[nConnectNo * 4 + 1, RowIndex]);
            
        }

        /// <summary>
        /// Online refresh of the drop-down at column 1 of RowIndex. Column 1 is fixed, so
        /// nConnectNo does not move it. The cell is written only when its text differs from the
        /// name of the stored value, and no list check is made.
        /// </summary>
        private void UpdateComboboxItemQMCkmk(short nConnectNo,
                                        int nConnectDevice,
                                        short ItemsNo,
                                        string ResourceText,
                                        short RowIndex,
                                        ushort _nCom,
                                        Boolean ChFlag,
                                        Boolean CH24NoFlg)
        {
            var resources = Properties.Resources.ResourceManager;
            var dgv = dataGridView1;

            try
            {
                var cellTmp = dgv[1, RowIndex];

                //リソースから取得する。
                var strTmp = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));

                // A cell with a null Value throws here; the outer catch then ends the call with no
                // change and without raising the flag.
                if (cellTmp.Value.ToString() != strTmp)
                {
                    // The flag goes up before the write and comes down after the commit. A throw
                    // from EndEdit is caught in between, so the flag is lowered in that case too.
                    _task.ComboxUpdateDataFlg = true;
                    cellTmp.Value = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));
                    try
                    {
                        dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
                    }
                    catch (Exception)
                    {
                    }
                    _task.ComboxUpdateDataFlg = false;

                }
                //現在のコンボボックス値を保存する
                strTmp = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));

            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// Like UpdateComboboxItemQMCkmk, but a stored value naming no listed entry is reset to 0
        /// and item 00 is shown. The check runs only when the cell text differs, so an unchanged
        /// cell is never checked.
        /// </summary>
        private void UpdateComboboxItemQMCHostComProtocolkmk(short nConnectNo,
                                    int nConnectDevice,
                                    short ItemsNo,
                                    string ResourceText,
                                    short RowIndex,
                                    ushort _nCom,
                                    Boolean ChFlag,
                                    Boolean CH24NoFlg = false)
        {
            var resources = Properties.Resources.ResourceManager;
            var dgv = dataGridView1;

            try
            {
                var cellTmp = dgv[1, RowIndex];

                //リソースから取得する。
                var strTmp = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));

                if (cellTmp.Value.ToString() != strTmp)
                {
                    _task.ComboxUpdateDataFlg = true;

                    // This first write may be replaced just below, and the cell ends with the
                    // value chosen by the list check.
                    cellTmp.Value = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));

                    //設定値から、該当するものを表示する
                    List<string> ItemList = new List<string>();
                    for (short i = 0; i < ItemsNo; i++)
                    {
                        ItemList.Add(resources.GetString(ResourceText + i.ToString("00")));
                    }
                    // Example: with 7 names, a stored 8 gives a name not among "00" to "06", so
                    // DataRD becomes 0 and the cell shows item 00.
                    if (ItemList.Contains(strTmp))
                    {
                        cellTmp.Value = resources.GetString(ResourceText + _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)].ToString("00"));
                    }
                    else
                    {
                        strTmp = resources.GetString(ResourceText + (0).ToString("00"));
                        _task.DataRD[Common.GetDicKey(_nCom, nConnectDevice, 1)] = (short)0;
                        cellTmp.Value = strTmp;
                    }

                    try
                    {
                        dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
                    }
                    catch (Exception)
                    {
                    }
                    _task.ComboxUpdateDataFlg = false;

                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Refresh twin of CreateComboboxItem, on the same cells and with the same value-to-text
        /// rule. A cell is touched only when its text differs from the stored value. A cell whose
        /// list is not this one (a page can show lists of other lengths in one row, as the
        /// ChMaster_ rows do) is rebuilt as CreateComboboxItem builds it.
        /// </summary>
        private void UpdateComboboxValue(short nConnectNo,
                                         int nConnectDevice,
                                         short ItemsNo,
                                         string ResourceText,
                                         ushort RowIndex,
                                         ushort _nCom,
                                         Boolean ChFlag,
                                         Boolean CH24NoFlg = false)
        {
            try
            {
                // One pass without ChFlag, so only channel 1 is refreshed; the locked channels 2
                // to 4 from CreateComboboxItem are not visited.
                for (short cnt = 0; cnt < (ChFlag ? 4 : 1); cnt++)
                {
                    // With CH24NoFlg only channels 1 and 3 hold drop-downs.
                    if (CH24NoFlg && (cnt == 1 || cnt == 3))
                    {
                        continue;
                    }
                    // Called with bCheck on. UpdateComboboxCell applies only item 86's offset, so
                    // the before-V200 remaps of items 222 and 71 done by CreateComboboxItem are
                    // not repeated here. An exception on one channel ends the loop through the
                    // catch, leaving later channels unrefreshed.
                    UpdateComboboxCell(nConnectNo * 4 + cnt + 1, RowIndex, nConnectDevice, ItemsNo, ResourceText, _nCom, cnt + 1, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refresh twin of CreateComboboxItem_OutFunction: channels 2 and 4 read the "CH24_" names,
        /// and, as there, a stored value outside the list is not reset.
        /// </summary>
        private void UpdateComboboxValue_OutFunction(short nConnectNo,
                                                     int nConnectDevice,
                                                     short ItemsNo,
                                                     string ResourceText,
                                                     short RowIndex,
                                                     ushort _nCom)
        {
            try
            {
                for (short cnt = 0; cnt < 4; cnt++)
                {
                    string _select = (cnt == 1 || cnt == 3) ? ResourceText + "CH24_" : ResourceText;
                    // bCheck is off, so an out-of-list value is shown as is, matching
                    // CreateComboboxItem_OutFunction.
                    UpdateComboboxCell(nConnectNo * 4 + cnt + 1, RowIndex, nConnectDevice, ItemsNo, _select, _nCom, cnt + 1, false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The operation page's online refresh of rows 0 (kind 0, output on/off), 1 (kind 1, AT)
        /// and 3 (kind 2, auto/manual). The cells are those of CreateComboboxItem with ChFlag; the
        /// edit rules of AT and auto/manual are checked where a change is made
        /// (dataGridView1_CellValueChanged), so kind selects nothing here.
        /// </summary>
        private void UpdateComboboxValue_UntenGroup(short nConnectNo,
                                                    int nConnectDevice,
                                                    short ItemsNo,
                                                    string ResourceText,
                                                    ushort RowIndex,
                                                    ushort _nCom,
                                                    int kind)
        {
            // CH24NoFlg stays false, so all four channel cells of the row are refreshed.
            UpdateComboboxValue(nConnectNo, nConnectDevice, ItemsNo, ResourceText, RowIndex, _nCom, true);
        }

        /// <summary>
        /// Shows in one drop-down cell the name of the value stored under (_nCom, device, channel).
        /// Item 86 is stored one-based. With bCheck, a value outside the list shows item 00 and is
        /// reset, as in CreateComboboxItem. ComboxUpdateDataFlg is up while the cell changes, so
        /// dataGridView1_CellValueChanged does not take it for a user edit.
        /// </summary>
        private void UpdateComboboxCell(int col, int row, int nConnectDevice, short ItemsNo, string ResourceText, ushort _nCom, int ch, bool bCheck)
        {
            var resources = Properties.Resources.ResourceManager;
            string key = Common.GetDicKey(_nCom, nConnectDevice, ch);
            // Example: item 86 with stored 2 reads index 1 ("01"); any other item with stored 2
            // reads "02".
            short offset = (short)(_nCom == 86 ? 1 : 0);
            List<string> ItemList = new List<string>();
            // ItemsNo must be at least 1: ItemList[0] is read below, and an empty list throws
            // there, which the calling methods catch.
            for (short i = 0; i < ItemsNo; i++)
            {
                ItemList.Add(resources.GetString(ResourceText + i.ToString("00")));
            }
            // A stored 0 for item 86 formats as "-01", which is never in the list, so with bCheck
            // it is reset.
            string strTmp = resources.GetString(ResourceText + (_task.DataRD[key] - offset).ToString("00"));
            if (bCheck && !ItemList.Contains(strTmp))
            {
                strTmp = ItemList[0];
                // Writes the offset, so item 86 is reset to 1 and other items to 0; both show item
                // 00.
                _task.DataRD[key] = offset;
            }

            DataGridViewComboBoxCell cmbItems = dataGridView1[col, row] as DataGridViewComboBoxCell;
            // The list counts as the same when the length and the first name agree; a "CH24_" list
            // and a plain one differ in the first name, so the cell is rebuilt.
            bool sameList = cmbItems != null && cmbItems.Items.Count == ItemsNo && Equals(cmbItems.Items[0], ItemList[0]);
            if (sameList && Equals(cmbItems.Value, strTmp))
            {
                // Nothing to change: the flag is not raised and no commit is made.
                return;
            }
            try
            {
                // The finally lowers the flag even when the write, the rebuild or EndEdit throws.
                _task.ComboxUpdateDataFlg = true;
                if (sameList)
                {
                    cmbItems.Value = strTmp;
                }
                else
                {
                    // The rebuild sets the same item list, value, display style and drop-down
                    // width as the Create methods.
                    cmbItems = new DataGridViewComboBoxCell();
                    cmbItems.Items.AddRange(ItemList.ToArray());
                    cmbItems.Value = strTmp;
                    cmbItems.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    dataGridView1[col, row] = cmbItems;
                    adjDropDownWidth(cmbItems);
                }
                dataGridView1.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
            finally
            {
                _task.ComboxUpdateDataFlg = false;
            }
        }

        /// <summary>
        /// Re-applies the per-cell locks of page Nodenum. Every caller calls it right after it
        /// clears dataGridView1.ReadOnly: the grid drops the cells' own ReadOnly when it is made
        /// read-only as a whole, so the locks of the page must be set again. Text cells that stay
        /// editable still go through the setting dialog on CellClick, and some pages (5) check
        /// clickCell.ReadOnly there, so locking every text cell would stop those edits.
        /// </summary>
        private void SetDataGridViewTextCellReadOnly(short Nodenum)
        {
            if (Nodenum != 0 && Nodenum != 11)
            {
                // Pages 1 to 10 keep their rules in the CheckCellEnable* method of the page,
                // run for each visible device (the caller passes the shown page).
                UpdateEnableDatagridviewcell_ChangeNode_ComError();
                return;
            }
            // Column of device j, channel k is 4 * j + k, e.g. j 2, k 3 gives column 11; every row
            // of every visible device is visited.
            for (int j = 0; j < _task.OCK.VisibleCnt; j++)
            {
                for (int row = 0; row < dataGridView1.RowCount; row++)
                {
                    // ReadOnly is assigned false as well as true, so cells are reopened as well as
                    // locked. Page 0 locks row 8 but not row 9. Page 11 leaves row 0 channel 1
                    // open, locks row 0 channels 2 to 4 and every row from 5.
                    for (int k = 1; k <= 4; k++)
                    {
                        // As Datagridview1_koushin locks them: page 0 its monitor rows 0 to 8;
                        // page 11 all but rows 1 to 4 and channel 1 of row 0.
                        dataGridView1[4 * j + k, row].ReadOnly = (Nodenum == 0) ? (row < 9) : (row > 4 || (row == 0 && k > 1));
                    }
                }
            }
        }

        /// <summary>
        /// The same for the hub pages, which keep their locks in CheckUSBorRS485 (12) and
        /// SetQMCEVTInOutCellStyle (13). Page 14 holds only drop-downs and has nothing to lock.
        /// </summary>
        private void SetDataGridViewTextCellReadOnly_QMCGroup(short Nodenum)
        {
            // Any Nodenum other than 12 or 13 returns without touching any cell.
            if (Nodenum == 12)
            {
                CheckUSBorRS485();
            }
            else if (Nodenum == 13)
            {
                SetQMCEVTInOutCellStyle();
            }
        }

        #endregion

        #region セル幅調整用

        private void adjDropDownWidth(DataGridViewCell cell)
        {
            //セルがコンボボックスの場合
            if (cell.GetType() == typeof(System.Windows.Forms.DataGridViewComboBoxCell))
            {
                DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)cell;

                // すべての選択肢を見てDropDownWidthを調整
                int width = 0;
                string strTmp = "";
                // Each item is cast to string by the foreach. Every list built here holds resource
                // strings.
                foreach (string str in combo.Items)
                {
                    // Widths are measured with the cell's own style font, else the grid's font
                    // (Mono's TextRenderer throws on a null Font).
                    int w = TextRenderer.MeasureText(str, cell.Style.Font ?? dataGridView1.Font).Width;
                    if (w > width)
                    {
                        width = w;
                        strTmp = str;
                    }
                }
                // An empty list or a blank widest text leaves DropDownWidth unchanged; a zero
                // width is never assigned.
                if (width > 0 && !string.IsNullOrWhiteSpace(strTmp))
                {
                    combo.DropDownWidth = width;
                }
            }
        }

        #endregion
        
        #region 選択表示項目更新

        /// <summary>
        /// Appends the four channel columns CH1 to CH4 for device slot i, unfrozen, and places
        /// CbbDev[i] over their header. Columns are only appended, so the calls must come in
        /// ascending i after the first five columns exist. The selector's position is read from the
        /// display rectangle of column i * 4 + INDEX_1.
        /// </summary>
        public void NewCol(int i)
        {
            var dgvColumn = new DataGridViewColumn();
            var dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_037_CH1;
            dgvColumn.Name = "column" + (i * 4);
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;


            dgvColumn.CellTemplate = dgvCell;

            dataGridView1.Columns.Add(dgvColumn);

            // The selector becomes a child of the grid, so its Location is in grid coordinates;
            // row -1 in the next call is the header row.
            dataGridView1.Controls.Add(CbbDev[i]);
            CbbDev[i].Location = dataGridView1.GetCellDisplayRectangle(i * 4 + MyGlobal.INDEX_1, -1, true).Location;
            // The selector spans four channel columns, measured from column 1's width, so all
            // channel columns must keep the same width.
            CbbDev[i].Width = dataGridView1.Columns[MyGlobal.INDEX_1].Width * 4;
            // GetCellDisplayRectangle gives an empty rectangle for a column that is not on screen,
            // so X 0 means the header is scrolled out and the selector is hidden.
            if (CbbDev[i].Location.X == 0)
            {
                CbbDev[i].Visible = false;
            }
            else { CbbDev[i].Visible = true; }
            // CmbSelectDeviceIndex holds the index as text; int.Parse throws on non-numeric text.
            // From CreateNewDataGridview this runs with CbbDev_SelectedIndexChanged detached.
            CbbDev[i].SelectedIndex = int.Parse(_task.CmbSelectDeviceIndex[i]);

            dgvColumn = new DataGridViewColumn();
            dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_038_CH2;
            dgvColumn.Name = "column" + (i * 4 + MyGlobal.INDEX_1);
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvColumn.CellTemplate = dgvCell;
            
            dataGridView1.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewColumn();
            dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_039_CH3;
            dgvColumn.Name = "column" + (i * 4 + MyGlobal.INDEX_2);
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvColumn.CellTemplate = dgvCell;
            dataGridView1.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewColumn();
            dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_040_CH4;
            dgvColumn.Name = "column" + (i * 4 + MyGlobal.INDEX_3);
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvColumn.CellTemplate = dgvCell;
            dataGridView1.Columns.Add(dgvColumn);

        }
        /// <summary>
        /// Rebuilds all grid columns: the frozen item-name column, four frozen channel columns for
        /// device 0 and four more per visible device through NewCol. Each device slot gets a
        /// selector over its header. Rows and drop-down cells are not created here.
        /// </summary>
        public void CreateNewDataGridview()
        {
            // Nothing here attaches these handlers again, so until a caller does, value, width,
            // scroll and resize events go unhandled. Removing a handler that is not attached does
            // nothing.
            dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
            dataGridView1.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);
            dataGridView1.Scroll -= new ScrollEventHandler(DataGridView1_Scroll);
            dataGridView1.Resize -= new EventHandler(DataGridView1_Resize);
            // CbbDev must hold at least 16 selectors, as indexes 0 to 15 are used here and below.
            for (int k = 0; k < 16; k++)
            {
                CbbDev[k].SelectedIndexChanged -= new EventHandler(CbbDev_SelectedIndexChanged);
            }


            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;

            #region Dataドリッド列 行 定義
            // All columns, and with them every cell, are removed before the layout is rebuilt.
            dataGridView1.Columns.Clear();

            var dgvColumn = new DataGridViewColumn();
            var dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_036_kmk;
            dgvColumn.Name = "column" + 0;
            // Frozen columns stay in place under horizontal scrolling, so the item names and
            // device 0's channels stay visible while devices 1 and up scroll.
            dgvColumn.Frozen = true;
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_201;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Item names cannot be edited.
            dgvColumn.ReadOnly = true;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvColumn.CellTemplate = dgvCell;
            dataGridView1.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewColumn();
            dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_037_CH1;
            dgvColumn.Name = "column" + 1;
            dgvColumn.Visible = true;
            dgvColumn.Frozen = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvColumn.CellTemplate = dgvCell;
            dataGridView1.Columns.Add(dgvColumn);

            CbbDev[0].Visible = true;
            dataGridView1.Controls.Add(CbbDev[0]);
            // Placed when only CH1 of device 0 exists; the width below covers the CH2 to CH4
            // columns added next.
            CbbDev[0].Location = dataGridView1.GetCellDisplayRectangle(MyGlobal.INDEX_1, -1, true)
                .Location;
            CbbDev[0].Width = dataGridView1.Columns[MyGlobal.INDEX_1].Width * 4;
            // DeviceName with 1 appended labels the first selector; SelectedIndex is restored
            // right after.
            CbbDev[0].Text = Properties.Resources.DeviceName + 1;
            CbbDev[0].SelectedIndex = int.Parse(_task.CmbSelectDeviceIndex[0]);

            dgvColumn = new DataGridViewColumn();
            dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_038_CH2;
            dgvColumn.Name = "column" + MyGlobal.INDEX_2;
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.Frozen = true;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvColumn.CellTemplate = dgvCell;

            dataGridView1.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewColumn();
            dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_039_CH3;
            dgvColumn.Name = "column" + MyGlobal.INDEX_3;
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.Frozen = true;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvColumn.CellTemplate = dgvCell;
            dataGridView1.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewColumn();
            dgvCell = new DataGridViewTextBoxCell();
            dgvColumn.HeaderText = Properties.Resources.Main_040_CH4;
            dgvColumn.Name = "column" + MyGlobal.INDEX_4;
            dgvColumn.Visible = true;
            dgvColumn.Width = MyGlobal.MAIN_COL_width_70;
            dgvColumn.Frozen = true;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvColumn.CellTemplate = dgvCell;
            dataGridView1.Columns.Add(dgvColumn);

            // Example: VisibleCnt 3 calls NewCol(1) and NewCol(2), giving 5 + 4 * 2 = 13 columns.
            for (int i = 1; i < _task.OCK.VisibleCnt; i++)
            {
                NewCol(i);
            }

            // With VisibleCnt 3, selectors 3 to 15 are hidden; selector 0 was made visible above.
            for (int i = _task.OCK.VisibleCnt; i < 16; i++)
            {
                CbbDev[i].Visible = false;
            }

            // Sets the grid-wide default colors; cells with their own style keep their colors.
            dataGridView1.DefaultCellStyle.BackColor = Color.White;
            dataGridView1.DefaultCellStyle.ForeColor = DefaultForeColor;

            
            // The rebuilt grid is always left enabled.
            if (!dataGridView1.Enabled)
            {
                dataGridView1.Enabled = true;
            }

            #endregion
        }
        #endregion
    }
}
