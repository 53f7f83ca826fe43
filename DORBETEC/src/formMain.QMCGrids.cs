/*
 * Builds the column layouts of dataGridView1 for two display modes and blanks its value cells by
 * node type. Both builders detach the grid's CellValueChanged, ColumnWidthChanged, Scroll and
 * Resize handlers, then clear and recreate the columns, hide the sixteen CbbDev controls and reset
 * the default cell colours, leaving the grid enabled; neither reattaches those handlers. The
 * clearing routine writes empty strings into a fixed set of rows chosen by Nodenum. For the
 * multi-device types it walks each visible device's block of four columns, so the grid's rows and
 * columns must already reach those indices.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ShinkoTechChart;
using TenKeyLibrary;

namespace DORBETEC
{
    public partial class formMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out a frozen, read-only item column 201 pixels wide, then four frozen,
        /// right-aligned value columns of 140 pixels whose headers come from the Main_044 to
        /// Main_047 resources. The columns are named column0 to column4, for a total width of 201 +
        /// 4 × 140 = 761.
        /// </summary>
        public void CreateNewDataGridviewQMCEVT()
        {
            // Once detached, the rebuild below and any later grid changes do not reach these
            // handlers until something attaches them again. Removing a handler that is not
            // attached does nothing, so repeated calls are harmless.
            this.dataGridView1.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.ColumnWidthChanged -= new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
            this.dataGridView1.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.DataGridView1_Scroll);
            this.dataGridView1.Resize -= new System.EventHandler(this.DataGridView1_Resize);
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            // Starting from an empty column set means switching between this layout and the
            // two-column one never leaves stale columns behind.
            this.dataGridView1.Columns.Clear();

            // A fresh text-box cell template per column keeps the alignment set on one template
            // from carrying over to another column.
            DataGridViewColumn column = new DataGridViewColumn();
            DataGridViewCell template = new DataGridViewTextBoxCell();
            column.HeaderText = Properties.Resources.Main_036_kmk;
            column.Name = ("column" + 0);
            // Frozen columns stay put during horizontal scrolling; adding them left to right keeps
            // the frozen block contiguous from column 0.
            column.Frozen = true;
            column.Visible = true;
            column.Width = 201;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Only the item column is marked read-only; the value columns are left editable.
            column.ReadOnly = true;
            template.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.CellTemplate = template;
            this.dataGridView1.Columns.Add(column);
            column = new DataGridViewColumn();
            template = new DataGridViewTextBoxCell();
            column.HeaderText = Properties.Resources.Main_044_EVT1;
            column.Name = ("column" + 1);
            column.Visible = true;
            column.Frozen = true;
            column.Width = 140;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            template.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column.CellTemplate = template;
            this.dataGridView1.Columns.Add(column);
            column = new DataGridViewColumn();
            template = new DataGridViewTextBoxCell();
            column.HeaderText = Properties.Resources.Main_045_EVT2;
            column.Name = ("column" + 2);
            column.Visible = true;
            column.Width = 140;
            column.Frozen = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            template.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column.CellTemplate = template;
            this.dataGridView1.Columns.Add(column);
            column = new DataGridViewColumn();
            template = new DataGridViewTextBoxCell();
            column.HeaderText = Properties.Resources.Main_046_EVT3;
            column.Name = ("column" + 3);
            column.Visible = true;
            column.Width = 140;
            column.Frozen = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            template.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column.CellTemplate = template;
            this.dataGridView1.Columns.Add(column);
            column = new DataGridViewColumn();
            template = new DataGridViewTextBoxCell();
            column.HeaderText = Properties.Resources.Main_047_EVT4;
            column.Name = ("column" + 4);
            column.Visible = true;
            column.Width = 140;
            column.Frozen = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            template.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column.CellTemplate = template;
            this.dataGridView1.Columns.Add(column);

            // The literal 16 must not exceed the length of CbbDev, or indexing throws
            // IndexOutOfRangeException.
            for (int i = 0; i < 16/*設備数*/; i++)
            {
                CbbDev[i].Visible = false;
            }
            this.dataGridView1.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView1.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            // Whatever state it was in before, the grid is enabled on return, so a rebuild makes a
            // disabled grid usable again.
            if (this.dataGridView1.Enabled == false)
            {
                this.dataGridView1.Enabled = true;
            }

        }

        /// <summary>
        /// Follows the same sequence as CreateNewDataGridviewQMCEVT with a single value column. It
        /// builds a frozen, read-only item column of 300 pixels and a frozen, right-aligned data
        /// column of 240, 540 in all, named column0 and column1.
        /// </summary>
        public void CreateNewDataGridviewQMC1()
        {
            this.dataGridView1.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.ColumnWidthChanged -= new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
            this.dataGridView1.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.DataGridView1_Scroll);
            this.dataGridView1.Resize -= new System.EventHandler(this.DataGridView1_Resize);
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.dataGridView1.Columns.Clear();

            DataGridViewColumn column = new DataGridViewColumn();
            DataGridViewCell template = new DataGridViewTextBoxCell();
            column.HeaderText = Properties.Resources.Main_036_kmk;
            column.Name = ("column" + 0);
            column.Frozen = true;
            column.Visible = true;
            column.Width = 300;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = true;
            template.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.CellTemplate = template;
            this.dataGridView1.Columns.Add(column);
            column = new DataGridViewColumn();
            template = new DataGridViewTextBoxCell();
            column.HeaderText = Properties.Resources.Col_data;
            column.Name = ("column" + 1);
            column.Visible = true;
            column.Frozen = true;
            column.Width = 240;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            template.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column.CellTemplate = template;
            this.dataGridView1.Columns.Add(column);

            for (int i = 0; i < 16/*設備数*/; i++)
            {
                CbbDev[i].Visible = false;
            }
            this.dataGridView1.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView1.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            if (this.dataGridView1.Enabled == false)
            {
                this.dataGridView1.Enabled = true;
            }

        }

        /// <summary>
        /// Writes empty strings into a fixed set of value cells chosen by Nodenum; a value with no
        /// case changes nothing. Cells are reached as dataGridView1[column, row], so every listed
        /// row and column must already exist or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void Datagridview1_UpdateData_ComError(int Nodenum)
        {
            switch (Nodenum)
            {
                case 0:
                    for (short i = 0; i < 9; i++)
                    {
                        // Device j owns columns 1 + 4j to 4 + 4j, to the right of the item column;
                        // for j = 2 that is columns 9 to 12.
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            int devname = _task.OCK.Connectdevice[j];
                            // Rows 6 and 7 keep their contents, so rows 0 to 5 and 8 are cleared.
                            if (i != 6 && i != 7)
                            {
                                dataGridView1[1 + 4 * j, i].Value = "";
                                dataGridView1[2 + 4 * j, i].Value = "";
                                dataGridView1[3 + 4 * j, i].Value = "";
                                dataGridView1[4 + 4 * j, i].Value = "";
                            }
                        }
                    }
                    break;
                // Clears all four columns of each visible device on every row from 0 to 19, with
                // no rows skipped.
                case 10:
                    //新型
                    for (short i = 0; i < 20; i++)
                    {
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            dataGridView1[1 + 4 * j, i].Value = "";
                            dataGridView1[2 + 4 * j, i].Value = "";
                            dataGridView1[3 + 4 * j, i].Value = "";
                            dataGridView1[4 + 4 * j, i].Value = "";
                        }
                    }
                    break;
                case 11:
                    //aleo
                    for (short i = 0; i < 19; i++)
                    {
                        // Skipping these indices leaves rows 3 to 7, 10 and 15 to 18 to be
                        // cleared, ten rows in all.
                        if (i == 0 || i == 1 || i == 2 || i == 8 || i == 9 || i == 11 || i == 12 || i == 13 || i == 14)
                        {
                            continue;
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++)
                        {
                            dataGridView1[1 + 4 * j, i].Value = "";
                            dataGridView1[2 + 4 * j, i].Value = "";
                            dataGridView1[3 + 4 * j, i].Value = "";
                            dataGridView1[4 + 4 * j, i].Value = "";
                        }
                    }
                    break;
                case 12:
                    //aleoV7
                    for (short i = 0; i < 8; i++)
                    {
                        // Only column 1 is touched; row 5 is kept, so rows 0 to 4, 6 and 7 are
                        // cleared.
                        if (i == 5)
                        {
                            continue;
                        }
                        dataGridView1[1, i].Value = "";
                    }
                    break;
                // Both values share an empty case, so no cell is cleared for them.
                case 13:
                case 14:
                    //QMC-EVT
                    break;
                case 15:
                    //Aleo3000
                    for (short i = 0;i < 3; i++)
                    {
                        // Only the first three rows of column 1 are cleared.
                        dataGridView1[1, i].Value = "";
                    }
                    break;
            }
        }

    }
}
