/*
 * Decides, for one four-column block of the settings grid, which cells the user may edit and how
 * they look, for several setting groups: control, output, extension, input sample, alarm, cooling
 * mode, error history and option items. Each outer CheckCellEnable method reads the shared _task
 * state. Online with DataConnect false for the device, it locks and greys the whole block.
 * Otherwise it calls its SubFor method with 4 or 2 channels, chosen by QTC1CH4Flg, and in the
 * 2-channel case then locks and greys the third and fourth columns. The SubFor methods walk the
 * rows of the selected node's group, GroupNodekmkNo[SelectedNodeNo] of them, and apply per-row
 * rules, some driven by live values in DataRD or flags in OCK.UDS. An enabled cell has ReadOnly
 * false and colours copied from its column default, so calling these again after the state changes
 * restores cells an earlier call greyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DORBETEC
{
    public partial class formMain : Form
    {
        /// <summary>
        /// オンライン中の入力可否をチェック
        /// </summary>
        /// <param name="IndexNo">区画Index番号</param>
        private void CheckCellEnableControl(Int16 IndexNo, int ndevice)
        {
            // Only the online branch can lock the whole block; offline, the device's channel flag
            // alone picks the layout, and DataConnect is not checked at all.
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                // Online with no data loaded for this device, so the whole block is greyed out
                // (the else branch). Online with data loaded is handled the same way as offline.
                if (_task.DataConnect[ndevice])
                {
                    // QTC1CH4Flg for this device selects the 4-channel layout, where the sub
                    // method writes all four columns of the block; otherwise only the first two
                    // columns follow the group rules.
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        //4ch検出
                        SubForCheckCellEnableControl(IndexNo, ndevice, 4);
                    }
                    else
                    {
                        // With MaxCHNo = 2 the sub method writes only columns j = 0 and 1, so this
                        // loop has to follow it to lock and grey j = 2 and 3; without it those
                        // columns would keep whatever state an earlier 4-channel pass left.
                        SubForCheckCellEnableControl(IndexNo, ndevice, 2);
                        // Rows run from 0 to GroupNodekmkNo[SelectedNodeNo] - 1, the same range
                        // the sub method walks; a count of zero leaves the grid untouched.
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 2; j < 4; j++)
                            {
                                // Block addressing: IndexNo = 1 and j = 2 give column 4*1+2+1 = 7.
                                // Block n therefore spans columns 4n+1 to 4n+4, and column 0 is
                                // never written by these methods.
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                // LightGray background with DarkGray text is the disabled look
                                // used throughout; the enabled look instead copies the owning
                                // column's DefaultCellStyle colours.
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                    }
                }
                else
                {
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                if (_task.QTC1CH4Flg[ndevice])
                {
                    //4ch検出
                    SubForCheckCellEnableControl(IndexNo, ndevice, 4);
                }
                else
                {
                    // Same 2-channel follow-up as the online branch; the two copies have to change
                    // together if the layout rules change.
                    SubForCheckCellEnableControl(IndexNo, ndevice, 2);
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 2; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Control group rules for columns j = 0 to MaxCHNo - 1. Rows 14 and 15 are always locked
        /// and greyed. Rows 8, 9, 10 and 11 are editable only on the first channel of each pair,
        /// and every other row is editable.
        /// </summary>
        private void SubForCheckCellEnableControl(Int16 IndexNo, int ndevice, Int16 MaxCHNo)
        {
            Int16 nGroupMulch;
            Int16 nGroupMulti;
            Int16 nGroupProgramControl;
            Int16 nGroupCANetwork;
            Int16 naChCol;
            // These numbers are row positions inside the group's row list; if the grid's row order
            // changes, they have to move with it.
            nGroupMulch = 14;
            nGroupMulti = 15;
            nGroupProgramControl = 8;
            nGroupCANetwork = 9;
            naChCol = 10;
            Int16 naFIFOTableAA;
            naFIFOTableAA = 11;

            // If the group has fewer than 16 rows, the rules for the missing row numbers simply
            // never fire.
            for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
            {
                for (Int16 j = 0; j < MaxCHNo; j++)
                {
                    // Rows 14 and 15 are disabled regardless of channel count, online state or
                    // device data.
                    if ((i == nGroupMulch) || (i == nGroupMulti)) //表示・ｱﾗｰﾑ 簡易ﾏﾙﾁ・簡易ﾏﾙﾁ　ｸﾞﾙｰﾌﾟ
                    {
                        dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                    }
                    else
                    {
                        // Any row outside the special set becomes editable on every channel.
                        if ((i != nGroupProgramControl) && (i != nGroupCANetwork) && (i != naChCol) && (i != naFIFOTableAA)) //ﾌﾟﾛｸﾞﾗﾑ制御 通信設定 FIFOﾃｰﾌﾞﾙ AAG
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                        }
                        else if (MaxCHNo == 4)
                        {
                            // With four channels the pairs are (0,1) and (2,3): j = 0 and 2 stay
                            // editable while j = 1 and 3 are locked. For example, column
                            // 4*IndexNo+2 is locked on row 9.
                            if ((j == 0) || (j == 2))
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            }
                            else
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            }
                        }
                        else
                        {
                            // With two channels only j = 0 is editable and j = 1 is locked.
                            if (j == 0)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            }
                            else
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            }
                        }
                        // This runs for every row except 14 and 15, including the locked
                        // second-of-pair cells, so those cells are read-only yet keep the normal
                        // column colours rather than the grey look. Resetting Style here is also
                        // what clears grey left by an earlier call.
                        dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// オンライン中の入力可否をチェック
        /// </summary>
        /// <param name="IndexNo">区画Index番号</param>
        private void CheckCellEnableOutput(Int16 IndexNo, int ndevice)
        {
            // Same decision tree as CheckCellEnableControl, with SubForCheckCellEnableOutput
            // supplying the per-row rules.
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                if (_task.DataConnect[ndevice])
                {
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        //4ch検出
                        SubForCheckCellEnableOutput(IndexNo, ndevice, 4);
                    }
                    else
                    {
                        // After the 2-channel pass, columns j = 2 and 3 are locked and greyed on
                        // every row of the group.
                        SubForCheckCellEnableOutput(IndexNo, ndevice, 2);
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 2; j < 4; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                    }
                }
                else
                {
                    // Online without device data: every row and all four columns are locked and
                    // greyed.
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                if (_task.QTC1CH4Flg[ndevice])
                {
                    //4ch検出
                    SubForCheckCellEnableOutput(IndexNo, ndevice, 4);
                }
                else
                {
                    // Offline 2-channel case, kept identical to the online one.
                    SubForCheckCellEnableOutput(IndexNo, ndevice, 2);
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 2; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Output group rules. Rows 3 and 4 follow the paired-channel rule and the other rows below
        /// the last two are editable. Rows from 7 upward are then overridden by the device's
        /// QTC42Ver.
        /// </summary>
        private void SubForCheckCellEnableOutput(Int16 IndexNo, int ndevice, Int16 MaxCHNo)
        {
            Int16 nGroupControlPID;
            nGroupControlPID = 3;

            Int16 nGroupControlPos;
            nGroupControlPos = 4;

            // The bound stops two rows short of the group's row count, so the last two rows are
            // set only by the second loop. With 10 rows, rows 0 to 7 are handled here.
            for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo] - 2; i++) //PPC ｸﾞﾙｰﾌﾟまで処理する
            {
                for (Int16 j = 0; j < MaxCHNo; j++)
                {
                    // Rows other than 3 and 4 become editable on every channel.
                    if ((i != nGroupControlPID) && (i != nGroupControlPos))
                    {
                        dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                    }
                    else if (MaxCHNo == 4)
                    {
                        // Four channels: j = 0 and 2 editable, j = 1 and 3 locked.
                        if ((j == 0) || (j == 2))
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                        }
                        else
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                        }
                    }
                    else
                    {
                        // Two channels: only j = 0 editable.
                        if (j == 0)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                        }
                        else
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                        }
                    }
                    // Colours are reset even on the locked cells of rows 3 and 4, so only ReadOnly
                    // marks them as locked.
                    dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                    dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                }
            }

            //QTC42は暫定でOUTPUT7に電流出力設定を移動
            for (UInt16 i = 7; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++) //OUTPUT7　グループ　電流出力設定
            {
                // This loop runs after the first, so for rows 7 and up it replaces what the first
                // loop set. With a 10-row group, row 7 is written by both loops and this one wins,
                // while rows 8 and 9 are written only here. With 7 or fewer rows it does nothing.
                for (Int16 j = 0; j < MaxCHNo; j++)
                {
                    // A QTC42Ver of 0 for this device locks and greys every channel in these rows;
                    // any other value makes them editable with default colours.
                    if (_task.QTC42Ver[ndevice] == 0)
                    {
                        dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                    }
                    else
                    {
                        dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// オンライン中の入力可否をチェック
        /// </summary>
        /// <param name="IndexNo">区画Index番号</param>
        private void CheckCellEnableKakuchou(Int16 IndexNo, int ndevice)
        {
            // Same decision tree again, with SubForCheckCellEnableKakuchou as the per-row rule.
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                if (_task.DataConnect[ndevice])
                {
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        //4ch検出
                        SubForCheckCellEnableKakuchou(IndexNo, ndevice, 4);
                    }
                    else
                    {
                        // The unused third and fourth columns are greyed after the 2-channel pass.
                        SubForCheckCellEnableKakuchou(IndexNo, ndevice, 2);
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 2; j < 4; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                    }
                }
                else
                {
                    // No device data online: the whole block is locked and greyed.
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                if (_task.QTC1CH4Flg[ndevice])
                {
                    //4ch検出
                    SubForCheckCellEnableKakuchou(IndexNo, ndevice, 4);
                }
                else
                {
                    SubForCheckCellEnableKakuchou(IndexNo, ndevice, 2);
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 2; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Extension group rules. Rows 2, 6, 7 and 8 are editable on every channel, and every other
        /// row is editable only in the first column, j = 0. There is no pair rule here, so in
        /// 4-channel mode j = 2 is also locked on the other rows.
        /// </summary>
        private void SubForCheckCellEnableKakuchou(Int16 IndexNo, int ndevice, Int16 MaxCHNo)
        {
            int indexcontrol;
            indexcontrol = 2;

            int indexauto;
            indexauto = 6;

            int indextun;
            indextun = 7;

            int indexsp;
            indexsp = 8;

            // MaxCHNo only bounds the column loop; the row rules are the same for 2 and 4
            // channels.
            for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
            {
                for (Int16 j = 0; j < MaxCHNo; j++)
                {
                    // Example: in a 4-channel block, row 6 leaves all four columns editable, while
                    // row 5 leaves only column 4*IndexNo+1 editable.
                    if ((i == indexcontrol) || (i == indextun) || (i == indexsp) || (i == indexauto)) //制御 ﾁｭｰﾆﾝｸﾞ 被制御SPﾗﾝﾌﾟ ﾀﾞｲﾚｸﾄ ﾘﾊﾞｰｽ SPﾄﾗﾂｷﾝｸﾞ
                    {
                        dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                    }
                    else if (j == 0)
                    {
                        dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                    }
                    else
                    {
                        dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                    }
                    // Locked cells from the last branch keep the column colours, so only ReadOnly
                    // separates them from editable ones.
                    dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                    dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                }
            }
        }

        /// <summary>
        /// オンライン中の入力可否をチェック
        /// </summary>
        /// <param name="IndexNo">区画Index番号</param>
        private void CheckCellEnableInputSample(Int16 IndexNo, int ndevice)
        {
            // Same decision tree, with SubForCheckCellEnableInputSample as the per-row rule.
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                if (_task.DataConnect[ndevice])
                {
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        //4ch検出
                        SubForCheckCellEnableInputSample(IndexNo, ndevice, 4);
                    }
                    else
                    {
                        // Third and fourth columns are greyed after the 2-channel pass.
                        SubForCheckCellEnableInputSample(IndexNo, ndevice, 2);
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 2; j < 4; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                    }
                }
                else
                {
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                if (_task.QTC1CH4Flg[ndevice])
                {
                    //4ch検出
                    SubForCheckCellEnableInputSample(IndexNo, ndevice, 4);
                }
                else
                {
                    SubForCheckCellEnableInputSample(IndexNo, ndevice, 2);
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 2; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Input sample group rules. Row 6 is enabled per channel from the device's DC input flags.
        /// Row 1 locks the second channel of each pair, and all other rows are editable.
        /// </summary>
        private void SubForCheckCellEnableInputSample(Int16 IndexNo, int ndevice, Int16 MaxCHNo)
        {
            int indexdcif;
            indexdcif = 6;

            for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
            {
                // Row 6 is the only row here whose state depends on per-channel device flags
                // rather than on the channel count alone.
                if (i == indexdcif)
                {
                    //DC電流入力出力
                    for (Int16 j = 0; j < MaxCHNo; j++)
                    {
                        // IsDCInput is indexed by device and zero-based channel j, so for ndevice
                        // = 0 and j = 2 the flag at [0, 2] decides column 4*IndexNo+3. False gives
                        // the locked grey look.
                        if (!(_task.OCK.UDS.IsDCInput[ndevice, j]))
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                        else
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                        }
                    }
                }
                else
                {
                    // Rows other than 6 follow the channel-count rules below.
                    for (Int16 j = 0; j < MaxCHNo; j++)
                    {
                        if (i != 1) //制御方法 は常に行う
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                        }
                        else if (MaxCHNo == 4)
                        {
                            // For row 1 with four channels, j = 1 and 3 are locked and j = 0 and 2
                            // stay editable. This is the same pair pattern as the other groups,
                            // written as a lock rather than an unlock.
                            if ((j == 1) || (j == 3))
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            }
                            else
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            }
                        }
                        else
                        {
                            // Two channels: only j = 1 is locked on row 1.
                            if (j == 1)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            }
                            else
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            }
                        }
                        // Colours are reset on every cell of these rows, the locked row-1 cells
                        // included.
                        dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// オンライン中の入力可否をチェック
        /// </summary>
        /// <param name="IndexNo">区画Index番号</param>
        private void CheckCellEnableAlarm(Int16 IndexNo, int ndevice)
        {
            // Same decision tree, with SubForCheckCellEnableAlarm as the per-row rule.
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                if (_task.DataConnect[ndevice])
                {
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        //4ch検出
                        SubForCheckCellEnableAlarm(IndexNo, ndevice, 4);
                    }
                    else
                    {
                        // Third and fourth columns are greyed after the 2-channel pass.
                        SubForCheckCellEnableAlarm(IndexNo, ndevice, 2);
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 2; j < 4; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                    }
                }
                else
                {
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                if (_task.QTC1CH4Flg[ndevice])
                {
                    //4ch検出
                    SubForCheckCellEnableAlarm(IndexNo, ndevice, 4);
                }
                else
                {
                    SubForCheckCellEnableAlarm(IndexNo, ndevice, 2);
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 2; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Alarm group rules. Rows 9, 11, 13 and 15 are each tied to one alarm setting code, and
        /// each cell is editable only when the device's value for that code and channel is at least
        /// 10. Every other row is editable on every channel.
        /// </summary>
        private void SubForCheckCellEnableAlarm(Int16 IndexNo, int ndevice, Int16 MaxCHNo)
        {
            // アラーム設定パラメータコードの一次元配列化
            UInt16[] alarmConfigCode = { 0x11, 0x12, 0x13, 0x14 };

            // 処理要求
            for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)        // アラーム設定
            {
                // アラーム種類の数だけ繰り返す
                switch (i)
                {
                    // Rows map to codes through (i - 9) / 2: row 9 gives index 0 and code 0x11,
                    // row 11 gives 1 and 0x12, row 13 gives 2 and 0x13, and row 15 gives 3 and
                    // 0x14. Rows 10, 12 and 14 fall through to the default case.
                    case 9:
                    case 11:
                    case 13:
                    case 15:
                        // i is at least 9 in these cases, so the value cast to UInt16 is never
                        // negative and stays within the four-entry code array.
                        UInt16 alarmNumber = (UInt16)((i - 9) / 2);
                        // j is zero-based, but the lookup key uses channel j + 1, so column
                        // 4*IndexNo+1 reads channel 1's value.
                        for (int j = 0; j < MaxCHNo; j++)
                        {
                            // アラーム設定値
                            if (_task.DataRD[Common.GetDicKey(alarmConfigCode[alarmNumber], ndevice, j + 1)] >= 10)
                            {
                                // アラーム設定値が10以上の場合
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                                // The column default colours undo any grey left by an earlier pass
                                // where the value was below 10.
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                            }
                            else
                            {
                                // アラーム設定値が10未満の場合
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                // The cell stays locked and greyed until a later call sees a value
                                // of 10 or more in DataRD; this method does not re-run itself when
                                // DataRD changes.
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                        break;
                    // Rows outside the four alarm rows, including rows 0 to 8, are editable on
                    // every channel with default colours.
                    default:
                        // ch数
                        for (int j = 0; j < MaxCHNo; j++)
                        {
                            // ch数だけ繰り返す
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// オンライン中の入力可否をチェック
        /// </summary>
        /// <param name="IndexNo">区画Index番号</param>
        private void CheckCellEnableCoolingMode(Int16 IndexNo, int ndevice)
        {
            // Same decision tree, with SubForCheckCellEnableCoolingMode as the per-row rule.
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                if (_task.DataConnect[ndevice])
                {
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        //4ch検出
                        SubForCheckCellEnableCoolingMode(IndexNo, ndevice, 4);
                    }
                    else
                    {
                        // After the 2-channel pass, columns j = 2 and 3 are greyed on every row,
                        // including row 1, which the sub method skips in that mode.
                        SubForCheckCellEnableCoolingMode(IndexNo, ndevice, 2);
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 2; j < 4; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                    }
                }
                else
                {
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                if (_task.QTC1CH4Flg[ndevice])
                {
                    //4ch検出
                    SubForCheckCellEnableCoolingMode(IndexNo, ndevice, 4);
                }
                else
                {
                    SubForCheckCellEnableCoolingMode(IndexNo, ndevice, 2);
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 2; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cooling mode group rules. Row 1 is enabled per channel pair from DataRD code 72. Rows 2
        /// and 3 follow the paired-channel rule, and every other row is editable.
        /// </summary>
        private void SubForCheckCellEnableCoolingMode(Int16 IndexNo, int ndevice, Int16 MaxCHNo)
        {
            int indexMode;
            indexMode = 1;

            int indexPID;
            indexPID = 2;

            int indexCascade;
            indexCascade = 3;

            for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
            {
                // Row 1 is handled once per call rather than per channel. A code-72 value of
                // exactly 1 for channel 1 unlocks column 4*IndexNo+1, and any other value, such as
                // 0 or 2, locks and greys it.
                if (i == indexMode)
                {
                    //チャンネル設定
                    if (_task.DataRD[Common.GetDicKey(72, ndevice, 1)] == 1)
                    {
                        dataGridView1[4 * IndexNo + 1, indexMode].ReadOnly = false; //RADIATOR
                        dataGridView1[4 * IndexNo + 1, indexMode].Style.BackColor = dataGridView1[4 * IndexNo + 1, indexMode].OwningColumn.DefaultCellStyle.BackColor;
                        dataGridView1[4 * IndexNo + 1, indexMode].Style.ForeColor = dataGridView1[4 * IndexNo + 1, indexMode].OwningColumn.DefaultCellStyle.ForeColor;

                        // The second column of the pair only has its colours reset; its ReadOnly
                        // flag is left as it was, in both branches.
                        dataGridView1[4 * IndexNo + 2, indexMode].Style.BackColor = dataGridView1[4 * IndexNo + 2, indexMode].OwningColumn.DefaultCellStyle.BackColor;
                        dataGridView1[4 * IndexNo + 2, indexMode].Style.ForeColor = dataGridView1[4 * IndexNo + 2, indexMode].OwningColumn.DefaultCellStyle.ForeColor;
                    }
                    else
                    {
                        // Channel 1's code-72 value is not 1, so the first column of row 1 is
                        // locked and greyed.
                        dataGridView1[4 * IndexNo + 1, indexMode].ReadOnly = true;
                        dataGridView1[4 * IndexNo + 1, indexMode].Style.BackColor = Color.LightGray;
                        dataGridView1[4 * IndexNo + 1, indexMode].Style.ForeColor = Color.DarkGray;

                        dataGridView1[4 * IndexNo + 2, indexMode].Style.BackColor = dataGridView1[4 * IndexNo + 2, indexMode].OwningColumn.DefaultCellStyle.BackColor;
                        dataGridView1[4 * IndexNo + 2, indexMode].Style.ForeColor = dataGridView1[4 * IndexNo + 2, indexMode].OwningColumn.DefaultCellStyle.ForeColor;
                    }

                    // In 2-channel mode the third and fourth columns of row 1 are skipped here;
                    // the caller greys them after this method returns.
                    if (MaxCHNo == 4)
                    {   //チャンネル設定 CH3D　が動作しているか
                        // The same test on channel 3 drives column 4*IndexNo+3, while column
                        // 4*IndexNo+4 again only gets its colours reset.
                        if (_task.DataRD[Common.GetDicKey(72, ndevice, 3)] == 1)
                        {
                            dataGridView1[4 * IndexNo + 3, indexMode].ReadOnly = false; //HEATER
                            dataGridView1[4 * IndexNo + 3, indexMode].Style.BackColor = dataGridView1[4 * IndexNo + 3, indexMode].OwningColumn.DefaultCellStyle.BackColor;
                            dataGridView1[4 * IndexNo + 3, indexMode].Style.ForeColor = dataGridView1[4 * IndexNo + 3, indexMode].OwningColumn.DefaultCellStyle.ForeColor;

                            dataGridView1[4 * IndexNo + 4, indexMode].Style.BackColor = dataGridView1[4 * IndexNo + 4, indexMode].OwningColumn.DefaultCellStyle.BackColor;
                            dataGridView1[4 * IndexNo + 4, indexMode].Style.ForeColor = dataGridView1[4 * IndexNo + 4, indexMode].OwningColumn.DefaultCellStyle.ForeColor;
                        }
                        else
                        {
                            dataGridView1[4 * IndexNo + 3, indexMode].ReadOnly = true;
                            dataGridView1[4 * IndexNo + 3, indexMode].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + 3, indexMode].Style.ForeColor = Color.DarkGray;

                            dataGridView1[4 * IndexNo + 4, indexMode].Style.BackColor = dataGridView1[4 * IndexNo + 4, indexMode].OwningColumn.DefaultCellStyle.BackColor;
                            dataGridView1[4 * IndexNo + 4, indexMode].Style.ForeColor = dataGridView1[4 * IndexNo + 4, indexMode].OwningColumn.DefaultCellStyle.ForeColor;
                        }
                    }
                }
                else
                {
                    // Rows other than 1 follow the channel-count rules below.
                    for (Int16 j = 0; j < MaxCHNo; j++)
                    {
                        // Rows 2 and 3 keep only j = 0, and also j = 2 with four channels,
                        // editable; any other row is editable on all channels.
                        if ((i != indexPID) && (i != indexCascade))
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                        }
                        else if (MaxCHNo == 4)
                        {
                            if ((j == 0) || (j == 2))
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            }
                            else
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            }
                        }
                        else
                        {
                            if (j == 0)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = false;
                            }
                            else
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            }
                        }
                        // Colours are reset here too, so the locked pair cells in rows 2 and 3
                        // look enabled.
                        dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                        dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// Error history has no sub method. Every cell in the block is read-only in every state;
        /// only the colours differ.
        /// </summary>
        private void CheckCellEnableErrorHistory(Int16 IndexNo, int ndevice)
        {
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                if (_task.DataConnect[ndevice])
                {
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        // Four channels with data: all four columns are locked but shown in column
                        // colours.
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 0; j < 4; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true; //全て読み取り専用
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                            }
                        }
                    }
                    else
                    {
                        // Two channels: the first two columns are locked in normal colours, and
                        // the last two are locked and greyed.
                        for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                        {
                            for (Int16 j = 0; j < 2; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true; //全て読み取り専用
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                            }
                            for (Int16 j = 2; j < 4; j++)
                            {
                                dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                                dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                            }
                        }
                    }
                }
                else
                {
                    // Online without data, every column in the block is greyed.
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                // Offline uses the same rules as online with data, without checking DataConnect.
                if (_task.QTC1CH4Flg[ndevice])
                {
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true; //全て読み取り専用
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                        }
                    }
                }
                else
                {
                    // Same split as the online 2-channel case.
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 2; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true; //全て読み取り専用
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.BackColor;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = dataGridView1[4 * IndexNo + j + 1, i].OwningColumn.DefaultCellStyle.ForeColor;
                        }
                        for (Int16 j = 2; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Option items: all per-row rules live in SubForCheckCellEnableOptionKmk.
        /// </summary>
        private void CheckCellEnableOptionKmk(Int16 IndexNo, int ndevice)
        {
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                if (_task.DataConnect[ndevice])
                {
                    if (_task.QTC1CH4Flg[ndevice])
                    {
                        //4ch検出
                        SubForCheckCellEnableOptionKmk(IndexNo, ndevice, 4);
                    }
                    else
                    {
                        // Unlike the other groups, no loop follows the 2-channel call to lock the
                        // third and fourth columns; their state is left to
                        // SubForCheckCellEnableOptionKmk.
                        SubForCheckCellEnableOptionKmk(IndexNo, ndevice, 2);
                    }
                }
                else
                {
                    // Online without data, the whole block is locked and greyed, the same as in
                    // the other groups.
                    for (Int16 i = 0; i < _task.GroupNodekmkNo[_task.SelectedNodeNo]; i++)
                    {
                        for (Int16 j = 0; j < 4; j++)
                        {
                            dataGridView1[4 * IndexNo + j + 1, i].ReadOnly = true;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.BackColor = Color.LightGray;
                            dataGridView1[4 * IndexNo + j + 1, i].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
            else
            {
                if (_task.QTC1CH4Flg[ndevice])
                {
                    //4ch検出
                    SubForCheckCellEnableOptionKmk(IndexNo, ndevice, 4);
                }
                else
                {
                    // Offline 2-channel case; again no extra pass over the third and fourth
                    // columns here.
                    SubForCheckCellEnableOptionKmk(IndexNo, ndevice, 2);
                }
            }
        }
    }
}
