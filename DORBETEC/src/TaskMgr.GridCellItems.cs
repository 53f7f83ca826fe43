/*
 * Turns a grid cell's node and row position into one integer code, using a fixed table kept in a
 * two-level switch: first on NodeNo, then on RowNo. Some rows follow a run formula of a base plus
 * the row offset, and others map to a fixed value. A position the table does not cover gives 0.
 * The method reads no shared state, so calls can come in any order.
 */
namespace DORBETEC
{
    public partial class TaskMgr
    {
        /// <summary>
        /// The result depends only on NodeNo and RowNo. ColNo plays no part in the lookup, so every
        /// column of a row gives the same code.
        /// </summary>
        public int GetComNoFromDatagridviewcell(int NodeNo, int RowNo, int ColNo)
        {
            // Starting at 0 makes 0 the return value for any node outside 0 to 15, or any row a
            // nested switch does not list. An example is node 6, row 4.
            int result = 0;
            switch (NodeNo)
            {
                case 0:
                    switch (RowNo)
                    {
                        case 0:
                        case 1:
                            // Rows 0 and 1 give 100 and 101.
                            result = 100 + RowNo;
                            break;
                        case 2:
                            // Row 2 breaks the run with 105. Rows 3 to 5 then give 103, 104 and
                            // 102, so rows 0 to 5 cover 100 to 105 in a reordered sequence.
                            result = 105;
                            break;
                        case 3:
                        case 4:
                            result = 103 + (RowNo - 3);
                            break;
                        case 5:
                            result = 102;
                            break;
                        case 6:
                        case 7:
                        case 8:
                            // Row 8 gives 106 + 2 = 108.
                            result = 106 + (RowNo - 6);
                            break;
                        case 9:
                            result = 8;
                            break;
                        case 10:
                        case 11:
                            // Row 11 gives 36 + 1 = 37.
                            result = 36 + (RowNo - 10);
                            break;
                        case 12:
                        case 13:
                            // Row 13 gives 84 + 1 = 85. Any row above 13 drops out of the switch
                            // and keeps 0.
                            result = 84 + (RowNo - 12);
                            break;
                    }
                    break;
                case 1:
                    // No row bound applies here, so any RowNo gives a code, for example row 3
                    // gives 7.
                    result = 4 + RowNo;
                    break;
                case 2:
                    switch (RowNo)
                    {
                        case 0:
                            result = 9;
                            break;
                        case 1:
                            result = 61;
                            break;
                        case 2:
                        case 3:
                            // Row 3 gives 39 + 1 = 40.
                            result = 39 + (RowNo - 2);
                            break;
                        case 4:
                            result = 62;
                            break;
                        case 5:
                        case 6:
                        case 7:
                            // Rows 5 to 7 give 10, 11 and 12.
                            result = 10 + (RowNo - 5);
                            break;
                        case 8:
                        case 9:
                        case 10:
                            result = 73 + (RowNo - 8);
                            break;
                        case 11:
                            result = 78;
                            break;
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                            // Six rows run from 63 to 68, so row 17 gives 68.
                            result = 63 + (RowNo - 12);
                            break;
                        case 18:
                            result = 41;
                            break;
                    }
                    break;
                case 3:
                    // This node has no upper bound: rows below 16 map to 17 through 32, and every
                    // later row maps to 34 onward.
                    if (RowNo < 16)
                    {
                        result = 17 + RowNo;
                    }
                    else
                    {
                        // Row 16 gives 34 and row 17 gives 35. Code 33 is skipped in this run, and
                        // node 8 row 0 returns it instead.
                        result = 34 + (RowNo - 16);
                    }
                    break;
                case 4:
                    switch (RowNo)
                    {
                        case 0:
                            result = 42;
                            break;
                        case 1:
                        case 2:
                            // Rows 1 and 2 give 59 and 60.
                            result = 59 + (RowNo - 1);
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            // Rows 3 to 6 give 43 through 46.
                            result = 43 + (RowNo - 3);
                            break;
                        case 7:
                            result = 38;
                            break;
                        case 8:
                            result = 58;
                            break;
                    }
                    break;
                case 5:
                    switch (RowNo)
                    {
                        case 0:
                            result = 47;
                            break;
                        case 1:
                        case 2:
                            // Row 2 gives 13 + 1 = 14.
                            result = 13 + (RowNo - 1);
                            break;
                        case 3:
                        case 4:
                            // Row 4 gives 76 + 1 = 77.
                            result = 76 + (RowNo - 3);
                            break;
                        case 5:
                            result = 69;
                            break;
                        case 6:
                            result = 87;
                            break;
                        case 7:
                            // Rows 7 and 8 jump to 223 and 224, well above this node's other
                            // codes.
                            result = 223;
                            break;
                        case 8:
                            result = 224;
                            break;
                    }
                    break;
                case 6:
                    switch (RowNo)
                    {
                        case 0:
                            result = 72;
                            break;
                        case 1:
                        case 2:
                        case 3:
                            // Row 3 gives 81 + 2 = 83. Row 0 is the separate value 72.
                            result = 81 + (RowNo - 1);
                            break;
                    }
                    break;
                case 7:
                    // No row bound applies here: row 2 gives 91.
                    result = 89 + RowNo;
                    break;
                case 8:
                    switch (RowNo)
                    {
                        case 0:
                            result = 33;
                            break;
                        case 1:
                            result = 88;
                            break;
                        case 2:
                        case 3:
                            // Rows 2 and 3 give 55 and 56.
                            result = 55 + (RowNo - 2);
                            break;
                    }
                    break;
                case 9:
                    switch (RowNo)
                    {
                        case 0:
                        case 1:
                            // Rows 0 and 1 give 15 and 16.
                            result = 15 + RowNo;
                            break;
                        case 2:
                        case 3:
                            result = 79 + (RowNo - 2);
                            break;
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            // Seven rows cover 48 to 54, so row 10 gives 54.
                            result = 48 + (RowNo - 4);
                            break;
                        case 11:
                            // Row 11 gives 222, which node 15 row 3 also returns.
                            result = 222;
                            break;
                        case 12:
                        case 13:
                            // Row 13 gives 70 + 1 = 71.
                            result = 70 + (RowNo - 12);
                            break;
                        case 14:
                            result = 57;
                            break;
                        case 15:
                            result = 86;
                            break;
                        case 16:
                            result = 99;
                            break;
                    }
                    break;
                case 10:
                    // Rows alternate between two runs. Even rows give 110 + RowNo / 2 and odd rows
                    // give 120 + (RowNo - 1) / 2. For example, row 6 gives 113 and row 19 gives
                    // 129.
                    switch (RowNo)
                    {
                        case 0:
                            result = 110;
                            break;
                        case 1:
                            result = 120;
                            break;
                        case 2:
                            result = 111;
                            break;
                        case 3:
                            result = 121;
                            break;
                        case 4:
                            result = 112;
                            break;
                        case 5:
                            result = 122;
                            break;
                        case 6:
                            result = 113;
                            break;
                        case 7:
                            result = 123;
                            break;
                        case 8:
                            result = 114;
                            break;
                        case 9:
                            result = 124;
                            break;
                        case 10:
                            result = 115;
                            break;
                        case 11:
                            result = 125;
                            break;
                        case 12:
                            result = 116;
                            break;
                        case 13:
                            result = 126;
                            break;
                        case 14:
                            result = 117;
                            break;
                        case 15:
                            result = 127;
                            break;
                        case 16:
                            result = 118;
                            break;
                        case 17:
                            result = 128;
                            break;
                        case 18:
                            result = 119;
                            break;
                        case 19:
                            result = 129;
                            break;
                    }
                    break;
                case 11:
                    switch (RowNo)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            // Rows 0 to 3 give 145 through 148. Row 4 then skips 149 and gives
                            // 150.
                            result = 145 + RowNo;
                            break;
                        case 4:
                            result = 150;
                            break;
                        case 5:
                            // Rows 5 to 7 give 130, 132 and 133, so 131 and 134 are left out of
                            // this node's codes.
                            result = 130;
                            break;
                        case 6:
                            result = 132;
                            break;
                        case 7:
                            result = 133;
                            break;
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                            // Ten rows cover 135 to 144, so row 17 gives 144. Row 18 then falls
                            // back to 109.
                            result = 135 + (RowNo - 8);
                            break;
                        case 18:
                            result = 109;
                            break;
                    }
                    break;
                case 12:
                    switch (RowNo)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            // Rows 0 to 3 give 171 through 174.
                            result = 171 + RowNo;
                            break;
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            // Rows 4 to 7 give 177 through 180, leaving out 175 and 176.
                            result = 177 + (RowNo - 4);
                            break;
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                            // Nineteen rows cover 181 to 199, so row 26 gives 199. Any row above
                            // 26 keeps 0.
                            result = 181 + (RowNo - 8);
                            break;
                    }
                    break;
                case 13:
                    // The last three nodes add RowNo with no bound. Their ranges can therefore
                    // reach codes that other nodes return: node 13 row 3 gives 203, the same as
                    // node 14 row 0.
                    result = 200 + RowNo;
                    break;
                case 14:
                    result = 203 + RowNo;
                    break;
                case 15:
                    // Row 0 gives 219 and row 3 gives 222.
                    result = 219 + RowNo;
                    break;
            }
            // For a row or node the table does not list, this returns the initial 0 unchanged. For
            // the unbounded nodes, any RowNo, negative ones included, still produces a computed
            // value.
            return result;
        }
    }
}
