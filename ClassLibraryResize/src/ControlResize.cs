/*
 * Keeps a form's controls in proportion when the form is resized: it records each control's
 * position, size and font at a baseline, then scales them from that baseline by the form's growth
 * factor. SavePosition walks the control tree up to six levels deep (form children, then five
 * nested levels) and stores one snapshot list per depth in _frmF0. Resize walks the tree the same
 * way, finds each control's snapshot by depth and Name, and applies the scaled values through
 * setSize and setFont. The per-control limit setters edit the stored snapshots, so SavePosition
 * must run before them and before Resize. resizeGgvColumns is a standalone helper that spreads a
 * DataGridView's width over its columns by FillWeight.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace ClassLibraryResize {

    public class ControlResize {
        // 使用方法
        // FORMLOAD時
        // ControlResize cr = new ControlResize(this);
        // cr.SavePosition();


        // FORM.Resize時
        // cr.Resize();

        Boolean debugMode;
        private readonly Control _form;
        /// <summary>
        /// Indexed by nesting depth (0 = direct children of _form); each list holds snapshots of
        /// the controls found at that depth, in traversal order.
        /// </summary>
        private List<ControlPositionType>[] _frmF0;
        /// <summary>
        /// Form width and height at save time, the denominators of the scale factors in
        /// ResizeControls.
        /// </summary>
        private float _frmWidth;
        private float _frmHeight;
        /// <summary>
        /// Set when SaveSizes sees a negative resizeLevel; ResizeControls then returns at once.
        /// </summary>
        private bool _disableResize;
        /// <summary>
        /// Deepest depth whose children are still traversed; 0 means only the form's direct
        /// children are handled, and values above 5 add nothing because the loops stop at depth 5.
        /// </summary>
        public int resizeLevel;
        /// <summary>
        /// Global font clamp for setFont, used unless a snapshot carries its own positive
        /// FontSizeMax or FontSizeMin.
        /// </summary>
        public float fontSizeMax;
        public float fontSizeMin;

        // 2017.1.5 フォント変更対応
        public struct ControlPositionType {
            public int Left;
            public int Top;
            public int Width;
            public int WidthMax;
            public int WidthMin;
            public int Height;
            public int HeightMax;
            public int HeightMin;
            public float FontSize;
            public float FontSizeMax;
            public float FontSizeMin;
            public string FontName;
            public System.Drawing.FontStyle FontStyle;
            public string Text;
            public string Name;
            public Font Font;
        }

        public ControlResize(Control _form) {
            debugMode = true;
            this._form = _form;
            resizeLevel = 5;
            fontSizeMax = 48;
            fontSizeMin = 5;
        }

        /// <summary>
        /// When true, a UserControl is itself recorded and resized, but its child controls are
        /// neither saved nor resized.
        /// </summary>
        private bool _dissableUserControl;
        public bool DissableUserControl {
            get => _dissableUserControl;
            set => _dissableUserControl = value;
        }

        public void SavePosition() {
            SaveSizes();
        }

        public void Resize() {
            ResizeControls();
        }

        /// <summary>
        /// Snapshots the tree with six hand-nested loops, one per depth. Each call builds fresh
        /// lists, so limits set earlier through setWidthMax and the like are lost. Example: with
        /// resizeLevel 2, three lists are made, controls at depths 0 to 2 are recorded, and
        /// children of depth-2 controls are not visited.
        /// </summary>
        private void SaveSizes() {
            if (resizeLevel < 0) {
                _disableResize = true;
                return;
            }
            _frmWidth = _form.Width;
            _frmHeight = _form.Height;
            _frmF0 = new List<ControlPositionType>[resizeLevel + 1];
            // Creates one list per depth from 0 to resizeLevel.
            for (var i = 0; i <= resizeLevel + 1 - 1; i++)
                _frmF0[i] = new List<ControlPositionType>();

            long nest = 0;
            foreach (Control C0 in _form.Controls) {
                nest = 0L;
                // The control is recorded before the UserControl check, so a UserControl at this
                // level still gets a snapshot.
                _frmF0[nest].Add(CreateControlPos(C0));
                if (DissableUserControl)
                    if (C0 is UserControl) 
                        continue;

                // Stops descending when there are no children or when the next depth would exceed
                // resizeLevel, so no index beyond the array is used.
                if (!C0.HasChildren || !(resizeLevel > nest)) 
                    continue;

                foreach (Control C1 in C0.Controls) {
                    nest = 1L;
                    _frmF0[nest].Add(CreateControlPos(C1));
                    if (DissableUserControl)
                        if (C1 is UserControl) 
                            continue;

                    if (!C1.HasChildren || !(resizeLevel > nest)) 
                        continue;

                    foreach (Control C2 in C1.Controls) {
                        nest = 2L;
                        _frmF0[nest].Add(CreateControlPos(C2));
                        if (DissableUserControl)
                            if (C2 is UserControl) continue;

                        if (!C2.HasChildren || !(resizeLevel > nest)) continue;

                        foreach (Control C3 in C2.Controls) {
                            nest = 3L;
                            _frmF0[nest].Add(CreateControlPos(C3));
                            if (DissableUserControl)
                                if (C3 is UserControl)
                                    continue;

                            if (!C3.HasChildren || !(resizeLevel > nest))
                                continue;

                            foreach (Control C4 in C3.Controls) {
                                nest = 4L;
                                _frmF0[nest].Add(CreateControlPos(C4));
                                if (DissableUserControl)
                                    if (C4 is UserControl)
                                        continue;

                                if (!C4.HasChildren || !(resizeLevel > nest)) 
                                    continue;

                                // Depth 5 is the deepest level visited; controls here are recorded
                                // but their children never are.
                                foreach (Control C5 in C4.Controls) {
                                    nest = 5L;
                                    _frmF0[nest].Add(CreateControlPos(C5));
                                    if (DissableUserControl) {
                                        if (C5 is UserControl)
                                            continue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void DebugPrint1(int level, Control ctr) {
            if (debugMode) Console.WriteLine(level + "::" + ctr.Name);
        }

        /// <summary>
        /// size arrives already truncated to a whole number by ResizeControls. It is clamped
        /// between the effective min and max, then truncated again. Example: saved FontSize 9, pw
        /// 1.5, ph 1.2 gives 9 × 1.2 = 10.8, passed as 10; with limits 5 and 48 the font becomes
        /// 10. A new Font is built from the saved name and style.
        /// </summary>
        private void setFont(Control ctr, float size, int rLevel, int idx) {
            int ifontsize;
            var fontsizemax = fontSizeMax;
            var fontsizemin = fontSizeMin;
            var ctrlPos = _frmF0[rLevel][idx];
            if (ctrlPos.FontSizeMax > 0) {
                fontsizemax = ctrlPos.FontSizeMax;
            }
            if (ctrlPos.FontSizeMin > 0) {
                fontsizemin = ctrlPos.FontSizeMin;
            }
            ifontsize = (int)Math.Max(fontsizemin, Math.Min(fontsizemax, size));
            Font fonttime = new Font(ctrlPos.FontName,ifontsize,ctrlPos.FontStyle);
            ctr.Font = fonttime;
        }

        /// <summary>
        /// Clamps the scaled size into the control's own limits; a limit of 0 or less means
        /// unbounded, using 0 and int.MaxValue. Example: saved width 100 and pw 1.5 give 150; with
        /// WidthMax 120 the control gets 120.
        /// </summary>
        private void setSize(Control ctr, System.Drawing.Size size, int rLevel, int idx) {
            int iWidth, iHeight;
            var maxWidth = int.MaxValue;
            var minWidth = 0;
            var maxHeight = int.MaxValue;
            var minHeight = 0;
            var ctrlPos = _frmF0[rLevel][idx];
            if (ctrlPos.WidthMax > 0) {
                maxWidth = ctrlPos.WidthMax;
            }
            if (ctrlPos.WidthMin > 0) {
                minWidth = ctrlPos.WidthMin;
            }
            if (ctrlPos.HeightMax > 0) {
                maxHeight = ctrlPos.HeightMax;
            }
            if (ctrlPos.HeightMin > 0) {
                minHeight = ctrlPos.HeightMin;
            }
            iWidth = Math.Max(minWidth, Math.Min(maxWidth, size.Width));
            iHeight = Math.Max(minHeight, Math.Min(maxHeight, size.Height));
            ctr.Size = new System.Drawing.Size(iWidth,iHeight);
        }

        /// <summary>
        /// Requires SavePosition to have run, since it reads _frmF0 and the saved form size. Values
        /// are always computed from the saved snapshot, not the current control size, so repeated
        /// resizes do not pile up rounding errors.
        /// </summary>
        private void ResizeControls() {
            float pw, ph;
            int newWidth, newHeight, ifontsize, ret, rLevel;
            pw = 0;
            ph = 0;
            newWidth = 0;
            newHeight = 0;
            ifontsize = 10;
            ret = 0;
            rLevel = 0;

            if (_disableResize) {
                return;
            }
            // Scale factors relative to the saved form. Example: saved width 800 and current width
            // 1200 give pw 1.5.
            pw = _form.Width / _frmWidth;
            ph = _form.Height / _frmHeight;
            // Layout is suspended while many controls move so it runs once at ResumeLayout instead
            // of after each change.
            _form.SuspendLayout();

            foreach (Control C0 in _form.Controls) {
                rLevel = 0;
                DebugPrint1(rLevel, C0);
                // Lookup is by Name within this depth's list only. A control with an empty name,
                // or one added after SavePosition, gets -1 and is skipped together with all its
                // children.
                ret = SearchCtrlIndex(C0, _frmF0[rLevel]);
                if (ret < 0) {
                    continue;
                }
                // Left is scaled by the width factor and Top by the height factor, each truncated
                // toward zero.
                C0.Left = (int) (pw * _frmF0[rLevel][ret].Left);
                C0.Top = (int) (ph * _frmF0[rLevel][ret].Top);
                newWidth = (int)(pw * _frmF0[rLevel][ret].Width);
                newHeight = (int)(ph * _frmF0[rLevel][ret].Height);
                setSize(C0, new System.Drawing.Size(newWidth,newHeight), rLevel, ret);
                // The font follows the smaller of the two factors, so text does not outgrow a
                // control that was stretched in only one direction.
                ifontsize = (int)(_frmF0[rLevel][ret].FontSize * Math.Min(pw, ph));
                setFont(C0, ifontsize, rLevel, ret);                        // フォントサイズもWindowの大きさに追従して変更する

                if (DissableUserControl)
                    if (C0 is UserControl) continue;

                // Uses the same descent rule as SaveSizes, so each depth visited here has a list
                // that was filled at save time.
                if (!C0.HasChildren || !(resizeLevel > rLevel)) 
                    continue;

                foreach (Control C1 in C0.Controls) {
                    rLevel = 1;
                    DebugPrint1(rLevel, C1);
                    ret = SearchCtrlIndex(C1, _frmF0[rLevel]);
                    if (ret < 0) continue;
                    C1.Left = (int)(pw * _frmF0[rLevel][ret].Left);
                    C1.Top = (int)(ph * _frmF0[rLevel][ret].Top);
                    newWidth = (int)(pw * _frmF0[rLevel][ret].Width);
                    newHeight = (int)(ph * _frmF0[rLevel][ret].Height);
                    setSize(C1, new System.Drawing.Size(newWidth,newHeight), rLevel, ret);
                    ifontsize = (int)(_frmF0[rLevel][ret].FontSize * Math.Min(pw, ph));
                    setFont(C1, ifontsize, rLevel, ret);                        // フォントサイズもWindowの大きさに追従して変更する
                    if (DissableUserControl)
                        if (C1 is UserControl) 
                            continue;

                    if (!C1.HasChildren || !(resizeLevel > rLevel)) 
                        continue;

                    foreach (Control C2 in C1.Controls) {
                        rLevel = 2;
                        DebugPrint1(rLevel, C2);
                        ret = SearchCtrlIndex(C2, _frmF0[rLevel]);
                        if (ret < 0) continue;
                        C2.Left = (int)(pw * _frmF0[rLevel][ret].Left);
                        C2.Top = (int)(ph * _frmF0[rLevel][ret].Top);
                        newWidth = (int)(pw * _frmF0[rLevel][ret].Width);
                        newHeight = (int)(ph * _frmF0[rLevel][ret].Height);
                        setSize(C2, new System.Drawing.Size(newWidth,newHeight), rLevel, ret);
                        ifontsize = (int)(_frmF0[rLevel][ret].FontSize * Math.Min(pw, ph));
                        setFont(C2, ifontsize, rLevel, ret);                        // フォントサイズもWindowの大きさに追従して変更する
                        if (DissableUserControl)
                            if (C2 is UserControl) 
                                continue;

                        if (!C2.HasChildren || !(resizeLevel > rLevel)) continue;

                        foreach (Control C3 in C2.Controls) {
                            rLevel = 3;
                            DebugPrint1(rLevel, C3);
                            ret = SearchCtrlIndex(C3, _frmF0[rLevel]);
                            if (ret < 0) continue;
                            C3.Left = (int)(pw * _frmF0[rLevel][ret].Left);
                            C3.Top = (int)(ph * _frmF0[rLevel][ret].Top);
                            newWidth = (int)(pw * _frmF0[rLevel][ret].Width);
                            newHeight = (int)(ph * _frmF0[rLevel][ret].Height);
                            setSize(C3, new System.Drawing.Size(newWidth,newHeight), rLevel, ret);
                            ifontsize = (int)(_frmF0[rLevel][ret].FontSize * Math.Min(pw, ph));
                            setFont(C3, ifontsize, rLevel, ret);                        // フォントサイズもWindowの大きさに追従して変更する
                            if (DissableUserControl)
                                if (C3 is UserControl)
                                    continue;

                            if (!C3.HasChildren || !(resizeLevel > rLevel)) 
                                continue;

                            foreach (Control C4 in C3.Controls) {
                                rLevel = 4;
                                DebugPrint1(rLevel, C4);
                                ret = SearchCtrlIndex(C4, _frmF0[rLevel]);
                                if (ret < 0) continue;
                                C4.Left = (int)(pw * _frmF0[rLevel][ret].Left);
                                C4.Top = (int)(ph * _frmF0[rLevel][ret].Top);
                                newWidth = (int)(pw * _frmF0[rLevel][ret].Width);
                                newHeight = (int)(ph * _frmF0[rLevel][ret].Height);
                                setSize(C4, new System.Drawing.Size(newWidth,newHeight), rLevel, ret);
                                ifontsize = (int)(_frmF0[rLevel][ret].FontSize * Math.Min(pw, ph));
                                setFont(C4, ifontsize, rLevel, ret);                        // フォントサイズもWindowの大きさに追従して変更する
                                if (DissableUserControl)
                                    if (C4 is UserControl) 
                                        continue;

                                if (!C4.HasChildren || !(resizeLevel > rLevel)) 
                                    continue;

                                foreach (Control C5 in C4.Controls)
                                {
                                    rLevel = 5;
                                    DebugPrint1(rLevel, C5);
                                    ret = SearchCtrlIndex(C5, _frmF0[rLevel]);
                                    if (ret < 0)
                                        continue;
                                    C5.Left = (int)(pw * _frmF0[rLevel][ret].Left);
                                    C5.Top = (int)(ph * _frmF0[rLevel][ret].Top);
                                    newWidth = (int)(pw * _frmF0[rLevel][ret].Width);
                                    newHeight = (int)(ph * _frmF0[rLevel][ret].Height);
                                    setSize(C5, new System.Drawing.Size(newWidth, newHeight), rLevel, ret);
                                    ifontsize = (int)(_frmF0[rLevel][ret].FontSize * Math.Min(pw, ph));
                                    setFont(C5, ifontsize, rLevel, ret);                        // フォントサイズもWindowの大きさに追従して変更する
                                    if (DissableUserControl)
                                        if (C5 is UserControl)
                                            continue;
                                }
                            }
                        }
                    }
                }
            }
            // Pairs with the SuspendLayout call above and applies the pending layout once.
            _form.ResumeLayout();
        }

        /// <summary>
        /// Records only the geometry, font and name. Text, Font and the limit fields keep their
        /// default values.
        /// </summary>
        public static ControlPositionType CreateControlPos(Control ctrl) {
            return new ControlPositionType {
                Left = ctrl.Left,
                Top = ctrl.Top,
                Width = ctrl.Width,
                Height = ctrl.Height,
                FontSize = ctrl.Font.Size,
                FontName = ctrl.Font.Name,
                FontStyle = ctrl.Font.Style,
                Name = ctrl.Name
            };
        }

        /// <summary>
        /// Returns the index of the first snapshot whose Name equals the control's name, or -1 if
        /// none matches or the name is null or empty. With duplicate names at one depth, only the
        /// first entry is ever used.
        /// </summary>
        public static int SearchCtrlIndex(Control ctrl, List<ControlPositionType> list) {
            if (string.IsNullOrEmpty(ctrl.Name)) return -1;
            for (var i = 0; i < list.Count; i++) {
                if (ctrl.Name == list[i].Name) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Searches the depths in order and updates the first snapshot with a matching name,
        /// returning false if none matches. The struct is read out, changed and written back
        /// because the list indexer returns a copy; setting a field on that copy alone would leave
        /// the stored entry unchanged. setFont applies the value only when it is greater than 0.
        /// </summary>
        public bool setFontSizeMax(Control ctr, float size) {
            int i, j;
            for(i = 0; i < _frmF0.GetLongLength(0); i++) {
                j = SearchCtrlIndex(ctr, _frmF0[i]);
                if(j >= 0) {
                    var outValue = _frmF0[i][j];
                    outValue.FontSizeMax = size;
                    _frmF0[i][j] = outValue;
                    return(true);
                }
            }
            return(false);
        }

        /// <summary>
        /// Same search and write-back as setFontSizeMax, for the lower font clamp.
        /// </summary>
        public bool setFontSizeMin(Control ctr, float size) {
            int i, j;
            for (i = 0; i < _frmF0.GetLongLength(0); i++) {
                j = SearchCtrlIndex(ctr, _frmF0[i]);
                if (j >= 0) {
                    var outValue = _frmF0[i][j];
                    outValue.FontSizeMin = size;
                    _frmF0[i][j] = outValue;
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Caps the scaled width in setSize; a value of 0 or less removes the cap. Same first-match
        /// search and write-back pattern as above.
        /// </summary>
        public bool setWidthMax(Control ctr, int Width) {
            int i, j;
            for (i = 0; i < _frmF0.GetLongLength(0); i++) {
                j = SearchCtrlIndex(ctr, _frmF0[i]);
                if (j >= 0) {
                    var outValue = _frmF0[i][j];
                    outValue.WidthMax = Width;
                    _frmF0[i][j] = outValue;
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Sets the floor for the scaled width; only values greater than 0 take effect.
        /// </summary>
        public bool setWidthMin(Control ctr, int Width) {
            int i, j;
            for (i = 0; i < _frmF0.GetLongLength(0); i++) {
                j = SearchCtrlIndex(ctr, _frmF0[i]);
                if (j >= 0) {
                    var outValue = _frmF0[i][j];
                    outValue.WidthMin = Width;
                    _frmF0[i][j] = outValue;
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Caps the scaled height in setSize; a value of 0 or less means no cap.
        /// </summary>
        public bool setHeightMax(Control ctr, int Height) {
            int i, j;
            for (i = 0; i < _frmF0.GetLongLength(0); i++) {
                j = SearchCtrlIndex(ctr, _frmF0[i]);
                if (j >= 0) {
                    var outValue = _frmF0[i][j];
                    outValue.HeightMax = Height;
                    _frmF0[i][j] = outValue;
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Sets the floor for the scaled height; only values greater than 0 take effect.
        /// </summary>
        public bool setHeightMin(Control ctr, int Height) {
            int i, j;
            for (i = 0; i < _frmF0.GetLongLength(0); i++) {
                j = SearchCtrlIndex(ctr, _frmF0[i]);
                if (j >= 0) {
                    var outValue = _frmF0[i][j];
                    outValue.HeightMin = Height;
                    _frmF0[i][j] = outValue;
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Works on the grid alone and shares no state with the resize snapshot. Any exception is
        /// caught, its message printed, and false returned. If the visible columns' FillWeights sum
        /// to 0, no width changes and it still returns true.
        /// </summary>
        public static bool resizeGgvColumns(DataGridView DGV)
        {
            try
            {
                int allwidth = DGV.Width - DGV.RowHeadersWidth;

                // 縦スクロールバーが表示されている場合は、
                // その幅も引いておく
                foreach (VScrollBar vsb in DGV.Controls.OfType<VScrollBar>())
                {
                    ScrollBars scrollBars = DGV.ScrollBars;
                    if (scrollBars == ScrollBars.Vertical ||
                        scrollBars == ScrollBars.Both)
                    {
                        allwidth -= SystemInformation.VerticalScrollBarWidth;
                    }
                    break;
                }

                // FillWeightプロパティの全表示列の合計を
                // 作成している横幅から引いて、残りをFillWeight
                // で割って、FillWeight一つあたり何ピクセルか
                // 求めておく
                float fillweight = 0;
                // The divisor counts only visible columns.
                for (int i = 0; i < DGV.Columns.Count; i++)
                {
                    if (DGV.Columns[i].Visible)
                    {
                        fillweight += DGV.Columns[i].FillWeight;
                    }
                }

                if (fillweight > 0)
                {
                    // Each column gets its weight's share of the usable width, truncated. Example:
                    // usable width 600 with weights 100 and 200 gives 200 and 400 pixels.
                    for (int i = 0; i < DGV.Columns.Count; i++)
                    {
                        float w = allwidth * DGV.Columns[i].FillWeight / fillweight;
                        DGV.Columns[i].Width = (int)w;
                    }
                }
                return (true);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return (false);
            }
        }



    }
}
