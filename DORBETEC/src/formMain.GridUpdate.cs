/*
 * Refreshes the cells and drop-down selections of dataGridView1 for whichever settings group
 * Nodenum names, taking every value from the shared _task object. For each row it asks
 * _task.GetComNoFromDatagridviewcell for a command number. For each visible device block it then
 * formats that device's stored value through one of the _task.MakeText variants. Rows backed by
 * drop-downs go through UpdateComboboxValue and its sibling helpers, normally after the text rows
 * of the same group. _task.OnlineStat decides whether values are shown and editable or blanked and
 * locked, and the grid's Enabled and ReadOnly flags carry that state from one call to the next.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    public partial class formMain
    {
        /// <summary>
        /// Each of Nodenum 0 to 15 has its own case, and any other value falls through the switch
        /// without touching the grid. Cells are addressed as dataGridView1[column, row]. Device
        /// block j owns columns j*4+1 to j*4+4, one per channel 1 to 4, so for j = 2 channel 3
        /// lands in column 11. Column 0 is never written by this method.
        /// </summary>
        public void Datagridview1_UpdateData(short Nodenum)
        {
            // Any exception raised by a _task lookup or a grid index inside the switch is caught
            // at the end and dropped. The refresh then stops part way, earlier cells keep their
            // new values, and nothing reaches the caller.
            try
            {
                _ = Properties.Resources.ResourceManager;
                switch (Nodenum)
                {
                    // Group 0 covers rows 0 to 13. Rows 6 and 7 are left out of the text pass
                    // because they are drop-downs refreshed in the loop after it, and that loop
                    // passes column argument 1 rather than 0 for their command lookup.
                    case 0:
                        //Main画面
                        for (short i = 0; i < 14; i++)
                        {
                            if (i != 6 && i != 7)
                            {
                                // The command number depends only on group and row, so it is
                                // looked up once per row and reused for every device block in that
                                // row.
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                                for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                {
                                    // j picks the columns on screen, while Connectdevice[j] gives
                                    // the device index used to read every _task array. Keep the
                                    // two apart when adding rows.
                                    int selectedIndex = _task.OCK.Connectdevice[j];

                                    // Values are read from _task only when OnlineStat is 0. In any
                                    // other state the rows are cleared or left alone, as the else
                                    // branch below shows.
                                    if ((int)_task.OnlineStat == 0)
                                    {
                                        // Row 0 is the only row in this group whose text and
                                        // colour come from the monitor flags rather than from
                                        // straight formatting.
                                        if (i == 0)
                                        {
                                            for (short k = 0; k < 4; k++)
                                            {
                                                // The colour logic below runs only for devices whose
                                                // DataConnect entry is true.
                                                if (_task.DataConnect[selectedIndex])
                                                {
                                                    // Channels 3 and 4 (k = 2 and 3) of a device whose
                                                    // QTC1CH4Flg is false are drawn in dark grey
                                                    // whatever their content. For such a device the k <
                                                    // 2 test fails, so channels 1 and 2 take the
                                                    // red/black branch instead.
                                                    if (!_task.QTC1CH4Flg[selectedIndex] && (k >= 2))
                                                    {
                                                        // Bit 0x20 of Mon2_StateFlag switches the cell from
                                                        // a formatted value to a marker. Mon1_StateFlag then
                                                        // picks the marker: bit 0x20 gives "----D", and
                                                        // otherwise bit 0x10 gives "----U". If Mon2 has 0x20
                                                        // but Mon1 has neither bit, the cell keeps whatever
                                                        // text it had from the previous refresh.
                                                        if (_task.Mon2_StateFlag[selectedIndex, k].BitONCheck(0x20))
                                                        {
                                                            if (_task.Mon1_StateFlag[selectedIndex, k].BitONCheck(0x20))
                                                            {
                                                                dataGridView1[(j * 4) + k + 1, i].Value = "----D"; //4CH以上は無し
                                                            }
                                                            else if (_task.Mon1_StateFlag[selectedIndex, k].BitONCheck(0x10))
                                                            {
                                                                dataGridView1[(j * 4) + k + 1, i].Value = "----U"; //4CH以上は無し
                                                            }
                                                        }
                                                        else
                                                        {
                                                            dataGridView1[(j * 4) + k + 1, i].Value = _task.MakeText(selectedIndex, k + 1, ComNo, k + 1);
                                                        }
                                                        // The grey colour is applied after both paths, so it
                                                        // also covers the case where the text was left
                                                        // unchanged.
                                                        dataGridView1[(j * 4) + k + 1, i].Style.ForeColor = System.Drawing.Color.DarkGray;
                                                    }
                                                    else
                                                    {
                                                        // These channels follow the same marker rules, but
                                                        // markers are painted red and a formatted value
                                                        // resets the colour to black. A cell that turned red
                                                        // therefore goes back to black once Mon2 bit 0x20
                                                        // clears. If Mon2 has 0x20 and Mon1 has neither bit,
                                                        // both text and colour stay as they were.
                                                        if (_task.Mon2_StateFlag[selectedIndex, k].BitONCheck(0x20))
                                                        {
                                                            if (_task.Mon1_StateFlag[selectedIndex, k].BitONCheck(0x20))
                                                            {
                                                                dataGridView1[(j * 4) + k + 1, i].Value = "----D";
                                                                dataGridView1[(j * 4) + k + 1, i].Style.ForeColor = System.Drawing.Color.Red;
                                                            }
                                                            else if (_task.Mon1_StateFlag[selectedIndex, k].BitONCheck(0x10))
                                                            {
                                                                dataGridView1[(j * 4) + k + 1, i].Value = "----U";
                                                                dataGridView1[(j * 4) + k + 1, i].Style.ForeColor = System.Drawing.Color.Red;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            dataGridView1[(j * 4) + k + 1, i].Value = _task.MakeText(selectedIndex, k + 1, ComNo, k + 1);
                                                            dataGridView1[(j * 4) + k + 1, i].Style.ForeColor = System.Drawing.Color.Black;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With no data connection, each channel just gets
                                                    // MakeText output and its previous colour is kept.
                                                    dataGridView1[(j * 4) + k + 1, i].Value = _task.MakeText(selectedIndex, k + 1, ComNo, k + 1);
                                                }
                                            }
                                        }
                                        else if (ComNo == 0x67 || ComNo == 0x68)
                                        {
                                            // Command numbers 0x67 and 0x68 are formatted with
                                            // MakeText_UnsignedNumber for all four channels. Every
                                            // other non-status row in this group uses MakeText.
                                            for (short k = 0; k < 4; k++)
                                            {
                                                dataGridView1[(j * 4) + k + 1, i].Value = _task.MakeText_UnsignedNumber(selectedIndex, k + 1, ComNo, k + 1);
                                            }
                                        }
                                        else
                                        {
                                            // The channel number is passed twice, as both the
                                            // second and the last argument, the same pattern as k
                                            // + 1 in row 0.
                                            dataGridView1[(j * 4) + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                            dataGridView1[(j * 4) + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                            dataGridView1[(j * 4) + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                            dataGridView1[(j * 4) + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                        }
                                    }
                                    else
                                    {
                                        // Outside OnlineStat 0, rows below 9 are blanked on every
                                        // refresh. Rows 9 and above keep their previous text
                                        // unless UpdateSetValueInMonitorGroupFlg asks for a
                                        // redraw.
                                        if (i < 9)
                                        {
                                            dataGridView1[(j * 4) + 1, i].Value = "";
                                            dataGridView1[(j * 4) + 2, i].Value = "";
                                            dataGridView1[(j * 4) + 3, i].Value = "";
                                            dataGridView1[(j * 4) + 4, i].Value = "";
                                        }
                                        else
                                        {
                                            // The flag is read once per device and row here and
                                            // cleared only after the whole row and device loop has
                                            // finished. Every visible block and every row from 9
                                            // to 13 therefore gets the same redraw in one pass.
                                            if (_task.UpdateSetValueInMonitorGroupFlg)
                                            {
                                                dataGridView1[(j * 4) + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                                dataGridView1[(j * 4) + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                                dataGridView1[(j * 4) + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                                dataGridView1[(j * 4) + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // メインリレーは最後に更新する
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            //6 - メインリレー
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 6, 1);
                            // The third argument is the item count, 2 here as the trailing comment
                            // states. It is followed by a name prefix, the row index and the
                            // command number. The same positional pattern holds for every
                            // UpdateComboboxValue call in this method.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_EventInStatus_", 6, ComNo, true); // メインイベント指定Inは2個
                                                                                                                                 //7 - メインイベント！のみ更新
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 7, 1);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_EventOutStatus_", 7, ComNo, true); // メインイベント指定Outは2個
                        }
                        // ComProgress の表示値更新後、フラグをリセット
                        if (_task.UpdateSetValueInMonitorGroupFlg)
                        {
                            // The flag is reset only after rows 9 and up have been redrawn for all
                            // devices. This makes the set-value redraw a one-shot that has to be
                            // armed again by setting the flag.
                            _task.UpdateSetValueInMonitorGroupFlg = false;
                        }
                        break;
                    // Group 1 has four drop-down rows and no text rows. OnlineStat decides both
                    // which helper fills them and whether the grid can be edited.
                    case 1:
                        //運転グループ
                        if ((int)_task.OnlineStat == 0)
                        {
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                                // Devices with QTC1SpecFlg get a three-item list in row 0; all
                                // others get two items.
                                if ((int)_task.OnlineStat == 0 && _task.QTC1SpecFlg[_task.OCK.Connectdevice[j]])
                                {
                                    UpdateComboboxValue_UntenGroup(j, _task.OCK.Connectdevice[j], 3, "Select_Main_OutOnOff_", 0, ComNo, 0);
                                }
                                else
                                {
                                    UpdateComboboxValue_UntenGroup(j, _task.OCK.Connectdevice[j], 2, "Select_Main_OutOnOff_", 0, ComNo, 0);
                                }
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                                // UpdateComboboxValue_UntenGroup takes a trailing number: 0, 1 and
                                // 2 for rows 0, 1 and 3. Row 2 uses plain UpdateComboboxValue even
                                // in this branch.
                                UpdateComboboxValue_UntenGroup(j, _task.OCK.Connectdevice[j], 2, "Select_Main_AT_", 1, ComNo, 1);
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_EventOut_", 2, ComNo, true);
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
                                UpdateComboboxValue_UntenGroup(j, _task.OCK.Connectdevice[j], 2, "Select_Main_AutoManu_", 3, ComNo, 2);
                            }
                            // The ReadOnly check makes the unlock happen only on the transition,
                            // so an already editable grid is left as it is on later refreshes.
                            if (dataGridView1.ReadOnly)
                            {
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = false;
                            }
                        }
                        else
                        {
                            // In any other OnlineStat, all four rows go through plain
                            // UpdateComboboxValue with true, and the grid is locked afterwards.
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_OutOnOff_", 0, ComNo, true);
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_AT_", 1, ComNo, true);
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_EventOut_", 2, ComNo, true);
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_AutoManu_", 3, ComNo, true);
                            }
                            // Locking also happens only on the transition. Enabled is forced to
                            // true together with it, so the grid stays enabled but read-only.
                            if (!dataGridView1.ReadOnly)
                            {
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = true;
                            }
                        }
                        break;
                    // Group 2 writes text to rows 0 to 18 except row 4. Row 4 is a five-item
                    // drop-down filled after the loop.
                    case 2:
                        //PID設定
                        if (!dataGridView1.Enabled)
                        {
                            // The grid is set enabled if it is not. This group never changes the
                            // grid-level ReadOnly flag.
                            dataGridView1.Enabled = true;
                        }
                        //6以上は転送のみ               
                        for (short i = 0; i < 19; i++)
                        {
                            switch (i)
                            {
                                // 4 - 項目値の変更は不要
                                case 4: continue;
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            switch (i)
                            {
                                // Rows 8 to 11 carry values only on channels 1 and 3. The cells
                                // for channels 2 and 4 keep their text and are made read-only on
                                // each refresh. For j = 1, columns 5 and 7 get values and columns
                                // 6 and 8 are locked.
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                    for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                    {
                                        int selectedIndex = _task.OCK.Connectdevice[j];
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1); // PID制御方式
                                        dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3); // P控制制御方式
                                        dataGridView1[j * 4 + 2, i].ReadOnly = true;
                                        dataGridView1[j * 4 + 4, i].ReadOnly = true;
                                    }
                                    break;
                                default:
                                    // All remaining rows get all four channels, with an extra lock
                                    // for rows 14 and 15 below.
                                    for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                    {
                                        int selectedIndex = _task.OCK.Connectdevice[j];
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                        dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                        dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                        dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                        // No.14 - ｵｰﾄﾁｭｰﾆﾝｸﾞ出力範囲
                                        // No.15 - ﾍﾟｰｽﾄ制御出力範囲
                                        if (i == 14 || i == 15)
                                        {
                                            //CT分流器未接続でアクセス禁止、セット値表示しない
                                            for (short t = 1; t <= 4; t++)
                                            {
                                                // Rows 14 and 15 still get their four values written
                                                // above. Then all four cells of each block are
                                                // locked, shaded light grey and given dark grey
                                                // text. t runs from 1 to 4, so it covers columns
                                                // j*4+1 to j*4+4, and this is reapplied on every
                                                // refresh.
                                                dataGridView1[j * 4 + t, i].ReadOnly = true;
                                                dataGridView1[j * 4 + t, i].Style.BackColor = System.Drawing.Color.LightGray;
                                                dataGridView1[j * 4 + t, i].Style.ForeColor = System.Drawing.Color.DarkGray;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        // COMI-AB非対応機能
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 4, 0);
                            // The row 4 drop-down, skipped by the text loop, is filled here with
                            // five items.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 5, "Select_Main_PIDType_", 4, ComNo, true);
                        }
                        break;
                    // Group 3 gives rows 4 to 17 four-channel text. Rows 0 to 3 are four
                    // drop-downs that share the 13-item prefix Select_Main_keihou_ and differ only
                    // by row index.
                    case 3:
                        //警報１
                        if (!dataGridView1.Enabled)
                        {
                            dataGridView1.Enabled = true;
                        }
                        //4以上は転送のみ               
                        for (short i = 0; i < 18; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    continue;
                            }
                            // Only rows 4 to 17 reach this point, because the switch above skips
                            // rows 0 to 3.
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                int selectedIndex = _task.OCK.Connectdevice[j];
                                dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                            }
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                            // The four alarm drop-downs run after all text rows have been written
                            // for every device.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 13, "Select_Main_keihou_", 0, ComNo, true); // 警報
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 13, "Select_Main_keihou_", 1, ComNo, true); // 警報1
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 13, "Select_Main_keihou_", 2, ComNo, true); // 警報2
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 13, "Select_Main_keihou_", 3, ComNo, true); // 警報3
                        }
                        break;
                    // Group 4 writes text only to rows 4, 5, 7 and 8. Rows 1, 2, 3 and 6 are
                    // drop-downs filled per device afterwards. Row 0 is touched by neither pass,
                    // so its cells are not refreshed by this method.
                    case 4:
                        //入力設定
                        if (!dataGridView1.Enabled)
                        {
                            dataGridView1.Enabled = true;
                        }

                        //6以上は転送のみ               
                        for (short i = 0; i < 9; i++)
                        {
                            switch (i)
                            {
                                // 0 - 入力絶対誤差 設定と表示単位が固定のため更新不要
                                case 0:
                                // 1 - 入力機能区分 CT分流器使用を実現するためサンプリング用に変更しメイン表示項目から外すのみ(設定/表示単位に影響するものではないため更新不要)
                                case 1:
                                // 6から強制発熱Ⅲオプションとしてメイン表示
                                case 6:
                                // 入力設定の実効値演算設定などはスキップし、設定/表示単位を更新しない。
                                // 2 - 入力差分値
                                case 2:
                                // 3 - 表示単位
                                case 3:
                                    continue;
                            }
                            // After the skips above, this lookup runs only for rows 4, 5, 7 and 8.
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                int selectedIndex = _task.OCK.Connectdevice[j];
                                dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                            }
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            int selectedIndex = _task.OCK.Connectdevice[j];
                            for (short k = 0; k < 4; k++)
                            {
                                // CreateComboboxInput runs once per channel k = 0 to 3, each with
                                // that channel's InPutTypeFlag entry. It runs before the row
                                // drop-downs of the same device are updated.
                                CreateComboboxInput(j, _task.OCK.Connectdevice[j], k, _task.InPutTypeFlag[_task.OCK.Connectdevice[j], k]);
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                            // Row 1 passes one more true than most calls. The same extra argument
                            // appears on row 1 of group 6.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_InputFunc_", 1, ComNo, true, true); // 入力機能区分(3個)
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                            // Row 2 offers three items for devices without QTC1CH4Flg and five for
                            // devices with it.
                            if (!_task.QTC1CH4Flg[selectedIndex])
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_InputDifferent_", 2, ComNo, true); // 入力差分値(3個)
                            }
                            else
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 5, "Select_Main_InputDifferent_", 2, ComNo, true); // 入力差分値(5個)
                            }
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_Tani_", 3, ComNo, true); // 入力種別(2個)
                            // メイン表示項目(3個)
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 6, 0);
                            // Row 6 is a three-item drop-down; the text loop skipped it.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_Samp_", 6, ComNo, true);
                        }
                        break;
                    // Group 5 writes text to rows 1 to 6 and row 8. Rows 0 and 7 are two-item
                    // drop-downs filled after the loop.
                    case 5:
                        //出力設定
                        if (!dataGridView1.Enabled)
                        {
                            dataGridView1.Enabled = true;
                        }

                        //8以上は転送のみ               
                        for (short i = 0; i < 9; i++)
                        {
                            switch (i)
                            {
                                // 0 - CoolingDzone 動作未使用のためメイン表示項目から外すのみ(設定/表示単位に影響するものではないため更新不要)
                                case 0:
                                // 7 - QTC入力異常時出力指定
                                case 7:
                                    continue;
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);

                            switch (i)
                            {
                                // No.3 - 制御出力レベル値 1%以外の数値入力できないため単に転送のみ
                                // No.4 - 制御出力最大値 
                                case 3:
                                // Rows 3 and 4 follow the channel 1 and 3 only pattern of group 2
                                // and lock the channel 2 and 4 cells.
                                case 4:
                                    for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                    {
                                        int selectedIndex = _task.OCK.Connectdevice[j];
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1); // Ah制御１	
                                        dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3); // Ah制御2	
                                        dataGridView1[j * 4 + 2, i].ReadOnly = true;
                                        dataGridView1[j * 4 + 4, i].ReadOnly = true;
                                    }
                                    break;
                                default:
                                    // Rows 1, 2, 5, 6 and 8 get all four channels.
                                    for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                    {
                                        int selectedIndex = _task.OCK.Connectdevice[j];
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                        dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                        dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                        dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                    }
                                    break;
                            }
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            // メイン表示項目(2個)
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                            // Both drop-downs run after all text rows for every device.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_HeatCool_", 0, ComNo, true);
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 7, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_OutWhenInputError_", 7, ComNo, true); //QTC入力異常時出力指定
                        }
                        break;
                    // Group 6 has four rows. Rows 0 and 1 are drop-downs; rows 2 and 3 are text
                    // written only for channels 1 and 3.
                    case 6:
                        //出力グループ
                        if (!dataGridView1.Enabled)
                        {
                            dataGridView1.Enabled = true;
                        }
                        //2以上は転送のみ               
                        for (short i = 0; i < 4; i++)
                        {
                            switch (i)
                            {
                                //0,1項目値の変更は不要
                                case 0:
                                case 1:
                                    continue;
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            switch (i)
                            {
                                // No.2 - ローカルｽﾃﾝﾊﾞｲ出力上限値 
                                // No.3 - ローカルｽﾃﾝﾊﾞｲ出力下限値 
                                case 2:
                                case 3:
                                    // As in groups 2 and 5, the cells for channels 2 and 4 are
                                    // locked rather than written.
                                    for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                    {
                                        int selectedIndex = _task.OCK.Connectdevice[j];
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                        dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                        dataGridView1[j * 4 + 2, i].ReadOnly = true;
                                        dataGridView1[j * 4 + 4, i].ReadOnly = true;
                                    }
                                    break;
                                default:
                                    for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                    {
                                        int selectedIndex = _task.OCK.Connectdevice[j];
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                        dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                        dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                        dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                    }
                                    break;
                            }
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            // No.0 - ﾛｰｶﾙ動作
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                            // Row 0 goes through UpdateComboboxValue_OutFunction with four items,
                            // the only use of that helper in this method.
                            UpdateComboboxValue_OutFunction(j, _task.OCK.Connectdevice[j], 4, "Select_Main_OutFunc_", 0, ComNo);
                            // No.1 - ｺﾝﾄﾛﾗ接続２出力種別
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                            // Row 1 passes the extra true argument, as row 1 of group 4 does.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_Out2Mode_", 1, ComNo, true, true);
                        }
                        break;
                    // Group 7 covers rows 0 to 9. Rows 0, 4, 5 and 6 are drop-downs. Rows 2, 7 and
                    // 8 get four-channel text, and rows 1, 3 and 9 get text only in the first
                    // column of each block.
                    case 7:
                        //温度上昇対策
                        if (!dataGridView1.Enabled)
                        {
                            dataGridView1.Enabled = true;
                        }
                        //8以上は転送のみ               
                        for (short i = 0; i < 10; i++)
                        {
                            switch (i)
                            {
                                //0-項目値の変更は不要
                                case 0:
                                //4-温度上昇対策連動値 設定と表示単位が固定のため更新不要
                                case 4:
                                    continue;
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            //5 - 選択CH　強制発熱オプション取得時はTempup-ch1下限値として処理する
                            if (i != 5 && i != 6)
                            {
                                // Rows 5 and 6 get no text here; their cells are set by the
                                // drop-down calls below.
                                for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                {
                                    int selectedIndex = _task.OCK.Connectdevice[j];
                                    switch (i)
                                    {
                                        case 2:
                                        case 7:
                                        case 8:
                                            dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1); // Tempup-ch1上限値
                                            dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2); // Tempup-ch1下限値
                                            dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3); // Tempup-ch2上限値
                                            dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4); // Tempup-ch2下限値
                                            // continue here advances the device loop j, not the
                                            // row loop, so every device still gets its row
                                            // written.
                                            continue;
                                        default:
                                            dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                            continue;
                                    }
                                }
                            }
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            int selectedIndex = _task.OCK.Connectdevice[j];
                            // No.0 - ｺﾝﾄﾛﾗ接続１出力種別
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                            // Rows 0, 4 and 5 pass false as the last argument, while row 6 passes
                            // true.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_Expansion_", 0, ComNo, false);
                            // No.4 - Temp-up連動 
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 4, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_TempUpRendo_", 4, ComNo, false);
                            // No.5 - 選択CH
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 5, 0);
                            // Row 5 goes through UpdateComboboxValue twice per device. The first
                            // call uses five items; the second uses three or five depending on
                            // QTC1CH4Flg and runs last for that device.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 5, "Select_Main_ChMaster_", 5, ComNo, false);
                            if (!_task.QTC1CH4Flg[selectedIndex])
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_ChMaster_", 5, ComNo, false);
                            }
                            else
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 5, "Select_Main_ChMaster_", 5, ComNo, false);
                            }
                            // No.6 - ﾘﾄﾗｲ選択 
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 6, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_TempUpYesNo_", 6, ComNo, true);
                        }
                        break;
                    // Group 8 gives row 0 four-channel text and row 1 text in the first column
                    // only. Rows 2 and 3 are three-item drop-downs.
                    case 8:
                        //イベント設定
                        if (!dataGridView1.Enabled)
                        {
                            dataGridView1.Enabled = true;
                        }
                        //4以上は転送のみ               
                        for (short i = 0; i < 4; i++)
                        {
                            switch (i)
                            {
                                case 2:
                                case 3:
                                    continue;
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                int selectedIndex = _task.OCK.Connectdevice[j];
                                switch (i)
                                {
                                    // continue moves on to the next device, so row 1's columns for
                                    // channels 2 to 4 are never written here.
                                    case 1:
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                        continue;
                                    default:
                                        dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                        dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                        dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                        dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                        continue;
                                }
                            }
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            // イベント出力種別(3コ)
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                            // Both drop-downs run after the two text rows have been written for
                            // every device.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_EventOutType_", 2, ComNo, true);
                            // イベント入力種別(3個)
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_EventInType_", 3, ComNo, true);
                        }
                        break;
                    // Group 9 loops to 17, but only rows 0 to 6 other than 4 become text. Row 4
                    // and rows 7 to 16 are drop-downs handled in the loop that follows.
                    case 9:
                        //その他ー1 
                        if (!dataGridView1.Enabled)
                        {
                            dataGridView1.Enabled = true;
                        }
                        //7以上はコンボボックスで更新
                        for (short i = 0; i < 17; i++)
                        {
                            switch (i)
                            {
                                // 4 - AT計測モード
                                case 4:
                                    continue;
                            }
                            // Rows 7 to 16 are all drop-downs, so the text loop stops contributing
                            // from row 7 on.
                            if (i >= 7)
                            {
                                continue;
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            // This switch has only a default branch, so every row that reaches it
                            // runs the block. The inner switch then keeps only channels 1 and 3
                            // for rows 2 and 3 and locks the other two cells.
                            switch (i)
                            {
                                default:
                                    {
                                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                        {
                                            int selectedIndex = _task.OCK.Connectdevice[j];
                                            switch (i)
                                            {
                                                case 2:
                                                case 3:
                                                    dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                                    dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                                    dataGridView1[j * 4 + 2, i].ReadOnly = true;
                                                    dataGridView1[j * 4 + 4, i].ReadOnly = true;
                                                    break;
                                                default:
                                                    dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                                    dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                                    dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                                    dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                                    break;
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            int selectedIndex = _task.OCK.Connectdevice[j];
                            // No.4 - AT計測モード
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 4, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_ATMode_", 4, ComNo, true);
                            //7 - 警報0ｼｭｸｺﾝ時間
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 7, 0);
                            // Rows 7 to 10 share the two-item prefix Select_Main_keihou_0set_ and
                            // differ only by row index.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_keihou_0set_", 7, ComNo, true); //  Sel_Type_3
                                                                                                                                //8 - 警報0変化幅
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 8, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_keihou_0set_", 8, ComNo, true); //  Sel_Type_3
                                                                                                                                //9 - 警報0変化時間	
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 9, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_keihou_0set_", 9, ComNo, true); //  Sel_Type_3
                                                                                                                                //10 - 警報0変化時間回数	
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 10, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_keihou_0set_", 10, ComNo, true); //  Sel_Type_3
                                                                                                                                // 11 - PID温度位置補正
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 11, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_PTenPosition_", 11, ComNo, true);

                            // No.12 - ID加熱器温度位置補正
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 12, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_IDTenPosition_", 12, ComNo, true);

                            // No.13 - 電源断検出基準
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 13, 0);
                            // Row 13's list depends on the device's QTC42Ver. Exactly
                            // _QTC42_BeforeV200 gives the two-item Select_Main_PowerOff_ list; any
                            // other version gives the four-item list with the _FromV200_ prefix.
                            QTC1DeviceVer qtc42Ver = _task.QTC42Ver[_task.OCK.Connectdevice[j]];
                            if (qtc42Ver == QTC1DeviceVer._QTC42_BeforeV200)
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_PowerOff_", 13, ComNo, true);
                            }
                            else
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 4, "Select_Main_PowerOff_FromV200_", 13, ComNo, true);
                            }
                            // MT RS485 terminating resistor ON/OFF
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 14, 0);
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_ChYesNo_", 14, ComNo, true);
                            // OUT 計測CH手動切換え
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 15, 0);
                            // Row 15 offers four items on QTC1CH4Flg devices and two on all
                            // others.
                            if (_task.QTC1CH4Flg[_task.OCK.Connectdevice[j]])
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 4, "Select_Main_OutCH_", 15, ComNo, true);
                            }
                            else
                            {
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_OutCH_", 15, ComNo, true);
                            }

                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 16, 0);
                            // Row 16 is the only drop-down in this group that passes false as the
                            // last argument.
                            UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_Memori_", 16, ComNo, false);

                        }
                        break;
                    // Group 10 has 20 text rows and no drop-downs. In OnlineStat 0 every channel
                    // is formatted unsigned; otherwise every cell is blanked. Enabled and ReadOnly
                    // are left unchanged by this group.
                    case 10:
                        for (short i = 0; i < 20; i++)
                        {
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                int selectedIndex = _task.OCK.Connectdevice[j];
                                if ((int)_task.OnlineStat == 0)
                                {
                                    dataGridView1[(j * 4) + 1, i].Value = _task.MakeText_UnsignedNumber(selectedIndex, 1, ComNo, 1);
                                    dataGridView1[(j * 4) + 2, i].Value = _task.MakeText_UnsignedNumber(selectedIndex, 2, ComNo, 2);
                                    dataGridView1[(j * 4) + 3, i].Value = _task.MakeText_UnsignedNumber(selectedIndex, 3, ComNo, 3);
                                    dataGridView1[(j * 4) + 4, i].Value = _task.MakeText_UnsignedNumber(selectedIndex, 4, ComNo, 4);
                                }
                                else
                                {
                                    dataGridView1[(j * 4) + 1, i].Value = "";
                                    dataGridView1[(j * 4) + 2, i].Value = "";
                                    dataGridView1[(j * 4) + 3, i].Value = "";
                                    dataGridView1[(j * 4) + 4, i].Value = "";
                                }
                            }
                        }
                        break;
                    // Group 11 has text rows 3 to 7, 10 and 15 to 18. Rows 0, 1, 2, 8, 9 and 11 to
                    // 14 are drop-downs, refreshed after the text in both OnlineStat branches.
                    case 11:
                        //1CH4-MT専用グループ
                        if ((int)_task.OnlineStat == 0)
                        {
                            // The unlock happens only when the grid was read-only.
                            // SetDataGridViewTextCellReadOnly(11) runs on that same transition, so
                            // per-cell locks are reapplied once right after the grid-level unlock.
                            if (dataGridView1.ReadOnly)
                            {
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = false;
                                SetDataGridViewTextCellReadOnly(11);
                            }
                            for (short i = 0; i < 19; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 8:
                                    case 9:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14:
                                        continue;
                                }
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                                for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                {
                                    int selectedIndex = _task.OCK.Connectdevice[j];
                                    switch (i)
                                    {
                                        // Rows 10, 15, 16 and 17 show one value in the first
                                        // column of each block. Row 16 is hex year-month, rows 15
                                        // and 17 are hex version, and row 10 uses MakeText.
                                        case 10:
                                        case 15:
                                        case 16:
                                        case 17:
                                            switch (i)
                                            {
                                                case 16:
                                                    // MakeTextToHexYearMonth receives only the command
                                                    // number, with no device index, unlike the version
                                                    // formatter below.
                                                    dataGridView1[(j * 4) + 1, i].Value = _task.MakeTextToHexYearMonth(ComNo);
                                                    break;
                                                case 15:
                                                case 17:
                                                    dataGridView1[(j * 4) + 1, i].Value = _task.MakeTextToHexVersion(selectedIndex, ComNo);
                                                    break;
                                                default:
                                                    dataGridView1[(j * 4) + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                                    break;
                                            }
                                            // continue skips to the next device, leaving channels
                                            // 2 to 4 of these rows untouched.
                                            continue;

                                        case 3:
                                        case 4:
                                        case 5:
                                        case 7:
                                            // Rows 3, 4, 5 and 7 format each channel through
                                            // MakeTextForHighLowByte.
                                            dataGridView1[j * 4 + 1, i].Value = _task.MakeTextForHighLowByte(selectedIndex, 1, ComNo, 1);
                                            dataGridView1[j * 4 + 2, i].Value = _task.MakeTextForHighLowByte(selectedIndex, 2, ComNo, 2);
                                            dataGridView1[j * 4 + 3, i].Value = _task.MakeTextForHighLowByte(selectedIndex, 3, ComNo, 3);
                                            dataGridView1[j * 4 + 4, i].Value = _task.MakeTextForHighLowByte(selectedIndex, 4, ComNo, 4);
                                            continue;

                                        case 6:
                                            // Row 6 puts one combined value from
                                            // MakeTextForCh1HighCH2LowByte in channel 1's column
                                            // and clears the other three.
                                            dataGridView1[j * 4 + 1, i].Value = _task.MakeTextForCh1HighCH2LowByte(selectedIndex, 1, ComNo, 1);
                                            dataGridView1[j * 4 + 2, i].Value = "";
                                            dataGridView1[j * 4 + 3, i].Value = "";
                                            dataGridView1[j * 4 + 4, i].Value = "";
                                            continue;

                                        default:
                                            // Only row 18 reaches this default branch, because
                                            // every other row is either skipped above or handled
                                            // by an explicit case.
                                            dataGridView1[j * 4 + 1, i].Value = _task.MakeText(selectedIndex, 1, ComNo, 1);
                                            dataGridView1[j * 4 + 2, i].Value = _task.MakeText(selectedIndex, 2, ComNo, 2);
                                            dataGridView1[j * 4 + 3, i].Value = _task.MakeText(selectedIndex, 3, ComNo, 3);
                                            dataGridView1[j * 4 + 4, i].Value = _task.MakeText(selectedIndex, 4, ComNo, 4);
                                            break;
                                    }
                                }
                            }
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                // No.3 - ﾒﾝﾃﾅﾝｽﾓｰﾄﾞ
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_MantenanceMode_", 0, ComNo, false);
                                // OUT設定ONOFF指定
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_OUTSetONOFF_", 1, ComNo, true);
                                // No.4 - ｴﾝｼﾞﾆｱﾘﾝｸ用IOｵﾌﾟｼｮﾝｲﾍﾞﾝﾄ出力ON/OFF
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_EventOutSetONOFF_", 2, ComNo, true);
                                // No.9 - OUTPUT OPTION-Ⅰ
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 8, 0);
                                // Row 8 has the largest list in this group, ten items, and row 12
                                // has a single item.
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 10, "Select_Main_OutputType_", 8, ComNo, true);
                                // No.10 - INPUT OPTION-Ⅰ
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 9, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_InputTypeMAV_", 9, ComNo, true);
                                // No.12 - COM.OPTION ON/OFF
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 11, 0);
                                // Row 11 switches between two and three items by QTC42Ver, using
                                // the same _QTC42_BeforeV200 test as row 13 of group 9.
                                QTC1DeviceVer qtc42Ver = _task.QTC42Ver[_task.OCK.Connectdevice[j]];
                                if (qtc42Ver == QTC1DeviceVer._QTC42_BeforeV200)
                                {
                                    UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_ComOptionYN_", 11, ComNo, false);
                                }
                                else
                                {
                                    UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_ComOptionYN_", 11, ComNo, false);
                                }
                                // No.13 - COM.OPTION種別
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 12, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 1, "Select_Main_HaisenType_", 12, ComNo, false);
                                // No.14 - ﾍｰﾀｺﾝﾄﾛｰﾗ電源
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 13, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_HeaterType_", 13, ComNo, false);
                                // No.15 - ｲﾍﾞﾝﾄｵﾌﾟｼｮﾝ
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 14, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_EventOption_", 14, ComNo, false);
                            }
                        }
                        else
                        {
                            // Outside OnlineStat 0, the text rows are blanked using the same skip
                            // list, so drop-down rows keep their contents.
                            for (short i = 0; i < 19; i++)
                            {
                                switch (i)
                                {
                                    // 機械の改造によりcmbを編集不可でDataGridにすると上書きされてしまう問題
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 8:
                                    case 9:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14:
                                        continue;
                                }
                                for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                                {
                                    int selectedIndex = _task.OCK.Connectdevice[j];
                                    dataGridView1[j * 4 + 1, i].Value = "";
                                    dataGridView1[j * 4 + 2, i].Value = "";
                                    dataGridView1[j * 4 + 3, i].Value = "";
                                    dataGridView1[j * 4 + 4, i].Value = "";
                                }
                            }
                            // The same drop-down calls as the online branch run here too, with
                            // identical counts and version test.
                            for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                            {
                                // No.3 - ﾒﾝﾃﾅﾝｽﾓｰﾄﾞ
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_MantenanceMode_", 0, ComNo, false);
                                // OUT設定ONOFF指定
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_OUTSetONOFF_", 1, ComNo, true);
                                // No.4 - ｴﾝｼﾞﾆｱﾘﾝｸ用IOｵﾌﾟｼｮﾝｲﾍﾞﾝﾄ出力ON/OFF
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_EventOutSetONOFF_", 2, ComNo, true);
                                // No.9 - OUTPUT OPTION-Ⅰ
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 8, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 10, "Select_Main_OutputType_", 8, ComNo, true);
                                // No.10 - INPUT OPTION-Ⅰ
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 9, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_InputTypeMAV_", 9, ComNo, true);
                                // No.12 - COM.OPTION ON/OFF
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 11, 0);
                                QTC1DeviceVer qtc42Ver = _task.QTC42Ver[_task.OCK.Connectdevice[j]];
                                if (qtc42Ver == QTC1DeviceVer._QTC42_BeforeV200)
                                {
                                    UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 2, "Select_Main_ComOptionYN_", 11, ComNo, false);
                                }
                                else
                                {
                                    UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_ComOptionYN_", 11, ComNo, false);
                                }
                                // No.13 - COM.OPTION種別
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 12, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 1, "Select_Main_HaisenType_", 12, ComNo, false);
                                // No.14 - ﾍｰﾀｺﾝﾄﾛｰﾗ電源
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 13, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_HeaterType_", 13, ComNo, false);
                                // No.15 - ｲﾍﾞﾝﾄｵﾌﾟｼｮﾝ
                                ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 14, 0);
                                UpdateComboboxValue(j, _task.OCK.Connectdevice[j], 3, "Select_Main_EventOption_", 14, ComNo, false);
                            }
                            // The grid is locked afterwards, but only if it is currently enabled.
                            if (dataGridView1.Enabled)
                            {
                                dataGridView1.ReadOnly = true;
                            }
                        }
                        break;
                    // Group 12 uses a single value column, column 1, and device index 0 throughout
                    // instead of per-device blocks. Rows 0 to 7 are the base set, with row 5 a
                    // drop-down. Rows 8 to 26 are filled only when QMC1MTTypeFlag is set.
                    case 12:
                        //QMCホストグループ
                        if ((int)_task.OnlineStat == 0)
                        {
                            if (dataGridView1.ReadOnly)
                            {
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = false;
                                // SetDataGridViewTextCellReadOnly_QMCGroup(12) runs only on the
                                // unlock transition. The per-row ReadOnly settings in the loop
                                // below then apply to rows 0 to 7 other than 5 on every refresh.
                                SetDataGridViewTextCellReadOnly_QMCGroup(12);
                            }
                            for (short i = 0; i < 8; i++)
                            {
                                switch (i)
                                {
                                    case 5:
                                        continue;
                                }
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                                switch (i)
                                {
                                    // 4 - QMCホストCOM時定数設定
                                    case 4:
                                        // Row 4 is formatted with MakeTextForQMCUint16 rather than
                                        // MakeText.
                                        dataGridView1[1, i].Value = _task.MakeTextForQMCUint16(ComNo, 1);
                                        break;
                                    // No.3 - ﾜﾝﾀｲﾑｺｰﾄﾞ
                                    case 0:
                                        if (_task.USBFlg)
                                        {
                                            // With USBFlg set, row 0 compares the raw value stored
                                            // under GetDicKey(ComNo, 0, 1) with QMCPRSNo_USB and
                                            // then QMCPRSNo_MT_USB, showing QMCPRSNo or
                                            // QMCPRSNo_MT on a match. If neither matches, the cell
                                            // is left unchanged.
                                            if (_task.DataRD[Common.GetDicKey(ComNo, 0, 1)] == _task.QMCPRSNo_USB)
                                            {
                                                dataGridView1[1, i].Value = _task.QMCPRSNo;
                                            }
                                            else if (_task.DataRD[Common.GetDicKey(ComNo, 0, 1)] == _task.QMCPRSNo_MT_USB)
                                            {
                                                dataGridView1[1, i].Value = _task.QMCPRSNo_MT;
                                            }
                                        }
                                        else
                                        {
                                            // Without USBFlg, row 0 is formatted like the other
                                            // plain rows.
                                            dataGridView1[1, i].Value = _task.MakeText(0, 1, ComNo, 1);
                                        }
                                        break;
                                    // No.17 - ﾌﾟﾛｸﾞﾗﾑ作成年月
                                    case 2:
                                        // Row 2 is shown as hex year-month and rows 1 and 3 as hex
                                        // version, all read with device index 0.
                                        dataGridView1[1, i].Value = _task.MakeTextToHexYearMonth(ComNo);
                                        break;
                                    // No.16 - ﾊﾞｰｼﾞｮﾝ
                                    case 1:
                                    case 3:
                                        dataGridView1[1, i].Value = _task.MakeTextToHexVersion(0, ComNo);
                                        break;
                                    default:
                                        dataGridView1[1, i].Value = _task.MakeText(0, 1, ComNo, 1);
                                        break;
                                }
                                // Rows 6 and 7 are left editable and rows 0 to 4 are locked on
                                // every refresh. Row 5 never reaches this point because of the
                                // continue above.
                                if (i == 6 || i == 7)
                                {
                                    dataGridView1.Rows[i].Cells[1].ReadOnly = false;
                                }
                                else
                                {
                                    dataGridView1.Rows[i].Cells[1].ReadOnly = true;
                                }
                            }
                            // No.5 - QMC通信プロトコル
                            ushort COMNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 5, 0);
                            // The protocol list has nine items with the _MT_ prefix when
                            // QMC1MTTypeFlag is set, and seven otherwise.
                            if (_task.QMC1MTTypeFlag)
                            {
                                UpdateComboboxItemQMCHostComProtocolkmk(0, 0, 9, "Select_Main_QMCHostComProtocol_MT_", 5, COMNo, false);
                            }
                            else
                            {
                                UpdateComboboxItemQMCHostComProtocolkmk(0, 0, 7, "Select_Main_QMCHostComProtocol_", 5, COMNo, false);
                            }
                            //QMCｴﾝｼﾞﾆｱﾘﾝｸ追加自動設定
                            if (_task.QMC1MTTypeFlag && dataGridView1.RowCount == 27)
                            {
                                // The extra rows are filled only when the grid has exactly 27
                                // rows, the 8 base rows plus 19 extra. i runs from 0 to 18 and
                                // maps to row i + 8, so i = 12 is row 20 and i = 17 is row 25, the
                                // two rows formatted by MakeTextForQMCUint16.
                                for (short i = 0; i < 19; i++)
                                {
                                    ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, (short)(i + 8), 0);
                                    switch (i)
                                    {
                                        // 12-（MT)QMCｴﾝｼﾞﾆｱﾘﾝｸX2流量係数
                                        // 17-（QMC1MT)ｴﾝｼﾞﾆｱﾘﾝｸIDﾌｧﾝﾌｫｰﾙﾄ時間
                                        case 12:
                                        case 17:
                                            dataGridView1[1, i + 8].Value = _task.MakeTextForQMCUint16(ComNo, 1);
                                            break;
                                        default:
                                            dataGridView1[1, i + 8].Value = _task.MakeText(0, 1, ComNo, 1);
                                            break;
                                    }
                                    // Every extra row is unlocked after being written.
                                    dataGridView1[1, i + 8].ReadOnly = false;
                                }
                            }
                        }
                        else
                        {
                            // Outside OnlineStat 0, rows 6 and 7 still show their values, rows 0
                            // to 4 are blanked and row 5 is left as it is. Rows 5, 6 and 7 are
                            // unlocked.
                            for (short i = 0; i < 8; i++)
                            {
                                if (i != 5)
                                {
                                    ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                                    switch (i)
                                    {
                                        case 6:
                                        case 7:
                                            dataGridView1[1, i].Value = _task.MakeText(0, 1, ComNo, 1);
                                            break;
                                        default:
                                            dataGridView1[1, i].Value = "";
                                            break;
                                    }
                                }
                                // No.7 - ﾗﾝﾌﾟﾀｲﾏｰ設定
                                // No.6 - ﾘﾌﾚｯｼｭ周期設定
                                // No.5 - QMC通信プロトコル
                                if (i == 5 || i == 6 || i == 7)
                                {
                                    dataGridView1[1, i].ReadOnly = false;
                                }
                            }
                            //QMCｴﾝｼﾞﾆｱﾘﾝｸ追加自動設定
                            if (_task.QMC1MTTypeFlag)
                            {
                                // When QMC1MTTypeFlag is set, rows 8 to 26 are still filled and
                                // unlocked offline, and in that case the grid is not locked.
                                if (dataGridView1.RowCount == 27)
                                {
                                    for (short i = 0; i < 19; i++)
                                    {
                                        ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, (short)(i + 8), 0);
                                        switch (i)
                                        {
                                            // 12-（MT)QMCｴﾝｼﾞﾆｱﾘﾝｸX2流量係数
                                            // 17-（QMC1MT)ｴﾝｼﾞﾆｱﾘﾝｸIDﾌｧﾝﾌｫｰﾙﾄ時間
                                            case 12:
                                            case 17:
                                                dataGridView1[1, i + 8].Value = _task.MakeTextForQMCUint16(ComNo, 1);
                                                break;
                                            default:
                                                dataGridView1[1, i + 8].Value = _task.MakeText(0, 1, ComNo, 1);
                                                break;
                                        }
                                        dataGridView1[1, i + 8].ReadOnly = false;
                                    }
                                }
                            }
                            else
                            {
                                // The grid is locked here only when QMC1MTTypeFlag is false, and
                                // only if it is enabled.
                                if (dataGridView1.Enabled)
                                {
                                    dataGridView1.ReadOnly = true;
                                }
                            }
                        }
                        break;
                    // Group 13 holds three drop-downs for device index 0, with two, seven and two
                    // items.
                    case 13:
                        //QMCホストグループ2
                        if ((int)_task.OnlineStat == 0)
                        {
                            // The unlock and the SetDataGridViewTextCellReadOnly_QMCGroup(13) call
                            // run only when the grid was read-only.
                            if (dataGridView1.ReadOnly)
                            {
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = false;
                                SetDataGridViewTextCellReadOnly_QMCGroup(13);
                            }
                            ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
                            UpdateComboboxValue(0, 0, 2, "Select_Main_QMCEventInput_", 0, ComNo, true);
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
                            UpdateComboboxValue(0, 0, 7, "Select_Main_QMCEventOutput_", 1, ComNo, true);
                            ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
                            UpdateComboboxValue(0, 0, 2, "Select_Main_QMCEventOutputONOFF_", 2, ComNo, true);
                        }
                        else
                        {
                            // Offline, the drop-downs are not refreshed; the grid is only locked,
                            // and only if enabled.
                            if (dataGridView1.Enabled)
                            {
                                dataGridView1.ReadOnly = true;
                            }
                        }
                        break;
                    // Group 14 is 16 two-item drop-downs that share one prefix and differ by the
                    // row index cast to ushort.
                    case 14:
                        //QMCリロード
                        if ((int)_task.OnlineStat == 0)
                        {
                            if (dataGridView1.ReadOnly)
                            {
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = false;
                                SetDataGridViewTextCellReadOnly_QMCGroup(14);
                            }
                            for (short i = 0; i < 16; i++)
                            {
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                                // Every row passes false as the last argument, and device index 0
                                // is used for all of them.
                                UpdateComboboxValue(0, 0, 2, "Select_Main_QMCReload_", (ushort)i, ComNo, false);
                            }
                        }
                        else
                        {
                            // Offline, this group only locks an enabled grid and leaves the
                            // drop-downs as they were.
                            if (dataGridView1.Enabled)
                            {
                                dataGridView1.ReadOnly = true;
                            }
                        }
                        break;
                    // Group 15 has three single-column text rows, with row 1 formatted unsigned.
                    // Unlike groups 11 to 14, the online branch never unlocks the grid, while the
                    // offline branch blanks the rows and locks an enabled grid.
                    case 15:
                        if ((int)_task.OnlineStat == 0)
                        {
                            for (short i = 0; i < 3; i++)
                            {
                                ushort ComNo = (ushort)_task.GetComNoFromDatagridviewcell(Nodenum, i, 0);
                                switch (i)
                                {
                                    case 1:
                                        dataGridView1[1, i].Value = _task.MakeText_UnsignedNumber(0, 1, ComNo, 1);
                                        break;
                                    default:
                                        dataGridView1[1, i].Value = _task.MakeText(0, 1, ComNo, 1);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // All three rows are cleared before the lock is applied.
                            for (short i = 0; i < 3; i++)
                            {
                                dataGridView1[1, i].Value = "";
                            }
                            if (dataGridView1.Enabled)
                            {
                                dataGridView1.ReadOnly = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
