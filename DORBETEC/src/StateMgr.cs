/*
 * Keeps a set of on/off flags packed into one integer and lets callers set, clear and test them by
 * bit mask. StateMgr holds the flags as an int and supports every operation. UintStateMgr holds
 * them as a uint and offers only the test.
 */
namespace DORBETEC
{
    /// <summary>
    /// 状態管理
    /// </summary>
    public class StateMgr
    {
        /// <summary>
        /// Every member reads or changes this one int. A mask passed to BitON, BitOFF or the checks
        /// can therefore cover several bits at once.
        /// </summary>
        int _state;    //状態保持


        /// <summary>
        /// 状態取得及び設定
        /// </summary>
        public int IntData
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 状態を配列Booleanで返す
        /// </summary>
        public bool[] BitData
        {
            get
            {
                // Only the low 16 bits are reported, so higher bits set through IntData or BitON
                // never appear. Example: a state of 0x10005 gives true at indexes 0 and 2 only.
                bool[] tmp = new bool[16];
                int nBit;
                for (int i = 0; i < 16; i++)
                {
                    nBit = (1 << i);
                    if ((_state & nBit) != 0)
                    {
                        tmp[i] = true;
                    }

                }
                return tmp;
            }
        }

        //コンストラクタ
        //20200923
        public StateMgr()
        {
            _state = 0;

        }

        /// <summary>
        /// 対象BitをON
        /// </summary>
        /// <param name="onState"></param>
        public void BitON(int onState)
        {
            // OR leaves the other bits untouched. Example: mask 0x0006 on state 0x0001 gives
            // 0x0007.
            _state |= onState;
        }

        /// <summary>
        /// 対象BitをOFF
        /// </summary>
        /// <param name="offState"></param>
        public void BitOFF(int offState)
        {
            // Clears only the bits in the mask. Example: state 0x0007 with mask 0x0002 gives
            // 0x0005.
            _state &= ~offState;
        }

        /// <summary>
        /// 対象BitがONかどうか
        /// </summary>
        /// <param name="chkState"></param>
        /// <returns></returns>
        public bool BitONCheck(int chkState)
        {
            // True when any bit of the mask is set, not all of them. Example: state 0x0001 with
            // mask 0x0003 returns true. A zero mask always returns false.
            if ((_state & chkState) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 対象BitがOFFかどうか
        /// </summary>
        /// <param name="chkState"></param>
        /// <returns></returns>
        public bool BitOFFCheck(int chkState)
        {
            // Exact negation of BitONCheck: true only when none of the masked bits is set, and
            // true for a zero mask.
            if ((_state & chkState) != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

    }

    /// <summary>
    /// 状態管理 (uint版)
    /// </summary>
    public class UintStateMgr
    {
        /// <summary>
        /// 状態取得及び設定
        /// </summary>
        public uint IntData { get; set; }

        /// <summary>
        /// 対象BitがONかどうか
        /// </summary>
        public bool BitONCheck(uint chkState)
        {
            // Same any-bit rule as StateMgr.BitONCheck: a zero mask gives false.
            return (IntData & chkState) != 0;
        }
    }
}
