/*
 * Rewrites the stored settings for one device and channel according to which list type is
 * requested, without talking to the device. Each value is written into DataScreenSetting under a
 * key from Common.GetDicKey(command, ndevice, channel), and the same key is then passed to
 * CopyFromDataScreenSettingToDataRD. Values come from four places: Com_Skc by command number, the
 * per-channel arrays under OCK.UDS (UpRate, DnRate, IsDCInput, Sensor), QTC42Ver per device, and
 * entries already held in DataScreenSetting such as 43, 62, 70 and 222. Some cases copy values
 * straight across, the scale cases clamp key 9, and the IDTen and PPbTen cases rescale existing
 * values by ten. Channels 1 and 3 also carry a second set of keys (82/83, 74/75, and 73 in
 * PPbTen), filled from the following channel's array slot or rescaled alongside the main keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;

using DORBETEC;
using static DORBETEC.Common;
using System.Windows.Forms;
namespace DORBETEC
{
    public partial class TaskMgr
    {

        /// <summary>
        /// Lấy dữ liệu ngoại tuyến tương ứng với loại type của Device, CHNo
        /// </summary>
        public void GetDataOffline(EListType type, ushort ndevice, int nCHNo, ushort sznCom = 0)
        {
            // The method has no return value; its result is the change to DataScreenSetting and
            // the copy calls. Every case that builds lComRWInf gives its entries hundredsDigit 1
            // and DataNo 4, and varies only nCom, plus TimeOut in one case.
            List<ComRWInf> lComRWInf = new List<ComRWInf>();
            ComRWInf item = new ComRWInf();

            lComRWInf.Clear();
            // Each case touches only the keys for ndevice and nCHNo (or _nCHNo in the Expansion
            // case). Types with no case of their own fall to default and change nothing.
            switch (type)
            {
                // InputRD refreshes the whole input block: key 4, the range keys 44/45 (and 82/83
                // on channels 1 and 3), a fixed set of keys from Com_Skc, and then keys 10, 73,
                // 14, 77, 21 to 24 and 49, derived from the input kind and key 43.
                case EListType._InputRD:
                    // Key 4 is taken from Com_Skc before anything else in this case. Nothing later
                    // in the case reads it back.
                    DataScreenSetting[Common.GetDicKey(4, ndevice, nCHNo)] = Com_Skc[4];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(4, ndevice, nCHNo));
                    // For devices marked _QTC42_BeforeV200, 44/45 always come from the
                    // UpRate/DnRate tables, even for a DC input. Later versions check IsDCInput
                    // first.
                    if (QTC42Ver[ndevice] == QTC1DeviceVer._QTC42_BeforeV200)
                    {
                        // Channels are numbered from 1, while the UDS arrays are indexed from 0,
                        // hence nCHNo - 1. For example, nCHNo 2 reads UpRate[ndevice, 1]. An nCHNo
                        // of 0 would index -1 and throw IndexOutOfRangeException, so this case
                        // needs a channel of at least 1.
                        DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)] = (short)OCK.UDS.UpRate[ndevice, nCHNo - 1];
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(44, ndevice, nCHNo));
                        DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)] = (short)OCK.UDS.DnRate[ndevice, nCHNo - 1];
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(45, ndevice, nCHNo));
                        // On channels 1 and 3 the array slot at index nCHNo, which belongs to the
                        // next channel (2 or 4), is stored under this channel's keys 82/83. For
                        // nCHNo 3, UpRate[ndevice, 3] goes to key 82 under channel 3.
                        if (nCHNo == 1 || nCHNo == 3)
                        {
                            DataScreenSetting[Common.GetDicKey(82, ndevice, nCHNo)] = (short)OCK.UDS.UpRate[ndevice, nCHNo];
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(82, ndevice, nCHNo));
                            DataScreenSetting[Common.GetDicKey(83, ndevice, nCHNo)] = (short)OCK.UDS.DnRate[ndevice, nCHNo];
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(83, ndevice, nCHNo));
                        }

                    }
                    else
                    {
                        // A DC input on a V200-or-later device gets the fixed range 10000 / -2000
                        // instead of the table values.
                        if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                        {
                            DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)] = 10000;
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(44, ndevice, nCHNo));
                            DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)] = -2000;
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(45, ndevice, nCHNo));
                        }
                        else
                        {
                            // A non-DC input takes its range from the tables, as in the pre-V200
                            // branch.
                            DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)] = (short)OCK.UDS.UpRate[ndevice, nCHNo - 1];
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(44, ndevice, nCHNo));
                            DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)] = (short)OCK.UDS.DnRate[ndevice, nCHNo - 1];
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(45, ndevice, nCHNo));
                        }
                        // The second range pair checks the next channel's own DC flag,
                        // IsDCInput[ndevice, nCHNo]. Channel 1 can therefore get table values in
                        // 44/45 and the fixed 10000/-2000 in 82/83, or the other way round.
                        if (nCHNo == 1 || nCHNo == 3)
                        {
                            if (OCK.UDS.IsDCInput[ndevice, nCHNo])
                            {
                                DataScreenSetting[Common.GetDicKey(82, ndevice, nCHNo)] = 10000;
                                CopyFromDataScreenSettingToDataRD(Common.GetDicKey(82, ndevice, nCHNo));
                                DataScreenSetting[Common.GetDicKey(83, ndevice, nCHNo)] = -2000;
                                CopyFromDataScreenSettingToDataRD(Common.GetDicKey(83, ndevice, nCHNo));
                            }
                            else
                            {
                                DataScreenSetting[Common.GetDicKey(82, ndevice, nCHNo)] = (short)OCK.UDS.UpRate[ndevice, nCHNo];
                                CopyFromDataScreenSettingToDataRD(Common.GetDicKey(82, ndevice, nCHNo));
                                DataScreenSetting[Common.GetDicKey(83, ndevice, nCHNo)] = (short)OCK.UDS.DnRate[ndevice, nCHNo];
                                CopyFromDataScreenSettingToDataRD(Common.GetDicKey(83, ndevice, nCHNo));
                            }
                        }

                    }
                    // Keys 9, 25 to 32, 34 to 37, 39, 40, 61 and 97 are copied one to one from
                    // Com_Skc. Unlike the UpSclRD and DnSclRD cases, key 9 is taken here as is,
                    // without comparing it against 44 or 45.
                    DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] = Com_Skc[9];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(9, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(25, ndevice, nCHNo)] = Com_Skc[25];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(25, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(26, ndevice, nCHNo)] = Com_Skc[26];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(26, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(27, ndevice, nCHNo)] = Com_Skc[27];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(27, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(28, ndevice, nCHNo)] = Com_Skc[28];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(28, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(29, ndevice, nCHNo)] = Com_Skc[29];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(29, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(30, ndevice, nCHNo)] = Com_Skc[30];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(30, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(31, ndevice, nCHNo)] = Com_Skc[31];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(31, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(32, ndevice, nCHNo)] = Com_Skc[32];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(32, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(34, ndevice, nCHNo)] = Com_Skc[34];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(34, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(35, ndevice, nCHNo)] = Com_Skc[35];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(35, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(36, ndevice, nCHNo)] = Com_Skc[36];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(36, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(37, ndevice, nCHNo)] = Com_Skc[37];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(37, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(39, ndevice, nCHNo)] = Com_Skc[39];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(39, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(40, ndevice, nCHNo)] = Com_Skc[40];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(40, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(61, ndevice, nCHNo)] = Com_Skc[61];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(61, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(97, ndevice, nCHNo)] = Com_Skc[97];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(97, ndevice, nCHNo));
                    // Keys 10 and 73 are chosen in priority order: the DC-input test wins over key
                    // 43. Only a non-DC input looks at key 43.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        // For a DC input, a pre-V200 device always gets 250. Later versions choose
                        // between 250 and 25 from key 222.
                        switch (QTC42Ver[ndevice])
                        {
                            case QTC1DeviceVer._QTC42_BeforeV200:
                                DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 250;
                                DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 250;
                                break;
                            default:
                                // This method only reads key 222 and never writes it, so its
                                // earlier value decides: 0 gives 250 and any other value gives 25.
                                if (DataScreenSetting[Common.GetDicKey(222, ndevice, nCHNo)] == 0)
                                {
                                    DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 250;
                                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 250;
                                }
                                else
                                {
                                    DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 25;
                                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 25;
                                }
                                break;
                        }
                    }
                    else if (DataScreenSetting[Common.GetDicKey(43, ndevice, nCHNo)] == 1)
                    {
                        // When key 43 is 1, the base 18 is scaled by ten to the power of GetDigit
                        // for each key separately. If GetDigit returns 1 for key 10, it gets 180;
                        // if it returns 0 for key 73, that key gets 18. Math.Pow yields a double,
                        // which the cast truncates to short.
                        DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = (short)(18 * Math.Pow(10, GetDigit(ndevice, nCHNo, 10)));
                        DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = (short)(18 * Math.Pow(10, GetDigit(ndevice, nCHNo, 73)));
                    }
                    else
                    {
                        // Otherwise the base is 10. A GetDigit result of 2 gives 10 × 100 = 1000.
                        DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = (short)(10 * Math.Pow(10, GetDigit(ndevice, nCHNo, 10)));
                        DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = (short)(10 * Math.Pow(10, GetDigit(ndevice, nCHNo, 73)));
                    }
                    // Both copies run after the three-way choice, so whichever branch ran is what
                    // gets passed on. Keys 10 and 73 are copied for every channel, not only
                    // channels 1 and 3.
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(10, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(73, ndevice, nCHNo));

                    // Keys 14, 77 and 21 to 24 follow the same three-way choice as 10/73, but with
                    // fixed values that GetDigit does not scale. The DC branch and the final else
                    // both give 10, so only key 43 being 1 on a non-DC input yields 18.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        DataScreenSetting[Common.GetDicKey(14, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(77, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(21, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(22, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(23, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(24, ndevice, nCHNo)] = 10;
                    }
                    else if (DataScreenSetting[Common.GetDicKey(43, ndevice, nCHNo)] == 1)
                    {
                        // The values here are 18, against 10 in the other two branches.
                        DataScreenSetting[Common.GetDicKey(14, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(77, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(21, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(22, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(23, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(24, ndevice, nCHNo)] = 18;
                    }
                    else
                    {
                        DataScreenSetting[Common.GetDicKey(14, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(77, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(21, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(22, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(23, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(24, ndevice, nCHNo)] = 10;
                    }
                    // The six keys are all assigned first and then copied together. The copy calls
                    // do not depend on which branch ran.
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(14, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(77, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(21, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(22, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(23, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(24, ndevice, nCHNo));
                    // Key 49 follows the same priority order. A DC input gets a plain 20, with no
                    // GetDigit scaling.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        DataScreenSetting[Common.GetDicKey(49, ndevice, nCHNo)] = 20;
                    }
                    else if (DataScreenSetting[Common.GetDicKey(43, ndevice, nCHNo)] == 1)
                    {
                        // When key 43 is 1 the base is 36. A digit count of 1 gives 360.
                        DataScreenSetting[Common.GetDicKey(49, ndevice, nCHNo)] = (short)(36 * Math.Pow(10, GetDigit(ndevice, nCHNo, 49)));
                    }
                    else
                    {
                        // Otherwise the base is 20. A digit count of 1 gives 200, and 0 gives 20.
                        DataScreenSetting[Common.GetDicKey(49, ndevice, nCHNo)] = (short)(20 * Math.Pow(10, GetDigit(ndevice, nCHNo, 49)));
                    }
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(49, ndevice, nCHNo));

                    // com holds this case's command numbers in the order they are appended to
                    // lComRWInf. It includes 42, which this case never assigns.
                    ushort[] com = new ushort[] { 42, 44, 45, 82, 83, 9, 10, 14, 77, 21, 25, 26, 22, 27, 28, 23, 29, 30, 24, 31, 32, 34, 35, 36, 37, 39, 40, 49, 61, 73, 97 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    // The same item is reused on every pass. Only nCom changes between additions.
                    for (int n = 0; n < com.Length; n++)
                    {
                        item.nCom = com[n];
                        lComRWInf.Add(item);
                    }
                    break;
                // UpSclRD caps key 9 at key 44. For example, 9 = 1500 with 44 = 1300 leaves 9 at
                // 1300, while 9 = 1200 stays as it is. Equal values are left unchanged.
                case EListType._UpSclRD:
                    if (DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] > DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)])
                    {
                        DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] = DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)];
                    }
                    // Key 9 is copied whether or not it was capped.
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(9, ndevice, nCHNo));
                    // LimitWhenChangeUpScale runs after the cap, so it sees key 9's final value.
                    LimitWhenChangeUpScale(ndevice, nCHNo);
                    break;
                // DnSclRD raises key 9 to at least key 45. For example, 9 = -300 with 45 = -200
                // becomes -200. It then calls the same LimitWhenChangeUpScale as the up-scale
                // case.
                case EListType._DnSclRD:
                    if (DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] < DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)])
                    {
                        DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] = DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)];
                    }
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(9, ndevice, nCHNo));
                    LimitWhenChangeUpScale(ndevice, nCHNo);
                    break;
                // TaniCFRD reloads the range from the UpRate/DnRate tables without checking
                // QTC42Ver or IsDCInput, so a DC input on a V200 device gets table values here
                // rather than 10000/-2000. Key 4 is not touched in this case.
                case EListType._TaniCFRD:
                    DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)] = (short)OCK.UDS.UpRate[ndevice, nCHNo - 1];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(44, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)] = (short)OCK.UDS.DnRate[ndevice, nCHNo - 1];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(45, ndevice, nCHNo));
                    // As in InputRD, channels 1 and 3 store the next channel's range (index nCHNo)
                    // under keys 82/83.
                    if (nCHNo == 1 || nCHNo == 3)
                    {
                        DataScreenSetting[Common.GetDicKey(82, ndevice, nCHNo)] = (short)OCK.UDS.UpRate[ndevice, nCHNo];
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(82, ndevice, nCHNo));
                        DataScreenSetting[Common.GetDicKey(83, ndevice, nCHNo)] = (short)OCK.UDS.DnRate[ndevice, nCHNo];
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(83, ndevice, nCHNo));
                    }
                    // The Com_Skc block matches InputRD's, with key 73 added.
                    DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] = Com_Skc[9];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(9, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(25, ndevice, nCHNo)] = Com_Skc[25];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(25, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(26, ndevice, nCHNo)] = Com_Skc[26];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(26, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(27, ndevice, nCHNo)] = Com_Skc[27];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(27, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(28, ndevice, nCHNo)] = Com_Skc[28];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(28, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(29, ndevice, nCHNo)] = Com_Skc[29];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(29, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(30, ndevice, nCHNo)] = Com_Skc[30];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(30, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(31, ndevice, nCHNo)] = Com_Skc[31];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(31, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(32, ndevice, nCHNo)] = Com_Skc[32];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(32, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(34, ndevice, nCHNo)] = Com_Skc[34];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(34, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(35, ndevice, nCHNo)] = Com_Skc[35];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(35, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(36, ndevice, nCHNo)] = Com_Skc[36];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(36, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(37, ndevice, nCHNo)] = Com_Skc[37];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(37, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(39, ndevice, nCHNo)] = Com_Skc[39];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(39, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(40, ndevice, nCHNo)] = Com_Skc[40];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(40, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(61, ndevice, nCHNo)] = Com_Skc[61];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(61, ndevice, nCHNo));
                    // Key 73 is set from Com_Skc and copied here, then overwritten by the derived
                    // value below and copied again. The derived value is the one left in
                    // DataScreenSetting.
                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = Com_Skc[73];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(73, ndevice, nCHNo));
                    DataScreenSetting[Common.GetDicKey(97, ndevice, nCHNo)] = Com_Skc[97];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(97, ndevice, nCHNo));
                    // The DC branch for keys 10/73 is the same as in InputRD: 250 for pre-V200
                    // devices, otherwise 250 or 25 depending on key 222.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        switch (QTC42Ver[ndevice])
                        {
                            case QTC1DeviceVer._QTC42_BeforeV200:
                                DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 250;
                                DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 250;
                                break;
                            default:
                                if (DataScreenSetting[Common.GetDicKey(222, ndevice, nCHNo)] == 0)
                                {
                                    DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 250;
                                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 250;
                                }
                                else
                                {
                                    DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 25;
                                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 25;
                                }
                                break;
                        }
                    }
                    else if (OCK.UDS.Sensor[ndevice, nCHNo - 1] <= 11 && DataScreenSetting[Common.GetDicKey(43, ndevice, nCHNo)] == 1)
                    {
                        // Unlike InputRD, the base-18 branch also requires Sensor[ndevice, nCHNo -
                        // 1] to be 11 or less. A sensor value of 15 with key 43 = 1 falls to the
                        // else branch and gets 10 × 10^digit.
                        DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = (short)(18 * Math.Pow(10, GetDigit(ndevice, nCHNo, 10)));
                        DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = (short)(18 * Math.Pow(10, GetDigit(ndevice, nCHNo, 73)));
                    }
                    else
                    {
                        // This branch covers non-DC inputs whose sensor is above 11, or whose key
                        // 43 is not 1.
                        DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = (short)(10 * Math.Pow(10, GetDigit(ndevice, nCHNo, 10)));
                        DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = (short)(10 * Math.Pow(10, GetDigit(ndevice, nCHNo, 73)));
                    }
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(10, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(73, ndevice, nCHNo));

                    // Keys 14, 77 and 21 to 24 use the same sensor-limited test as 10/73 in this
                    // case. The 18 values need a sensor value of 11 or less together with key 43 =
                    // 1.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        DataScreenSetting[Common.GetDicKey(14, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(77, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(21, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(22, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(23, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(24, ndevice, nCHNo)] = 10;
                    }
                    else if (OCK.UDS.Sensor[ndevice, nCHNo - 1] <= 11 && DataScreenSetting[Common.GetDicKey(43, ndevice, nCHNo)] == 1)
                    {
                        // This branch is reached only when the sensor value is at most 11 and key
                        // 43 is 1.
                        DataScreenSetting[Common.GetDicKey(14, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(77, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(21, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(22, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(23, ndevice, nCHNo)] = 18;
                        DataScreenSetting[Common.GetDicKey(24, ndevice, nCHNo)] = 18;
                    }
                    else
                    {
                        DataScreenSetting[Common.GetDicKey(14, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(77, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(21, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(22, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(23, ndevice, nCHNo)] = 10;
                        DataScreenSetting[Common.GetDicKey(24, ndevice, nCHNo)] = 10;
                    }
                    // The copies follow the assignments, as in InputRD.
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(14, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(77, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(21, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(22, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(23, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(24, ndevice, nCHNo));
                    // Key 49 follows the same pattern: 20 for DC, 36 × 10^digit for a sensor value
                    // of at most 11 with key 43 = 1, and otherwise 20 × 10^digit.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        DataScreenSetting[Common.GetDicKey(49, ndevice, nCHNo)] = 20;
                    }
                    else if (OCK.UDS.Sensor[ndevice, nCHNo - 1] <= 11 && DataScreenSetting[Common.GetDicKey(43, ndevice, nCHNo)] == 1)
                    {
                        // A digit count of 1 gives 360 here.
                        DataScreenSetting[Common.GetDicKey(49, ndevice, nCHNo)] = (short)(36 * Math.Pow(10, GetDigit(ndevice, nCHNo, 49)));
                    }
                    else
                    {
                        DataScreenSetting[Common.GetDicKey(49, ndevice, nCHNo)] = (short)(20 * Math.Pow(10, GetDigit(ndevice, nCHNo, 49)));
                    }
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(49, ndevice, nCHNo));
                    // com1 repeats InputRD's command list, including 42 and 73, in the same order.
                    ushort[] com1 = new ushort[] { 42, 44, 45, 82, 83, 9, 10, 14, 77, 21, 25, 26, 22, 27, 28, 23, 29, 30, 24, 31, 32, 34, 35, 36, 37, 39, 40, 49, 61, 73, 97 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    for (int n = 0; n < com1.Length; n++)
                    {
                        item.nCom = com1[n];
                        lComRWInf.Add(item);
                    }
                    break;
                // Alarm 1 takes keys 25/26 from Com_Skc, writing both before copying either. Its
                // list also names 17, which this case does not assign.
                case EListType._Alm1RD:
                    DataScreenSetting[Common.GetDicKey(25, ndevice, nCHNo)] = Com_Skc[25];
                    DataScreenSetting[Common.GetDicKey(26, ndevice, nCHNo)] = Com_Skc[26];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(25, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(26, ndevice, nCHNo));
                    ushort[] com2 = new ushort[] { 17, 25, 26 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    for (int n = 0; n < com2.Length; n++)
                    {
                        item.nCom = com2[n];
                        lComRWInf.Add(item);
                    }
                    break;
                // Alarm 2 takes keys 27/28 from Com_Skc. Its list adds 18 and 22, which this case
                // does not assign.
                case EListType._Alm2RD:
                    DataScreenSetting[Common.GetDicKey(27, ndevice, nCHNo)] = Com_Skc[27];
                    DataScreenSetting[Common.GetDicKey(28, ndevice, nCHNo)] = Com_Skc[28];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(27, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(28, ndevice, nCHNo));
                    ushort[] com3 = new ushort[] { 18, 22, 27, 28 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    // TimeOut is 250 for this case, against 300 in every other case that builds a
                    // list.
                    item.TimeOut = 250;
                    for (int n = 0; n < com3.Length; n++)
                    {
                        item.nCom = com3[n];
                        lComRWInf.Add(item);
                    }
                    break;
                // Alarm 3 takes keys 29/30 from Com_Skc. Its list also names 19.
                case EListType._Alm3RD:
                    DataScreenSetting[Common.GetDicKey(29, ndevice, nCHNo)] = Com_Skc[29];
                    DataScreenSetting[Common.GetDicKey(30, ndevice, nCHNo)] = Com_Skc[30];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(29, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(30, ndevice, nCHNo));
                    ushort[] com4 = new ushort[] { 19, 29, 30 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    for (int n = 0; n < com4.Length; n++)
                    {
                        item.nCom = com4[n];
                        lComRWInf.Add(item);
                    }
                    break;
                // Alarm 4 takes keys 31/32 from Com_Skc. Its list also names 20.
                case EListType._Alm4RD:
                    DataScreenSetting[Common.GetDicKey(31, ndevice, nCHNo)] = Com_Skc[31];
                    DataScreenSetting[Common.GetDicKey(32, ndevice, nCHNo)] = Com_Skc[32];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(31, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(32, ndevice, nCHNo));
                    ushort[] com5 = new ushort[] { 20, 31, 32 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    for (int n = 0; n < com5.Length; n++)
                    {
                        item.nCom = com5[n];
                        lComRWInf.Add(item);
                    }
                    break;
                // SeigyoDousa takes keys 63 to 66 from Com_Skc, all assigned before any is copied.
                case EListType._SeigyoDousa:
                    DataScreenSetting[Common.GetDicKey(63, ndevice, nCHNo)] = Com_Skc[63];
                    DataScreenSetting[Common.GetDicKey(64, ndevice, nCHNo)] = Com_Skc[64];
                    DataScreenSetting[Common.GetDicKey(65, ndevice, nCHNo)] = Com_Skc[65];
                    DataScreenSetting[Common.GetDicKey(66, ndevice, nCHNo)] = Com_Skc[66];

                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(63, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(64, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(65, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(66, ndevice, nCHNo));

                    // Commands 62 to 66 and 12 are appended first. The entry for command 4 follows
                    // after the loop, so it comes last in the list.
                    ushort[] com6 = new ushort[] { 62, 63, 64, 65, 66, 12 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    for (int n = 0; n < com6.Length; n++)
                    {
                        item.nCom = com6[n];
                        lComRWInf.Add(item);
                    }


                    // Key 4 is refreshed from Com_Skc after the list loop. It is not read in the
                    // test below.
                    DataScreenSetting[Common.GetDicKey(4, ndevice, nCHNo)] = Com_Skc[4];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(4, ndevice, nCHNo));

                    // This method never writes key 62, so its earlier value decides. When it
                    // equals 4, key 12 is forced to 0 and copied; otherwise key 12 is neither
                    // changed nor copied.
                    if (DataScreenSetting[Common.GetDicKey(62, ndevice, nCHNo)] == 4)
                    {
                        DataScreenSetting[Common.GetDicKey(12, ndevice, nCHNo)] = 0;
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(12, ndevice, nCHNo));
                    }
                    // item still holds the last nCom from the loop, so nCom is set to 4 explicitly
                    // before this entry is added.
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    item.nCom = 4;
                    lComRWInf.Add(item);
                    break;
                // EventInType refreshes only key 4 from Com_Skc and adds a single entry for
                // command 4.
                case EListType._EventInType:
                    DataScreenSetting[Common.GetDicKey(4, ndevice, nCHNo)] = Com_Skc[4];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(4, ndevice, nCHNo));
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    item.nCom = 4;
                    lComRWInf.Add(item);
                    break;
                // InputFunc does exactly the same as EventInType: key 4 from Com_Skc and one
                // command-4 entry.
                case EListType._InputFunc:
                    DataScreenSetting[Common.GetDicKey(4, ndevice, nCHNo)] = Com_Skc[4];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(4, ndevice, nCHNo));
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    item.nCom = 4;
                    lComRWInf.Add(item);
                    break;
                // OutFunc matches the two cases above: key 4 only.
                case EListType._OutFunc:
                    DataScreenSetting[Common.GetDicKey(4, ndevice, nCHNo)] = Com_Skc[4];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(4, ndevice, nCHNo));
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    item.nCom = 4;
                    lComRWInf.Add(item);
                    break;
                // Expansion is the one case that accepts channel 0.
                case EListType._Expansion:
                    short _nCHNo;
                    // A channel of 0 is mapped to 1, so Expansion with nCHNo 0 reads and writes
                    // the channel-1 key 4. Any other value is used as given.
                    if(nCHNo == 0)
                    {
                        _nCHNo = 1;
                    }
                    else
                    {
                        _nCHNo = (short)nCHNo;
                    }
                    // The write and the copy both use _nCHNo, so they refer to the same key.
                    DataScreenSetting[Common.GetDicKey(4, ndevice, _nCHNo)] = Com_Skc[4];
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(4, ndevice, _nCHNo));
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    item.nCom = 4;
                    lComRWInf.Add(item);
                    break;
                // IDTen rescales the existing keys 11/12 (and 74/75 on channels 1 and 3) by a
                // factor of ten in the direction set by key 70. It then applies a minimum of 1
                // when key 62 is 2.
                case EListType._IDTen:
                    // This method never writes key 70, so its earlier value decides: 0 divides by
                    // ten and any other value multiplies by ten.
                    if (DataScreenSetting[Common.GetDicKey(70, ndevice, nCHNo)] == 0)
                    {
                        // Integer division truncates toward zero: 125 becomes 12, 7 becomes 0, and
                        // -15 becomes -1. The result is narrowed back to short.
                        DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] / 10);
                        DataScreenSetting[Common.GetDicKey(12, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(12, ndevice, nCHNo)] / 10);
                        // Only channels 1 and 3 have the second pair 74/75 rescaled.
                        if (nCHNo == 1 || nCHNo == 3)
                        {
                            DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] / 10);
                            DataScreenSetting[Common.GetDicKey(75, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(75, ndevice, nCHNo)] / 10);
                        }
                    }
                    else
                    {
                        // The values are multiplied by ten here; the cap below bounds them from
                        // above only.
                        DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] * 10);
                        DataScreenSetting[Common.GetDicKey(12, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(12, ndevice, nCHNo)] * 10);
                        if (nCHNo == 1 || nCHNo == 3)
                        {
                            DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] * 10);
                            DataScreenSetting[Common.GetDicKey(75, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(75, ndevice, nCHNo)] * 10);
                        }
                        // Each value is capped at 20000 after the multiplication. For example,
                        // 2500 becomes 25000 and then 20000, while 1500 becomes 15000 and stays.
                        // There is no lower bound.
                        if (DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] > 20000)
                        {
                            DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] = 20000;
                        }
                        if (DataScreenSetting[Common.GetDicKey(12, ndevice, nCHNo)] > 20000)
                        {
                            DataScreenSetting[Common.GetDicKey(12, ndevice, nCHNo)] = 20000;
                        }
                        // The same 20000 cap applies to 74/75 on channels 1 and 3.
                        if (nCHNo == 1 || nCHNo == 3)
                        {
                            if (DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] > 20000)
                            {
                                DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] = 20000;
                            }
                            if (DataScreenSetting[Common.GetDicKey(75, ndevice, nCHNo)] > 20000)
                            {
                                DataScreenSetting[Common.GetDicKey(75, ndevice, nCHNo)] = 20000;
                            }
                        }
                    }
                    // Khi thời gian bằng 0 và kiểu điều khiển là 2 thì phải đặt thành 1
                    if (DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] == 0 && DataScreenSetting[Common.GetDicKey(62, ndevice, nCHNo)] == 2)
                    {
                        // This check runs after the rescale, so a value that division turned into
                        // 0 (for example 7 to 0) is raised to 1 when key 62 is 2.
                        DataScreenSetting[Common.GetDicKey(11, ndevice, nCHNo)] = 1;
                        // Key 11 is copied here and again with the general copies below. Both
                        // calls see the same value.
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(11, ndevice, nCHNo));
                    }
                    if (nCHNo == 1 || nCHNo == 3)
                    {
                        // The same minimum of 1 applies to key 74 on channels 1 and 3 under the
                        // same key-62 condition.
                        if (DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] == 0 && DataScreenSetting[Common.GetDicKey(62, ndevice, nCHNo)] == 2)
                        {
                            DataScreenSetting[Common.GetDicKey(74, ndevice, nCHNo)] = 1;
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(74, ndevice, nCHNo));
                        }
                    }
                    // Keys 11 and 12 are copied on every path, whether or not the minimum was
                    // applied.
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(11, ndevice, nCHNo));
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(12, ndevice, nCHNo));
                    if (nCHNo == 1 || nCHNo == 3)
                    {
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(74, ndevice, nCHNo));
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(75, ndevice, nCHNo));
                    }
                    // com7 lists 74 and 75 for every channel, though only channels 1 and 3 had
                    // them changed above.
                    ushort[] com7 = new ushort[] { 70, 11, 12, 74, 75 };
                    item.hundredsDigit = 1;
                    item.DataNo = 4;
                    item.TimeOut = 300;
                    for (int n = 0; n < com7.Length; n++)
                    {
                        item.nCom = com7[n];
                        lComRWInf.Add(item);
                    }
                    break;
                // PPbTen does anything only for a DC input on a device not marked
                // _QTC42_BeforeV200. In every other situation it leaves all keys alone and makes
                // no copy.
                case EListType._PPbTen:
                    if (QTC42Ver[ndevice] != QTC1DeviceVer._QTC42_BeforeV200 && OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        // Key 222 equal to 1 divides by ten. Any other value caps the keys and
                        // multiplies them by ten.
                        if (DataScreenSetting[Common.GetDicKey(222, ndevice, nCHNo)] == 1)
                        {
                            // Key 10 has no minimum: 57 becomes 5 and 5 becomes 0.
                            DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] / 10);
                            if (nCHNo == 1 || nCHNo == 3)
                            {
                                // Key 73 on channels 1 and 3 gets a minimum: any value below 10
                                // other than 0, negatives included, becomes 1. A value of 0 stays
                                // 0, and 10 or more is divided with truncation, so 57 becomes 5.
                                if (DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] < 10 && DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] != 0)
                                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 1;
                                else
                                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] / 10);
                            }
                        }
                        else
                        {
                            // Capping at 1000 before multiplying keeps the result at 10000 or
                            // less. For example, 1200 becomes 1000 and then 10000, and 350 becomes
                            // 3500.
                            if (DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] > 1000)
                            {
                                DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 1000;
                            }
                            DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] * 10);
                            if (nCHNo == 1 || nCHNo == 3)
                            {
                                // Key 73 gets the same cap and multiply, but only on channels 1
                                // and 3.
                                if (DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] > 1000)
                                {
                                    DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 1000;
                                }
                                DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] * 10);
                            }
                        }
                        // Key 10 is copied on both sub-paths. Key 73 is copied only on channels 1
                        // and 3, the only ones that changed it.
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(10, ndevice, nCHNo));
                        if (nCHNo == 1 || nCHNo == 3)
                        {
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(73, ndevice, nCHNo));
                        }
                    }
                    break;
                // These list types, and any other value, reach default and leave DataScreenSetting
                // unchanged.
                case EListType._WRITEALL:
                case EListType._OneKmk:
                case EListType._PID:
                case EListType._SeigyoONOFF:
                case EListType._AutoManuChange:
                case EListType._SIF_OneDevice:
                default:
                    break;
            }
        }
    }
}
