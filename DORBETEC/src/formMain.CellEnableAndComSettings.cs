/*
 * Sets which cells of the main settings grid can be edited, and how they look, from the heater
 * type, communication and event options, channel count, connection state and four-channel flag. It
 * also handles the communication settings panel, the port list, the device-count and type combos,
 * the USB online tick counter, clearing device data, and the copy and paste menus on the
 * instrument combos. The grid is indexed as [column, row]. Each device index owns four channel
 * columns that start at 4 * IndexNo + 1, so column 0 belongs to no block. Read-only cells are
 * painted light grey on dark grey, and editable cells get the owning column's default colours
 * back. Settings move from the panel controls into _task.SystemXML.Paramater, and the two combo
 * handlers refresh the grid through DataRDTypeUpdate, ReturnToDataRD and Datagridview1_koushin in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;
using TenKeyLibrary;


namespace DORBETEC
{
    public partial class formMain : Form
    {
        #region  2023.09.09  メッセージ対応修正(入力不可セル設定)

        /// <summary>
        /// Locks or unlocks the four option rows, 0 to 3, in one device's block of four columns.
        /// Row 0 follows the heater type. Row 1 follows whether digital communication is used and
        /// the channel count. Rows 2 and 3 follow the event option. A MaxCHNo equal to the 4ch
        /// value means four channels, and any other value is treated as two channels, where the
        /// columns for channels 3 and 4 are greyed. Example: IndexNo 1 touches columns 5 to 8.
        /// </summary>
        private void SubForCheckCellEnableOptionKmk(short IndexNo, int ndevice, short MaxCHNo)
        {
            // Row indexes of the option rows; the grid indexer takes the column first and the row
            // second.
            const int G_HeaterBreakAlarmOPERATIONMV_RowIndex = 0; // heater break alarm operation MV
            const int G_CTL_MVupperlimitclipping_RowIndex = 1; //1.0.0.5 belongs to G_CTL
            const int I_LBD_DetectionTime_RowIndex = 2; //I_LBD_detectiontime
            const int I_LBD_DeviationWidth_RowIndex = 3; //I_LBD_deviation width

            var grid = dataGridView1;

            DataGridViewCell v_cell;

            #region Heater break alarm operation MV

            // A heater type flag of _None locks and greys row 0 on all four channels; any other
            // heater type unlocks all four with default colours.
            if (_task.HeaterTypeFlag[ndevice] == (int)HEATERTYPE._None)

            {
                for (int i = 0; i < 4; i++)
                {
                    // 4 * IndexNo + i + 1 picks channel i of this device, and the +1 skips column
                    // 0. For IndexNo 0 and i 3 this gives column 4.
                    v_cell = grid[(4 * (IndexNo) + i + 1), G_HeaterBreakAlarmOPERATIONMV_RowIndex];
                    v_cell.ReadOnly = true;
                    v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                    v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                }
            }

            else
            {
                for (int j = 0; j < 4; j++)
                {
                    v_cell = grid[(4 * (IndexNo) + j + 1), G_HeaterBreakAlarmOPERATIONMV_RowIndex];
                    v_cell.ReadOnly = false;
                    // Copying the column's default colours back onto the cell clears any earlier
                    // grey, because a colour set on the cell's own style takes precedence over the
                    // column style.
                    v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                    v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                }
            }
            #endregion

            #region // G_CTL_MVupperlimitclipping
            // When digital communication is not used, row 1 is locked and greyed on every channel,
            // whatever the channel count.
            if (_task.CommunnicationFlag[ndevice].IntData == (int)DigitalCommunnication.DigitalCommunnication_NotUsed)
            {
                for (int i = 0; i < 4; i++)
                {
                    v_cell = grid[(4 * (IndexNo) + i + 1), G_CTL_MVupperlimitclipping_RowIndex];
                    v_cell.ReadOnly = true;
                    v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                    v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                }
            }
            //Nonmultiplexing 1ch
            else if (MaxCHNo == (short)MaxChNumber.MaxChNumber_4ch)
            {
                // Here only channel 1 has ReadOnly cleared. Channels 2 to 4 keep whatever ReadOnly
                // state they already had, yet all four get the default colours.
                for (int i = 0; i < 4; i++)
                {
                    v_cell = grid[(4 * (IndexNo) + i + 1), G_CTL_MVupperlimitclipping_RowIndex];
                    if (i == 0)
                    {
                        v_cell.ReadOnly = false;
                    }
                    v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                    v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                }
            }
            //Multiplexing 2ch
            else
            {
                // Two-channel layout: channel 1 is editable, channel 2 is read-only but keeps
                // default colours, and channels 3 and 4 are locked and greyed by the loop below.
                for (int i = 0; i < 2; i++)
                {
                    v_cell = grid[(4 * (IndexNo) + i + 1), G_CTL_MVupperlimitclipping_RowIndex];
                    if (i == 0)
                    {
                        v_cell.ReadOnly = false;
                    }
                    else
                    {
                        v_cell.ReadOnly = true;
                    }
                    v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                    v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                }
                // In the two-channel case the columns for channels 3 and 4 are always locked and
                // greyed on row 1.
                for (short j = 2; j < 4; j++)
                {
                    v_cell = grid[(4 * (IndexNo) + j + 1), G_CTL_MVupperlimitclipping_RowIndex];
                    v_cell.ReadOnly = true;
                    v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                    v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                }
            }
            #endregion
            #region Low countermeasures
            // Rows 2 and 3 depend on the event option. A1no and any unlisted value lock both rows
            // on all channels. A1DT unlocks only row 3, and A1LBA unlocks only row 2. In the
            // two-channel case the unlocked row applies to channels 1 and 2 only, and both rows
            // stay locked on channels 3 and 4.
            switch (_task.EventOptionFlag[ndevice].IntData)
            {
                case ((int)EventOPTION.A1no): // A1には設定しなし
                    for (int i = 0; i < 4; i++)
                    {
                        v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DetectionTime_RowIndex];
                        v_cell.ReadOnly = true;
                        v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                        v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;

                        v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                        v_cell.ReadOnly = true;
                        v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                        v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                    }
                    break;
                // Example: A1DT with four channels and IndexNo 0 leaves row 2 grey in columns 1 to
                // 4 and makes row 3 editable in the same columns.
                case ((int)EventOPTION.A1DT):
                    if (MaxCHNo == (short)MaxChNumber.MaxChNumber_4ch)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            v_cell = grid[(4 * IndexNo + i + 1), I_LBD_DetectionTime_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;

                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                            v_cell.ReadOnly = false;
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                        }
                    }
                    else //Multiplexing 2Ch
                    {
                        // Channels 1 and 2 get detection time locked and deviation width editable,
                        // the same as the four-channel case.
                        for (int i = 0; i < 2; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DetectionTime_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;

                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                            v_cell.ReadOnly = false;
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                        }
                        // Channels 3 and 4 have both LBD rows locked and greyed.
                        for (int i = 2; i < 4; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DetectionTime_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;

                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                    break;
                // A1LBA mirrors A1DT: detection time is editable and deviation width is locked.
                case ((int)EventOPTION.A1LBA):
                    if (MaxCHNo == (short)MaxChNumber.MaxChNumber_4ch)// Nonmultiplexing 1ch
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DetectionTime_RowIndex];
                            v_cell.ReadOnly = false;
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;

                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                    else //Multiplexing 2ch
                    {
                        //CH1-2 enable
                        for (int i = 0; i < 2; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DetectionTime_RowIndex];
                            v_cell.ReadOnly = false;
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;

                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                        //CH3-4 disable
                        for (int i = 2; i < 4; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DetectionTime_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;

                            v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                    break;
                // Any option value not listed above ends here and gives the same result as A1no.
                default://Disabled
                    for (int i = 0; i < 4; i++)
                    {
                        v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DetectionTime_RowIndex];
                        v_cell.ReadOnly = true;
                        v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                        v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;

                        v_cell = grid[(4 * (IndexNo) + i + 1), I_LBD_DeviationWidth_RowIndex];
                        v_cell.ReadOnly = true;
                        v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                        v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                    }
                        break;

            }


            #endregion
        }
        #endregion
        #region Related to new spec message  Add QTC1-MT
        /// <summary>
        /// 2023.09.09  メッセージ対応修正(入力不可セル設定)
        /// </summary>
        /// <param name="IndexNo"></param>
        private void CheckCellEnableForConnectDeviceWhenOnline_QTCProAbout(short IndexNo, int ndevice)
        {
            // Row meanings for this grid. Rows 1 to 4 are editable on every active channel, and
            // row 0 is editable only on channel 1. Every later row is read-only but keeps default
            // colours rather than grey.
            const short iRowIndex_HeaterBreakAlarm = 0; // heater break alarm operation MV
            const short iRowIndex_MVLowerLimitClipping = 1; //2022.08.05 belongs to G_CTL
            const short iRowIndex_LBD_detectiontime = 2;
            const short iRowIndex_LBD_deviationwidth = 3;
            const short iRowIndex_LBD_ignoretime = 4;

            var grid = dataGridView1;

            DataGridViewCell v_cell;

            // This branch runs while online. Inside it, DataConnect picks
            // between the connected layout and the all-greyed layout. The branch below applies the
            // same channel layout without checking DataConnect.
            if (_task.OnlineStat == OnlineStatus._Online)

            {
                #region //Online Allocation Check
                //Online
                if (_task.DataConnect[ndevice])
                {
                    //QTC1-MT
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        // The row count comes from GroupNodekmkNo for the selected node, so only
                        // that many rows are touched, and a count of 0 leaves the block unchanged.
                        // With the four-channel flag set, all four channels get the same per-row
                        // rule.
                        for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                        {
                            for (short i = 0; i < 4; i++)
                            {
                                v_cell = grid[(4 * (IndexNo) + i + 1), j];
                                // Rows 1 to 4 are editable on every channel, and row 0 is editable
                                // only when i is 0. Example: row 0, channel 2 is read-only, while
                                // row 3, channel 2 is editable.
                                if (j == iRowIndex_MVLowerLimitClipping || j == iRowIndex_LBD_detectiontime || j == iRowIndex_LBD_deviationwidth || j == iRowIndex_LBD_ignoretime)
                                {
                                    v_cell.ReadOnly = false;
                                }
                                else
                                {
                                    if (j == iRowIndex_HeaterBreakAlarm && i == 0)
                                    {
                                        v_cell.ReadOnly = false;
                                    }
                                    else
                                    {
                                        v_cell.ReadOnly = true;
                                    }
                                }
                                v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                                v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                            }
                        }
                    }
                    //QTC1-Cx
                    else
                    {
                        // Without the four-channel flag, channels 1 and 2 follow the same row
                        // rules, and channels 3 and 4 are locked and greyed on every row.
                        for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                        {
                            //CH1～2 enable
                            for (short i = 0; i < 2; i++)
                            {
                                v_cell = grid[(4 * (IndexNo) + i + 1), j];
                                if (j == iRowIndex_MVLowerLimitClipping || j == iRowIndex_LBD_detectiontime || j == iRowIndex_LBD_deviationwidth || j == iRowIndex_LBD_ignoretime)
                                {
                                    v_cell.ReadOnly = false;
                                }
                                else
                                {
                                    if (j == iRowIndex_HeaterBreakAlarm && i == 0)
                                    {
                                        v_cell.ReadOnly = false;
                                    }
                                    else
                                    {
                                        v_cell.ReadOnly = true;
                                    }
                                }
                                v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                                v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                            }
                            //CH3～4 無効
                            for (short i = 2; i < 4; i++)
                            {
                                v_cell = grid[(4 * (IndexNo) + i + 1), j];
                                v_cell.ReadOnly = true;
                                v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                                v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                            }
                        }
                    }
                }
                //Offline
                else
                {
                    // Online but with no data connection for this device: every row and channel of
                    // its block is locked and greyed.
                    for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                    {
                        for (short i = 0; i < 4; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }
                #endregion
            }

            else
            {
                #region Edit during online

                //QTC1-MT
                if (_task.QTC1CH4Flg[ndevice])
                {
                    // The same per-row rules as the connected four-channel case above apply here,
                    // with no DataConnect check.
                    for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                    {
                        for (short i = 0; i < 4; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            if (j == iRowIndex_MVLowerLimitClipping || j == iRowIndex_LBD_detectiontime || j == iRowIndex_LBD_deviationwidth || j == iRowIndex_LBD_ignoretime)
                            {
                                v_cell.ReadOnly = false;
                            }
                            else
                            {
                                if (j == iRowIndex_HeaterBreakAlarm && i == 0)
                                {
                                    v_cell.ReadOnly = false;
                                }
                                else
                                {
                                    v_cell.ReadOnly = true;
                                }
                            }
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                        }
                    }
                }
                //QTC1-Cx
                else
                {
                    //各行
                    for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                    {
                        //CH1～2 
                        for (short i = 0; i < 2; i++)
                        {
                            // Channels 1 and 2 follow the row rules and channels 3 and 4 are
                            // greyed below, matching the connected two-channel layout.
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            if (j == iRowIndex_MVLowerLimitClipping || j == iRowIndex_LBD_detectiontime || j == iRowIndex_LBD_deviationwidth || j == iRowIndex_LBD_ignoretime)
                            {
                                v_cell.ReadOnly = false;
                            }
                            else
                            {
                                if (j == iRowIndex_HeaterBreakAlarm && i == 0)
                                {
                                    v_cell.ReadOnly = false;
                                }
                                else
                                {
                                    v_cell.ReadOnly = true;
                                }
                            }
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                        }
                        //CH3～4 
                        for (short i = 2; i < 4; i++)
                        {
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }


                #endregion
            }
        }
        #endregion

        #region // 新仕様対応 Add QTC1-MT
        /// <summary>
        /// 2023.09.09  メッセージ対応修正(入力不可セル設定)
        /// </summary>
        /// <param name="IndexNo"></param>
        private void CheckCellEnableForConnectDeviceWhenOnline_MonitorGroup(short IndexNo, int ndevice)
        {
            // Row 0 is SV status and row 2 is PV status. Rows from 9 onward are editable, and
            // every row below 9 is read-only.
            const short MonitorGroupGrid_Rowindex_SVstatus = 0;
            const short MonitorGroupGrid_Rowindex_PVstatus = 2;
            const short MonitorGroupGrid_Rowindex_Lowcountermeasures = 9;
            var grid = dataGridView1;

            if (_task.OnlineStat == OnlineStatus._Online)

            {
                #region //Online check
                //Online
                if (_task.DataConnect[ndevice])
                {
                    //QTC1-MT
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        // Four-channel layout: every channel uses the same rule. The background
                        // always returns to the column default. The foreground of row 0 is left
                        // untouched, so any colour already on the SV status cells stays.
                        for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                        {
                            for (short i = 0; i < (4); i++)
                            {

                                DataGridViewCell v_cell;
                                v_cell = grid[(4 * (IndexNo) + i + 1), j];
                                // Example: with 12 rows, rows 9, 10 and 11 are editable and rows 0
                                // to 8 are read-only.
                                if (j >= MonitorGroupGrid_Rowindex_Lowcountermeasures)//1.0.0.5
                                {
                                    v_cell.ReadOnly = false;
                                }
                                else
                                {
                                    v_cell.ReadOnly = true;
                                }
                                v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                                if (j != MonitorGroupGrid_Rowindex_SVstatus)
                                {
                                    v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                    //QTC1-Cx
                    else
                    {
                        // Without the four-channel flag, channels 1 and 2 follow the four-channel
                        // rule and channels 3 and 4 are handled separately below.
                        for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                        {
                            //CH1～2
                            for (short i = 0; i < (2); i++)
                            {
                                DataGridViewCell v_cell;
                                v_cell = grid[(4 * (IndexNo) + i + 1), j];
                                if (j >= MonitorGroupGrid_Rowindex_Lowcountermeasures)//1.0.0.5
                                {
                                    v_cell.ReadOnly = false;
                                }
                                else
                                {
                                    v_cell.ReadOnly = true;
                                }
                                v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                                if (j != MonitorGroupGrid_Rowindex_SVstatus)
                                {
                                    v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                                }
                            }
                            //CH3～4
                            for (short i = (2); i < (4); i++)
                            {
                                DataGridViewCell v_cell;
                                v_cell = grid[(4 * (IndexNo) + i + 1), j];
                                // On channels 3 and 4, row 2 keeps its current ReadOnly state and
                                // gets default colours. Every other row is locked and greyed,
                                // except that row 0 keeps its existing foreground colour.
                                if (j != MonitorGroupGrid_Rowindex_PVstatus)
                                {
                                    v_cell.ReadOnly = true;
                                    v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                                    if (j != MonitorGroupGrid_Rowindex_SVstatus)
                                    {
                                        v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                                    }
                                }
                                else
                                {
                                    v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                                    v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                }
                //Offline
                else
                {
                    // No data connection: everything in the block is locked and greyed, including
                    // the row 0 foreground.
                    for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                    {
                        for (short i = 0; i < (4); i++)
                        {
                            DataGridViewCell v_cell;
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            v_cell.ReadOnly = true;
                            v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                            v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }
                #endregion
            }

            else
            {
                #region //Edit during online
                //QTC1-MT
                if (_task.QTC1CH4Flg[ndevice])
                {
                    // When not online, the same layout as the connected case is applied without
                    // checking DataConnect.
                    for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                    {
                        for (short i = 0; i < (4); i++)
                        {
                            DataGridViewCell v_cell;
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            if (j >= MonitorGroupGrid_Rowindex_Lowcountermeasures)//1.0.0.5
                            {
                                v_cell.ReadOnly = false;
                            }
                            else
                            {
                                v_cell.ReadOnly = true;
                            }
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            if (j != MonitorGroupGrid_Rowindex_SVstatus)
                            {
                                v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                            }
                        }
                    }
                }
                //QTC1-Cx
                else
                {
                    for (short j = 0; j < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; j++)
                    {
                        //CH1～2
                        for (short i = 0; i < (2); i++)
                        {
                            DataGridViewCell v_cell;
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            if (j >= MonitorGroupGrid_Rowindex_Lowcountermeasures)//1.0.0.5
                            {
                                v_cell.ReadOnly = false;
                            }
                            else
                            {
                                v_cell.ReadOnly = true;
                            }
                            v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                            if (j != MonitorGroupGrid_Rowindex_SVstatus)
                            {
                                v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                            }
                        }
                        //CH3～4
                        for (short i = (2); i < (4); i++)
                        {
                            DataGridViewCell v_cell;
                            v_cell = grid[(4 * (IndexNo) + i + 1), j];
                            // As in the connected case, row 2 on channels 3 and 4 keeps its
                            // ReadOnly state and default colours, while other rows are greyed.
                            if (j != MonitorGroupGrid_Rowindex_PVstatus)
                            {
                                v_cell.ReadOnly = true;
                                v_cell.Style.BackColor = System.Drawing.Color.LightGray;
                                if (j != MonitorGroupGrid_Rowindex_SVstatus)
                                {
                                    v_cell.Style.ForeColor = System.Drawing.Color.DarkGray;
                                }
                            }
                            else
                            {
                                v_cell.Style.BackColor = v_cell.OwningColumn.DefaultCellStyle.BackColor;
                                v_cell.Style.ForeColor = v_cell.OwningColumn.DefaultCellStyle.ForeColor;
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        /// <summary>
        /// Runs only once DeviceCmbChangeFormLoadedFlg is true; combo changes before that do
        /// nothing. The selected index is zero-based, so index 2 stores 3 as both SetDeviceNo and
        /// OCK.VisibleCnt. DataRDTypeUpdate runs before VisibleCnt is set, and the grid refresh for
        /// the selected node runs last.
        /// </summary>
        private void CbbNumber_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (DeviceCmbChangeFormLoadedFlg == true)
            {
                _task.SystemXML.Paramater.SetDeviceNo = CbbNumber.SelectedIndex + 1;
                //QTC1-MT
                DataRDTypeUpdate();
                _task.OCK.VisibleCnt = CbbNumber.SelectedIndex + 1;
                ReturnToDataRD();
                Datagridview1_koushin(_task.SelectedNodeNo);
            }
        }

        #region Communications conditions settings(first are: btnComSetting)



        /// <summary>
        /// Compares every panel control with the saved parameters. If any differ, all values are
        /// written back and saved, and the port settings are reloaded. The panel is hidden whether
        /// or not anything changed.
        /// </summary>
        private void btnComSetting_Click_1(object sender, EventArgs e)
        {
            bool pChg = false;

            if (numMaxConnect.Value != _task.SystemXML.Paramater.MaxConnect) pChg = true;
            if (cmbCommPort.Text != _task.SystemXML.Paramater.CommPort) pChg = true;
            if (_task.SystemXML.Paramater.CommNo != cmbCommNo.SelectedIndex + 1) pChg = true;
            if (cmbCommDatabitParity.Text != _task.SystemXML.Paramater.CommDatabitParity) pChg = true;
            if (cmbCommSpeed.Text != _task.SystemXML.Paramater.CommSpeed) pChg = true;
            if (cmbCommStopbit.Text != _task.SystemXML.Paramater.CommStopbit) pChg = true;
            // ValueRead is stored inverted: a checked start-online box is saved as 0 and an
            // unchecked one as 1. So a checked box with ValueRead 1, or an unchecked box with 0,
            // counts as a change.
            if ((ckbStartOnline.Checked == true) && (_task.SystemXML.Paramater.ValueRead == 1)) pChg = true;//Default communication condition by XML is FALSE online
            else if ((ckbStartOnline.Checked == false) && (_task.SystemXML.Paramater.ValueRead == 0)) pChg = true;//ＸＭＬファイルによるチェック状態が有効状態ならチェック状態が無効ならば
            if (ckbAllPort.Checked != _task.SystemXML.Paramater.AllPortCheck) pChg = true;
            // Index 0 maps to the "QMC1-Cx" string and any other index to "QMC1-MT". A stored MT
            // value with index 0, or a stored Cx value with index 1, is therefore a change. A
            // stored string matching neither is not flagged by this test.
            if (_task.SystemXML.Paramater.QMC1Type == "QMC1-MT" && CbbQMC1Type.SelectedIndex == 0) pChg = true;
            else if (_task.SystemXML.Paramater.QMC1Type == "QMC1-Cx" && CbbQMC1Type.SelectedIndex == 1) pChg = true;

            if (pChg == true)
            {
                // SetDeviceNo is written here too, although it is not part of the comparison
                // above.
                _task.SystemXML.Paramater.MaxConnect = (int)numMaxConnect.Value;
                _task.SystemXML.Paramater.CommPort = cmbCommPort.Text;
                _task.SystemXML.Paramater.CommNo = (cmbCommNo.SelectedIndex + 1);
                _task.SystemXML.Paramater.CommDatabitParity = cmbCommDatabitParity.Text;
                _task.SystemXML.Paramater.CommSpeed = cmbCommSpeed.Text;
                _task.SystemXML.Paramater.CommStopbit = cmbCommStopbit.Text;
                if (ckbStartOnline.Checked == true)
                {
                    _task.SystemXML.Paramater.ValueRead = 0;//Default communication condition by XML is FALSE online
                }
                else
                {
                    _task.SystemXML.Paramater.ValueRead = 1;//Default communication condition by XML is TRUE offline
                }
                _task.SystemXML.Paramater.AllPortCheck = ckbAllPort.Checked;//チェックボックス 使用ポートをすべて表示をすべて
                _task.SystemXML.Paramater.SetDeviceNo = CbbNumber.SelectedIndex + 1;
                if (CbbQMC1Type.SelectedIndex == 0)
                {
                    _task.SystemXML.Paramater.QMC1Type = "QMC1-Cx";
                }
                else
                {
                    _task.SystemXML.Paramater.QMC1Type = "QMC1-MT";
                }
                // The steps run in order: the XML is saved, copied into the device settings, the
                // protocol is updated, and LoadComSet receives the OCK.Com values as they stand
                // after those calls.
                _task.SystemXML.Write();
                ComXMLtoDevice();
                _task.Protocol_Update(false);
                _task.LoadComSet(
                    _task.OCK.Com.Protocol, _task.OCK.Com.Port, _task.OCK.Com.Speed,
                    _task.OCK.Com.Parity, _task.OCK.Com.Databit, _task.OCK.Com.Stopbit,
                    _task.OCK.Com.TimeOut, _task.OCK.Com.Sendwait);
                // Only the open flag is cleared here; the port object itself is not called.
                _task.ComPortOpen = false;
            }
            pnlCommCondition.Visible = false;
        }
        #endregion

        private void modelChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the option settings dialog modally over this form, passing the shared _task.
            formOptionSet f = new formOptionSet(_task);

            DialogResult ret;

            ret = f.ShowDialog(this);
        }

        #region  USB通信中に一定時間下記場合にOfflineへの移行処理の追加
        /// <summary>
        /// Counts ticks while a USB link is online. When the count reaches 60,
        /// the next tick drops the link, resets the counter and shows a message. Counting from 0,
        /// that is the 61st tick.
        /// </summary>
        private void timerCount_Tick(object sender, EventArgs e)
        {
            // Any exception during the tick is caught and dropped, so the tick ends without a
            // message.
            try
            {
                // Counting happens only while on USB and online; in any other state the count is
                // neither raised nor reset.
                if (_task.USBFlg == true && _task.OnlineStat == OnlineStatus._Online)//OnlineUSB Communication Status
                {
                    // The counter is reset after the port is closed and before the message box, so
                    // it is already 0 while the message is shown.
                    if (_task.USBOnlineTimeCount >= 60)
                    {
                        USBOnlineChangeToOffline();
                        _task.USBOnlineTimeCount = 0;
                        MessageBox.Show(Properties.Resources.msg162, Properties.Resources.msg000, MessageBoxButtons.OK);
                    }
                    else
                    {
                        _task.USBOnlineTimeCount++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// USBオンラインからオフライン変更
        /// </summary>
        private void USBOnlineChangeToOffline()
        {
            // The status is set to the online-to-offline transition value; this method does not
            // set the final offline status.
            _task.OnlineStat = OnlineStatus._OnlinetoOfflineDuring; //QTC1-MT
            // The port is closed only if the port object exists and is flagged open, and the flag
            // is then cleared.
            if (_task.QMCCom != null && _task.ComPortOpen == true)
            {
                _task.QMCCom.PortClose();
                _task.ComPortOpen = false;
            }


            // When the screen-setting values are not already the current source, each value is
            // copied from the dictionary that RDFStat selects: copied data, data read from file,
            // defaults, or device data.
            if (_task.RDFStat != ERDFs._ScreenSettingValue)
            {
                string key = "";
                ushort hundredsDigit;
                List<ComRWInf> ITM = _task.GetItemList(EListType._AllRD, 0);

                // Keys are built for every item in the all-read list from its nCom, each channel 0
                // to 15 and each group 1 to 4, so each item yields 64 keys.
                for (int i = 0; i < ITM.Count; i++)
                {
                    hundredsDigit = ITM[i].nCom;

                    for (ushort chnnl = 0; chnnl < 16; chnnl++)
                    {
                        for (ushort group = 1; group <= 4; group++)
                        {
                            key = Common.GetDicKey(hundredsDigit, chnnl, group);
                            // The four checks are separate ifs, but RDFStat does not change inside
                            // the loops, so at most one assignment runs per key. An RDFStat
                            // matching none of them copies nothing.
                            if (_task.RDFStat == ERDFs._CopyData)
                            {
                                _task.DataScreenSetting[key] = _task.DataCopy[key];

                            }
                            if (_task.RDFStat == ERDFs._ReadFile)
                            {
                                _task.DataScreenSetting[key] = _task.DataRead[key];
                            }
                            if (_task.RDFStat == ERDFs._NoneFile)
                            {
                                _task.DataScreenSetting[key] = _task.DataDefaut[key];
                            }
                            if (_task.RDFStat == ERDFs._QMCFile)
                            {
                                _task.DataScreenSetting[key] = _task.DataRD[key];
                            }
                        }
                    }
                }
                // Afterwards the overall state and all 16 per-device states are set to
                // screen-setting values, even when nothing was copied.
                _task.RDFStat = ERDFs._ScreenSettingValue;

                for (ushort cnnct = 0; cnnct < 16; cnnct++)
                {
                    _task.RDFStat_EachQTCDevice[cnnct] = ERDFs._ScreenSettingValue;
                }
            }
        }
        #endregion

        #region Dimension changed callback (for column resizing)
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            InvalidateHeader();
        }
        #endregion

        #region Copying saved setting values on the data recording device
        #region Datgridview delete
        private void dataClearRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing runs only while online with data loaded from the device.
            // Other states do nothing.
            if ((_task.OnlineStat == OnlineStatus._Online) && (_task.RDFStat == ERDFs._QMCFile)) //データ消去
            {
                string ThisMsg = Properties.Resources.msg000;
                // Only a USB connection gets the confirmation and the clear; any other connection
                // just shows msg171.
                if (_task.USBFlg == true)
                {
                    DialogResult DmyResult;
                    string AsktoOnlineMsg = Properties.Resources.msg166;
                    DmyResult = MessageBox.Show(AsktoOnlineMsg, ThisMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DmyResult == DialogResult.Yes)
                    {
                        // DataClear returns false on success, so msg167 is the success message and
                        // msg168 the failure message. Both paths then re-check the connection and
                        // read the device again.
                        if (DataClear() == false)
                        {
                            MessageBox.Show(Properties.Resources.msg167, ThisMsg);
                            reupload_AfterDataClear();
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.msg168, ThisMsg);
                            reupload_AfterDataClear();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.msg171, ThisMsg);
                }
            }
        }
        #endregion
        private void reupload_AfterDataClear()
        {
            // ConnectChk is called with 999 and false. A data error or any unlisted result shows
            // msg043 and stops. No data shows msg160 and closes the port if it is open. Only the
            // before-checking result goes on to reading.
            int nRes = _task.Sendcomm.ConnectChk(999, false);
            switch (nRes)
            {
                case (int)ConnectCheckResult.ConnectCheckResult_DataError://d-communication skip
                    MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
                    return;
                case (int)ConnectCheckResult.ConnectCheckResult_NoData://d-Change the USB-Offline after full device delete
                    MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);
                    if (_task.QMCCom != null && _task.ComPortOpen == true)
                    {
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                    }
                    return;
                // The default label sits before the last case, but C# matches case labels by
                // value, not position, so the before-checking result still reaches its own branch.
                default:
                    MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
                    return;
                case (int)ConnectCheckResult.ConnectCheckResult_beforeChecking://If this is the case, normal process
                    // Regular reading is stopped before the upload starts.
                    _task.ThreadRegularReadingEnd();
                    _trsDlg.upload(true, true, false); //Read the data with the device executed
                    break;
            }

        }
        #region Data deletion processing
        /// <summary>
        /// Sends the data-clear command to the connected device. It returns true when the response
        /// is not a successful port operation or when an exception is thrown, and returns false on
        /// success.
        /// </summary>
        internal bool DataClear()
        {
            // bRst starts false and becomes true only on a non-OK response; exceptions return true
            // directly.
            bool bRst = false;
            int timout = 0;
            // timeoutRaised records that the original timeout was saved and replaced, so the catch
            // restores it only in that case.
            bool timeoutRaised = false;
            try
            {
                _task.ComPortOpen = false;
                int usingDevMkNo = _task.OCK.ConnectNo;
                string dmy = "3695";
                dmy = API.Right(dmy, 4);
                string EquipmentAddress, Recvcomm, DataNo;
                DataNo = "0000";

                _task.ComPortOpen = false;
                // The equipment address for the current connection number is looked up and
                // upper-cased before the command is sent.
                EquipmentAddress = _task.GetEqAddr(_task.OCK.ConnectNo);
                EquipmentAddress = EquipmentAddress.ToUpper();

                timout = _task.QMCCom.TimeOut;
                // The clear command gets a longer timeout of 20000 plus DeviceTimeout, in whatever
                // units TimeOut uses. For a DeviceTimeout of 1000 that is 21000.
                _task.QMCCom.TimeOut = 20000 + _task.DeviceTimeout;
                timeoutRaised = true;
                Recvcomm = _task.Sendcomm.WriteDT(EquipmentAddress, DataNo, dmy, (short)InstrumentMessage._dataClear);
                // ComErrMk turns the raw reply into a status, and anything other than _OK counts
                // as failure. The saved timeout is restored on both paths.
                Ecst returnComm = _task.ComErrMk(usingDevMkNo, Recvcomm);

                if (returnComm == Ecst._OK)
                {
                    _task.QMCCom.TimeOut = timout;
                }
                else
                {
                    _task.QMCCom.TimeOut = timout;
                    bRst = true;
                }
            }
            catch (Exception)
            {
                if (timeoutRaised)
                {
                    _task.QMCCom.TimeOut = timout;
                }
                // An exception also reports failure. If it is thrown before the timeout was
                // raised, the timeout is left as it was.
                return true;
            }
            return bRst;
        }
        #endregion


        #endregion

        private void btnDeviceMng_Click(object sender, EventArgs e)
        {
            // Opens the Windows Device Manager console through the shell.
            System.Diagnostics.Process.Start("devmgmt.msc");
        }

        #region checkbox「使用ポートをすべて表示」
        private void ckbAllPort_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing while the form is loading, so setting the check box during load does
            // not rebuild the port list.
            if (FormLoadingFlg == false)
            {
                if (ckbAllPort.Checked == true)
                {
                    // When checked, the list holds every name from COM1 to COM256 whether or not
                    // the port exists, and the saved port name is shown as the text.
                    cmbCommPort.Items.Clear();
                    for (int i = 1; i <= 256; i++)
                    {
                        cmbCommPort.Items.Add("COM" + i.ToString());
                    }
                    cmbCommPort.Text = _task.SystemXML.Paramater.CommPort;
                }
                else
                {
                    // When unchecked, only ports reported by the system are listed; if none are
                    // found, COM1 is added so the list is never empty.
                    String[] sPortNames = System.IO.Ports.SerialPort.GetPortNames();
                    cmbCommPort.Items.Clear();
                    List<string> itemsPort = new List<string>();
                    if (sPortNames.Count() > 0)
                    {
                        for (int i = 0; i < sPortNames.Length; i++)
                        {
                            cmbCommPort.Items.Add(sPortNames[i]);
                            itemsPort.Add(sPortNames[i]);
                        }
                    }
                    else
                    {
                        cmbCommPort.Items.Add("COM1");
                        itemsPort.Add("COM1");
                    }
                    // The selection order is the saved port if listed, otherwise COM1 if listed,
                    // otherwise the first listed port. itemsPort always has at least one entry at
                    // this point, so index 0 exists.
                    if (itemsPort.Contains(_task.SystemXML.Paramater.CommPort) == true)
                    {
                        cmbCommPort.Text = _task.SystemXML.Paramater.CommPort;
                    }
                    else
                    {
                        if (itemsPort.Contains("COM1") == true)
                        {
                            cmbCommPort.Text = "COM1";
                        }
                        else
                        {
                            cmbCommPort.Text = itemsPort[0];
                        }
                    }
                }
            }
        }
        #endregion

        #region New Requirements Comparison: CbbQMC1Type_SelectedIndexChanged
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until QMC1TypeCmbChangeFormLoadedFlg is set. Index 0 stores the Cx string
            // and clears QMC1MTTypeFlag, and any other index stores the MT string and sets the
            // flag. The online/offline button is made visible either way.
            if (_task.QMC1TypeCmbChangeFormLoadedFlg == true)
            {
                if (CbbQMC1Type.SelectedIndex == 0)
                {
                    _task.SystemXML.Paramater.QMC1Type = "QMC1-Cx";
                    _task.QMC1MTTypeFlag = false;
                    btnOnlineOffline.Visible = true;
                }
                else
                {
                    _task.SystemXML.Paramater.QMC1Type = "QMC1-MT";
                    _task.QMC1MTTypeFlag = true;
                    btnOnlineOffline.Visible = true;
                }

                // Runs the same refresh sequence as the device-count combo, without changing
                // VisibleCnt.
                DataRDTypeUpdate();
                ReturnToDataRD();
                Datagridview1_koushin(_task.SelectedNodeNo);
            }
        }
        #endregion

        private void lblConnectModuleNo_Click(object sender, EventArgs e)
        {
            // Clicking the module number label only shows the msg177 message.
            MessageBox.Show(Properties.Resources.msg177, Properties.Resources.msg000, MessageBoxButtons.OK);
        }

        private void UpdateConnectModuleNo()
        {
            // The label shows the DataRD value stored under the key GetDicKey builds from 179,
            // channel 0 and group 1.
            string key = Common.GetDicKey(179, 0, 1);
            lblConnectModuleNo.Text = _task.DataRD[key].ToString();
        }

        #region Setup value copy on screen from C QMC Option Set to MenuClick
        private void SettingValueCopyOnTheScreenCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the on-screen setting copy dialog modally over this form, passing the shared
            // _task.
            formSubDisp_File f = new formSubDisp_File(_task);

            DialogResult ret = f.ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// Joins every run of digits in the input and parses the result, so "CH12-3" gives 123.
        /// Text with no digits gives an empty string and returns 0. A digit string too large for an
        /// int also returns 0, because TryParse then fails.
        /// </summary>
        static int ExtractNumbers(string input)
        {
            // Use regular expression to match all numeric characters in the string
            MatchCollection matches = Regex.Matches(input, @"\d+");

            // Concatenate all the matched strings
            string concatenated = string.Join("", matches.Cast<Match>().Select(m => m.Value));

            // Convert the concatenated string to an int
            if (int.TryParse(concatenated, out int number))
            {
                return number;
            }

            // If no numbers are found, return 0
            return 0;
        }

        private ContextMenuStrip CreateContextMenu(ComboBox comboBox)
        {
            // Each call replaces the InstrumentCopyContextMenu field with a new menu and returns
            // that same menu.
            InstrumentCopyContextMenu = new ContextMenuStrip();

            ToolStripMenuItem copyMenuItem = new ToolStripMenuItem(Properties.Resources.SubDisp_File_019_Copy);
            // Paste starts disabled, and CopyValue enables it on the other combos. Copy is added
            // first and paste second, which is what lets CopyValue find paste at item index 1.
            ToolStripMenuItem pasteMenuItem = new ToolStripMenuItem(Properties.Resources.SubDisp_File_019_Paste) { Enabled = false };

            // The handlers capture this comboBox and its paste item, and call Hide on whatever
            // menu the InstrumentCopyContextMenu field holds when the click happens.
            copyMenuItem.Click += (sender, e) =>
            {
                CopyValue(comboBox, pasteMenuItem);
                InstrumentCopyContextMenu.Hide();
            };

            pasteMenuItem.Click += (sender, e) =>
            {
                PasteValue(comboBox);
                InstrumentCopyContextMenu.Hide();
            };

            InstrumentCopyContextMenu.Items.Add(copyMenuItem);
            InstrumentCopyContextMenu.Items.Add(pasteMenuItem);

            return InstrumentCopyContextMenu;
        }

        private void CopyValue(ComboBox comboBox, ToolStripMenuItem pasteMenuItem)
        {
            // Stores the selected index for a later paste; with nothing selected this is -1.
            instrumentCopyValue = comboBox.SelectedIndex;
            
            // Enable paste for other ComboBoxes
            foreach (ComboBox otherComboBox in CbbDev)
            {
                // Every combo in CbbDev except the source has its paste item enabled, and the
                // source's own paste item is left as it is. Each of these combos must already have
                // a context menu whose second item is the paste entry.
                if (otherComboBox != comboBox)
                {
                    var contextMenu = otherComboBox.ContextMenuStrip;
                    ToolStripMenuItem pasteItem = (ToolStripMenuItem)contextMenu.Items[1]; // Assuming the paste item is at index 1
                    pasteItem.Enabled = true;
                }
            }
        }
    }
}
