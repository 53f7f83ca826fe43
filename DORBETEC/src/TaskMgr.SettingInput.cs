/*
 * Works out the allowed lower and upper bounds and display digits for one setting item of a device
 * channel, then lets the user edit values through dialogs and sends or stores the results.
 * MakeRange reads a selector from bits of Com_Sbt for the item and picks a rule that draws on
 * static per-item limits, live item values in DataRD, and per-channel input data in OCK.UDS;
 * event-type items are passed on to GetEVTRange. The Tenkey dialogs carry the item number, channel
 * and device in their Tag fields, so the SettingChanged handlers can rebuild the dictionary key
 * and write the new value. The handlers either write it with Sendcomm.OneItemWrite or copy it into
 * the screen-setting, read and temporary dictionaries. SettingProc and the grid helpers turn a
 * grid column into a channel of 1 to 4 and a connected device, and SettingProc keeps a copy of
 * DataRD so a cancelled form can be undone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ShinkoComm_V205;
using TenKeyLibrary;

namespace DORBETEC
{
    public partial class TaskMgr
    {
        /// <summary>
        /// Lower/Upper Download Limit Get
        /// </summary>
        public RANGE MakeRange(int nEqNo, int nDeviceNo, int nCHNo, ushort nCom)
        {
            // Upper and lower start at zero and are never reset, so a selector with no matching
            // case (17, 18 or 31) yields a 0..0 range with only Digit filled in.
            RANGE result = default(RANGE);
            float upper = 0f;
            float lower = 0f;
            // Masking with 248 keeps bits 3 to 7, and with the low three bits already cleared a
            // right roll by 3 acts as a plain shift, giving 0..31. Example: Com_Sbt = 45 gives 45
            // & 248 = 40, and 40 shifted right by 3 is 5, which selects case 5.
            long sbtData = RollRight(Com_Sbt[(int)nCom] & 248, 3);
            // The check admits 0..30, so a selector of 31 skips the switch and falls through to
            // the zero range.
            if (sbtData <= 30L && sbtData >= 0L)
            {
                // Declared out here because the switch sections share one scope; only case 8 uses
                // it.
                int outputType;
                switch ((int)sbtData)
                {
                    // Selectors 0 and 1 use the fixed per-item limits in Com_Max and Com_Min, the
                    // same tables SettingProc loads.
                    case 0:
                    case 1:
                        upper = (float)Com_Max[(int)nCom];
                        lower = (float)Com_Min[(int)nCom];
                        break;
                    case 2:
                        // The range follows the current values of items 44 and 45 for the same
                        // device and channel, so it moves when those items change. Channel numbers
                        // are 1-based, which is why the OCK.UDS and OutPutTypeFlag arrays below
                        // are indexed with nCHNo - 1.
                        upper = (float)DataRD[Common.GetDicKey(44, nDeviceNo, nCHNo)];
                        lower = (float)DataRD[Common.GetDicKey(45, nDeviceNo, nCHNo)];
                        break;
                    case 3:
                        // A DC input and a sensor code above 11 get the same result: upper 10000,
                        // and lower 1 only when QTC42Ver for the device is non-zero and item 222
                        // equals 1, otherwise 10. Any other input uses the channel's InSpan as
                        // upper with lower 1.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 10000f;
                            if (QTC42Ver[nDeviceNo] == 0)
                            {
                                lower = 10f;
                            }
                            else if (DataRD[Common.GetDicKey(222, nDeviceNo, nCHNo)] == 1)
                            {
                                lower = 1f;
                            }
                            else
                            {
                                lower = 10f;
                            }
                        }
                        else if (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1] > 11)
                        {
                            upper = 10000f;
                            if (QTC42Ver[nDeviceNo] == 0)
                            {
                                lower = 10f;
                            }
                            else if (DataRD[Common.GetDicKey(222, nDeviceNo, nCHNo)] == 1)
                            {
                                lower = 1f;
                            }
                            else
                            {
                                lower = 10f;
                            }
                        }
                        else
                        {
                            upper = (float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                            lower = 1f;
                        }
                        break;
                    case 4:
                        // Item 70 picks the upper bound (0 gives 3600, anything else 20000). Item
                        // 62 picks the lower bound (2 gives 1, anything else 0).
                        if (DataRD[Common.GetDicKey(70, nDeviceNo, nCHNo)] == 0)
                        {
                            upper = 3600f;
                        }
                        else
                        {
                            upper = 20000f;
                        }

                        if (DataRD[Common.GetDicKey(62, nDeviceNo, nCHNo)] == 2)
                        {
                            lower = 1f;
                        }
                        else
                        {
                            lower = 0f;
                        }
                        break;
                    case 5:
                        // Same upper rule as case 4, but the lower bound is always 0.
                        if (DataRD[Common.GetDicKey(70, nDeviceNo, nCHNo)] == 0)
                        {
                            upper = 3600f;
                        }
                        else
                        {
                            upper = 20000f;
                        }

                        lower = 0f;
                        break;
                    case 6:
                        // The upper bound is 18000 only when the input is neither DC nor a sensor
                        // code above 11 and item 43 is non-zero; every other path gives 10000.
                        // Lower is fixed at 1.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 10000f;
                        }
                        else if (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1] > 11)
                        {
                            upper = 10000f;
                        }
                        else if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                        {
                            upper = 10000f;
                        }
                        else
                        {
                            upper = 18000f;
                        }

                        lower = 1f;
                        break;
                    case 7:
                        // Output type codes 4 through 9 raise the upper bound to 1050, any other
                        // code keeps 1000. The lower bound is the current value of item 16.
                        if (OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 5 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 4 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 6 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 7 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 8 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 9)
                        {
                            upper = 1050f;
                        }
                        else
                        {
                            upper = 1000f;
                        }

                        lower = (float)DataRD[Common.GetDicKey(16, nDeviceNo, nCHNo)];
                        break;
                    case 8:
                        // Mirror of case 7: the upper bound is the current value of item 15, and
                        // output types 4 through 9 lower the floor to -50 instead of 0.
                        upper = (float)DataRD[Common.GetDicKey(15, nDeviceNo, nCHNo)];
                        outputType = OutPutTypeFlag[nDeviceNo, nCHNo - 1];
                        if (outputType == 5 || outputType == 4 || outputType == 6 || outputType == 7 || outputType == 8 || outputType == 9)
                        {
                            lower = -50f;
                        }
                        else
                        {
                            lower = 0f;
                        }
                        break;
                    case 9:
                        // Same upper rule as case 6, but the lower bound is 0.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 10000f;
                        }
                        else if (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1] > 11)
                        {
                            upper = 10000f;
                        }
                        else if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                        {
                            upper = 10000f;
                        }
                        else
                        {
                            upper = 18000f;
                        }

                        lower = 0f;
                        break;
                    case 10:
                        // Selectors 10 to 13 pass the type code held in items 17, 18, 19 or 20 to
                        // GetEVTRange and return its result directly. Digit therefore comes from
                        // OCK.UDS.Digit, not from GetDigit.
                        return GetEVTRange(nEqNo, nDeviceNo, nCHNo, DataRD[Common.GetDicKey(17, nDeviceNo, nCHNo)]);
                    case 11:
                        return GetEVTRange(nEqNo, nDeviceNo, nCHNo, DataRD[Common.GetDicKey(18, nDeviceNo, nCHNo)]);
                    case 12:
                        return GetEVTRange(nEqNo, nDeviceNo, nCHNo, DataRD[Common.GetDicKey(19, nDeviceNo, nCHNo)]);
                    case 13:
                        return GetEVTRange(nEqNo, nDeviceNo, nCHNo, DataRD[Common.GetDicKey(20, nDeviceNo, nCHNo)]);
                    case 14:
                        // Heater type 2 or 4 gives 1000, any other type 200; lower is 0.
                        if ((HeaterTypeFlag[nDeviceNo] == 2) || (HeaterTypeFlag[nDeviceNo] == 4))
                        {
                            upper = 1000f;
                        }
                        else 
                        {
                            upper = 200f;
                        }

                        lower = 0f;
                        break;
                    case 15:
                        // A DC input gives 1500. Otherwise sensor codes 12 to 14 give 1500, codes
                        // 1, 7 and 11 give 1500 or 2700, and every other code, including those
                        // above 14, gives 150 or 270, with item 43 choosing the smaller value when
                        // it is 0.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 1500f;
                        }
                        else
                        {
                            switch (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1])
                            {
                                case 12:
                                case 13:
                                case 14:
                                    upper = 1500f;
                                    break;
                                case 1:
                                case 7:
                                case 11:
                                    if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                                    {
                                        upper = 1500f;
                                    }
                                    else
                                    {
                                        upper = 2700f;
                                    }
                                    break;
                                default:
                                    if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                                    {
                                        upper = 150f;
                                    }
                                    else
                                    {
                                        upper = 270f;
                                    }
                                    break;
                            }
                        }

                        lower = 0f;
                        break;
                    case 16:
                        // A symmetric range: plus or minus 1800 only when the input is neither DC
                        // nor a sensor code above 11 and item 43 is non-zero, plus or minus 1000
                        // in every other case.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 1000f;
                            lower = -1000f;
                        }
                        else if (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1] > 11)
                        {
                            upper = 1000f;
                            lower = -1000f;
                        }
                        else if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                        {
                            upper = 1000f;
                            lower = -1000f;
                        }
                        else
                        {
                            upper = 1800f;
                            lower = -1800f;
                        }
                        break;
                    case 19:
                        // One bound comes from the channel's UpRate in OCK.UDS and the other from
                        // item 45; case 20 uses the reverse pairing with item 44 and DnRate.
                        upper = (float)OCK.UDS.UpRate[nDeviceNo, nCHNo - 1];
                        lower = (float)DataRD[Common.GetDicKey(45, nDeviceNo, nCHNo)];
                        break;
                    case 20:
                        upper = (float)DataRD[Common.GetDicKey(44, nDeviceNo, nCHNo)];
                        lower = (float)OCK.UDS.DnRate[nDeviceNo, nCHNo - 1];
                        break;
                    case 21:
                        // Same branch layout as case 15 but with separate values: DC gives 50,
                        // sensors 1, 7 and 11 give 500 or 900, and others give 50 or 90, with item
                        // 43 choosing the smaller value when it is 0.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 50f;
                        }
                        else
                        {
                            switch (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1])
                            {
                                case 1:
                                case 7:
                                case 11:
                                    if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                                    {
                                        upper = 500f;
                                    }
                                    else
                                    {
                                        upper = 900f;
                                    }
                                    break;
                                default:
                                    if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                                    {
                                        upper = 50f;
                                    }
                                    else
                                    {
                                        upper = 90f;
                                    }
                                    break;
                            }
                        }

                        lower = 0f;
                        break;
                    case 22:
                        // DC input or a sensor code above 11 gives 10000. Sensors 1, 7 and 11 give
                        // 10000 or 18000, and other codes give 1000 or 1800, chosen by item 43.
                        // Lower is 1.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 10000f;
                        }
                        else if (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1] > 11)
                        {
                            upper = 10000f;
                        }
                        else
                        {
                            switch (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1])
                            {
                                case 1:
                                case 7:
                                case 11:
                                    if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                                    {
                                        upper = 10000f;
                                    }
                                    else
                                    {
                                        upper = 18000f;
                                    }
                                    break;
                                default:
                                    if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                                    {
                                        upper = 1000f;
                                    }
                                    else
                                    {
                                        upper = 1800f;
                                    }
                                    break;
                            }
                        }

                        lower = 1f;
                        break;
                    case 23:
                        // Lower is always 0. Upper is 10000 for DC or sensor codes above 11,
                        // otherwise the channel's InSpan.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            lower = 0f;
                            upper = 10000f;
                        }
                        else if (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1] > 11)
                        {
                            lower = 0f;
                            upper = 10000f;
                        }
                        else
                        {
                            lower = 0f;
                            upper = (float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                        }
                        break;
                    case 24:
                        // Same rule and values as case 16.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            upper = 1000f;
                            lower = -1000f;
                        }
                        else if (OCK.UDS.Sensor[nDeviceNo, nCHNo - 1] > 11)
                        {
                            upper = 1000f;
                            lower = -1000f;
                        }
                        else if (DataRD[Common.GetDicKey(43, nDeviceNo, nCHNo)] == 0)
                        {
                            upper = 1000f;
                            lower = -1000f;
                        }
                        else
                        {
                            upper = 1800f;
                            lower = -1800f;
                        }
                        break;
                    case 25:
                        {
                            int numOutputChannel;
                            // Channels 2 and 4 have a fixed upper bound of 1000. Channel 1 takes
                            // its upper bound from the output type of channel 2 (index 1), and
                            // channel 3 from channel 4 (index 3): 1050 for types 4 to 9, else
                            // 1000. For any other channel number upper stays 0.
                            switch (nCHNo)
                            {
                                case 2:
                                case 4:
                                    // Megapower Output
                                    upper = 1000;
                                    break;
                                case 1:
                                    // Heater Type Output (CH1)
                                    numOutputChannel = 2;
                                    if (OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 5 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 4 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 6 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 7 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 8 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 9)
                                    {
                                        upper = 1050f;
                                    }
                                    else
                                    {
                                        upper = 1000f;
                                    }
                                    break;
                                case 3:
                                    // Heater Type Output (CH3)
                                    numOutputChannel = 4;
                                    if (OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 5 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 4 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 6 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 7 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 8 || OutPutTypeFlag[nDeviceNo, numOutputChannel - 1] == 9)
                                    {
                                        upper = 1050f;
                                    }
                                    else
                                    {
                                        upper = 1000f;
                                    }
                                    break;
                            }
                            // The lower bound is the current value of item 80 for the requested
                            // channel, whichever branch set the upper bound.
                            lower = (float)DataRD[Common.GetDicKey(80, nDeviceNo, nCHNo)];
                            break;
                        }
                    case 26:
                        {
                            int outputChannelNum;
                            // Mirror of case 25: the upper bound is item 79. Channels 2 and 4
                            // floor at 0, and channels 1 and 3 use the output type of channels 2
                            // and 4 to choose -50 or 0. Any other channel keeps lower at 0.
                            upper = (float)DataRD[Common.GetDicKey(79, nDeviceNo, nCHNo)];
                            if (nCHNo == 2 || nCHNo == 4)
                            {
                                lower = 0;
                            }
                            else if (nCHNo == 1)
                            {
                                outputChannelNum = 2;
                                if (OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 5 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 4 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 6 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 7 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 8 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 9)
                                {
                                    lower = -50f;
                                }
                                else
                                {
                                    lower = 0f;
                                }
                            }
                            else if (nCHNo == 3)
                            {
                                outputChannelNum = 4;
                                if (OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 5 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 4 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 6 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 7 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 8 || OutPutTypeFlag[nDeviceNo, outputChannelNum - 1] == 9)
                                {
                                    lower = -50f;
                                }
                                else
                                {
                                    lower = 0f;
                                }
                            }
                            break;
                        }
                    case 27:
                        upper = (float)OCK.UDS.UpRate[nDeviceNo, nCHNo];
                        // The bounds are paired from item 83 with UpRate and from item 82 with
                        // DnRate.
                        lower = (float)DataRD[Common.GetDicKey(83, nDeviceNo, nCHNo)];
                        break;
                    case 28:
                        upper = (float)DataRD[Common.GetDicKey(82, nDeviceNo, nCHNo)];
                        lower = (float)OCK.UDS.DnRate[nDeviceNo, nCHNo];
                        break;
                    case 29:
                        // Upper is 10% of the span. For DC input the span is item 44 minus item
                        // 45: 1500 and 500 give (1500 - 500) * 10 / 100 = 100. Otherwise the span
                        // is InSpan: 1372 gives 137.2. Lower is 0.
                        if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                        {
                            float inputC = DataRD[Common.GetDicKey(44, nDeviceNo, nCHNo)];
                            float outputZ = DataRD[Common.GetDicKey(45, nDeviceNo, nCHNo)];
                            upper = (inputC - outputZ) * 10f / 100f;
                        }
                        else
                        {
                            upper = (float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1] * 10f / 100f;
                        }

                        lower = 0f;
                        break;
                    case 30:
                        // Output types 4 to 9 give -50..1050, any other type gives 0..1000.
                        if (OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 5 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 4 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 6 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 7 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 8 || OutPutTypeFlag[nDeviceNo, nCHNo - 1] == 9)
                        {
                            upper = 1050f;
                            lower = -50f;
                        }
                        else
                        {
                            upper = 1000f;
                            lower = 0f;
                        }
                        break;
                }
            }
            result.Upper = upper;
            result.Lower = lower;
            // Every non-event path, including out-of-range selectors, takes its digit count from
            // GetDigit for the item.
            result.Digit = GetDigit(nDeviceNo, nCHNo, nCom);
            return result;
        }

        /// <summary>
        /// Gives the bound pair for an event item from its type code. DC inputs derive bounds from
        /// items 44 and 45 (InC, OutZ), other inputs from the channel's InSpan, UpRate or DnRate.
        /// Type codes outside 0..12 leave a 0..0 range.
        /// </summary>
        private RANGE GetEVTRange(int nEqNo, int nDeviceNo, int nCHNo, short sEVTType)
        {
            RANGE result = default(RANGE);
            float upper = 0f;
            float lower = 0f;
            // Both values are read up front because most DC branches below need their difference.
            float InC = DataRD[Common.GetDicKey(44, nDeviceNo, nCHNo)];
            float OutZ = DataRD[Common.GetDicKey(45, nDeviceNo, nCHNo)];
            float limitValue;
            switch (sEVTType)
            {
                // Types 0 to 2 get a range symmetric about zero, sized by the span.
                case 0:
                case 1:
                case 2:
                    if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                    {
                        // For devices at _QTC42_FromV200 the bounds are clamped to the signed
                        // 16-bit range. Example: InC = 50000 and OutZ = -10000 give 60000, so
                        // upper becomes 32767 and lower -32768. Other versions use the difference
                        // unclamped.
                        if (QTC42Ver[nDeviceNo] == QTC1DeviceVer._QTC42_FromV200)
                        {
                            limitValue = InC - OutZ;
                            if (limitValue > 32767f)
                            {
                                limitValue = 32767f;
                            }
                            upper = limitValue;
                            limitValue = -(InC - OutZ);
                            if (limitValue < -32768f)
                            {
                                limitValue = -32768f;
                            }
                            lower = limitValue;
                        }
                        else
                        {
                            upper = InC - OutZ;
                            lower = -(InC - OutZ);
                        }
                    }
                    else
                    {
                        upper = (float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                        lower = -(float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                    }
                    break;
                // Types 3 and 4 get a one-sided range from 0 up to the span, with the same 32767
                // clamp for _QTC42_FromV200.
                case 3:
                case 4:
                    if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                    {
                        lower = 0f;
                        if (QTC42Ver[nDeviceNo] == QTC1DeviceVer._QTC42_FromV200)
                        {
                            limitValue = InC - OutZ;
                            if (limitValue > 32767f)
                            {
                                limitValue = 32767f;
                            }
                            upper = limitValue;
                        }
                        else
                        {
                            upper = InC - OutZ;
                        }
                    }
                    else
                    {
                        upper = (float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                        lower = 0f;
                    }
                    break;
                // Types 5 and 6 use absolute limits, not a span: InC and OutZ themselves for DC
                // input, otherwise the channel's UpRate and DnRate.
                case 5:
                case 6:
                    if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                    {
                        upper = InC;
                        lower = OutZ;
                    }
                    else
                    {
                        upper = (float)OCK.UDS.UpRate[nDeviceNo, nCHNo - 1];
                        lower = (float)OCK.UDS.DnRate[nDeviceNo, nCHNo - 1];
                    }
                    break;
                // Types 7 and 8 follow the same symmetric, clamped rule as types 0 to 2.
                case 7:
                case 8:
                    if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                    {
                        if (QTC42Ver[nDeviceNo] == QTC1DeviceVer._QTC42_FromV200)
                        {
                            limitValue = InC - OutZ;
                            if (limitValue > 32767f)
                            {
                                limitValue = 32767f;
                            }
                            upper = limitValue;
                            limitValue = -(InC - OutZ);
                            if (limitValue < -32768f)
                            {
                                limitValue = -32768f;
                            }
                            lower = limitValue;
                        }
                        else
                        {
                            upper = InC - OutZ;
                            lower = -(InC - OutZ);
                        }
                    }
                    else
                    {
                        upper = (float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                        lower = -(float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                    }
                    break;
                // Types 9 to 12 follow the same one-sided rule as types 3 and 4.
                case 9:
                case 10:
                case 11:
                case 12:
                    if (OCK.UDS.IsDCInput[nDeviceNo, nCHNo - 1])
                    {
                        lower = 0f;
                        if (QTC42Ver[nDeviceNo] == QTC1DeviceVer._QTC42_FromV200)
                        {
                            limitValue = InC - OutZ;
                            if (limitValue > 32767f)
                            {
                                limitValue = 32767f;
                            }
                            upper = limitValue;
                        }
                        else
                        {
                            upper = InC - OutZ;
                        }
                    }
                    else
                    {
                        upper = (float)OCK.UDS.InSpan[nDeviceNo, nCHNo - 1];
                        lower = 0f;
                    }
                    break;
            }
            result.Upper = upper;
            result.Lower = lower;
            // Event ranges take their digits from the channel entry in OCK.UDS.Digit, not from
            // GetDigit.
            result.Digit = OCK.UDS.Digit[nDeviceNo, nCHNo - 1];
            return result;
        }

        public void SettingProcHighLowUnit32Value(ushort nCom, int ColNo, Control owner)
        {
            Tenkey tenkey;
            TenKey.TenKeyDataInfor infor = new TenKey.TenKeyDataInfor();
            infor.Title = Properties.Resources.SettingDisp_000_formSettingDisp;
            infor.DispMpde = TenKey.EDispMode.MODE_DEC;
            infor.DecimalPoint = 0;
            // The grid column gives the channel (1..4) and, through OCK.Connectdevice, the device;
            // the two helpers at the end of this class show how.
            ushort hundredsdigit = (ushort)GetHundredDigitFromDatagridviewcell(nCom, ColNo);
            ushort nDeviceNo = (ushort)GetDeviceFromDatagridviewcell(nCom, ColNo);
            // The value spans two adjacent 16-bit items, nCom and nCom + 1, under the same device
            // and channel.
            string high_dicKey = Common.GetDicKey(nCom, nDeviceNo, hundredsdigit);
            string low_dicKey = Common.GetDicKey((ushort)(nCom + 1), nDeviceNo, hundredsdigit);
            // DataRD holds shorts, so the ushort cast reads a stored -1 as 65535. This keeps both
            // halves unsigned before they are combined.
            ushort low_int = (ushort)DataRD[high_dicKey];
            ushort high_int = (ushort)DataRD[low_dicKey];
            // The word at item nCom is multiplied by 65536, so it forms the upper half. Example: 1
            // at nCom and 34464 at nCom + 1 give 65536 + 34464 = 100000.
            uint all_int = low_int * 65536u + high_int;
            // The handler only receives the event args, so the item number, channel and device
            // travel in Tag1, Tag2 and Tag3.
            infor.Tag1 = nCom;
            infor.Tag2 = hundredsdigit;
            infor.CurrentValue = (double)all_int;
            infor.Tag3 = nDeviceNo;
            // 4294967295 is the largest uint, so the dialog cannot yield a value that overflows
            // the uint cast in tenkey_SettingChanged.
            infor.HighLimit = 4.294967295E+09;
            infor.LowLimit = 0.0;
            tenkey = new Tenkey(this, infor);
            // The handler is attached before ShowDialog, so a confirmed entry reaches
            // tenkey_SettingChanged.
            tenkey.SettingChanged += new Tenkey.SettingEventHandler(tenkey_SettingChanged);
            tenkey.ShowDialog();
            tenkey = null;
        }

        public void SettingProcUnit32Value(ushort nCom, Control owner)
        {
            Tenkey tenkey;
            TenKey.TenKeyDataInfor infor = new TenKey.TenKeyDataInfor();
            infor.Title = Properties.Resources.SettingDisp_000_formSettingDisp;
            infor.DispMpde = TenKey.EDispMode.MODE_DEC;
            infor.DecimalPoint = 0;
            // The channel is fixed at 1 and the device is taken from grid column 1, so this edit
            // always targets the first channel of the first column's device.
            ushort hundredsdigit = 1;
            int columnNo = 1;
            ushort nDeviceNo = (ushort)GetDeviceFromDatagridviewcell(nCom, columnNo);
            string dicKey = Common.GetDicKey(nCom, nDeviceNo, hundredsdigit);
            // One 16-bit item read as unsigned; a stored -1 appears as 65535, matching the
            // 0..65535 limits below.
            ushort data = (ushort)DataRD[dicKey];
            ushort low_int = data;
            // Tag3 is not set here; tenkey_QMCSettingChanged always uses device 0.
            infor.Tag1 = nCom;
            infor.Tag2 = hundredsdigit;
            infor.CurrentValue = low_int;
            infor.HighLimit = 65535.0;
            infor.LowLimit = 0.0;
            tenkey = new Tenkey(this, infor);
            tenkey.SettingChanged += new Tenkey.SettingEventHandler(tenkey_QMCSettingChanged);
            tenkey.ShowDialog();
            tenkey = null;
        }

        /// <summary>
        /// Writes a confirmed 32-bit value back as two 16-bit items. It acts only when the dialog
        /// returned OK, the value changed, the data state is _QMCFile and the item is 148 or 150.
        /// Any exception is swallowed, so a failed write leaves no message.
        /// </summary>
        private void tenkey_SettingChanged(object sender, TenKey.SettingChangeEventArgs e)
        {
            try
            {
                if (e.ResultOk)
                {
                    uint newValue = (uint)e.dataInfor.NewValue;
                    ushort nCom = (ushort)e.dataInfor.Tag1;
                    ushort hundredsdigit = (ushort)e.dataInfor.Tag2;
                    ushort nDeviceNo = (ushort)e.dataInfor.Tag3;
                    int connectno = OCK.ConnectNo;
                    // Comparing the old and new values skips the write when the user confirms the
                    // same number.
                    if ((uint)e.dataInfor.CurrentValue != newValue)
                    {
                        if (RDFStat == ERDFs._QMCFile)
                        {
                            if (nCom == 148)
                            {
                                // Item 148 or 150 receives value / 65536 and the next item value %
                                // 65536. Example: 100000 sends 1 as "0001" to 148, then 34464 as
                                // "86A0" to 149.
                                if (newValue > 65535u)
                                {
                                    uint lowint = newValue / 65536u;
                                    uint highint = newValue % 65536u;
                                    // Prefixing four zeros and keeping the right four characters
                                    // makes each word exactly four hex characters wide.
                                    string txt = API.Right("0000" + API.ToHex(lowint, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                    // The item number is reassigned so the second OneItemWrite
                                    // goes to the following item, the lower half of the value.
                                    nCom = 149;
                                    txt = API.Right("0000" + API.ToHex(highint, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                }
                                else
                                {
                                    // For values up to 65535 the upper word is written as "0000",
                                    // so a leftover upper half from an earlier larger value is
                                    // cleared.
                                    uint lowint = 0u;
                                    string txt = API.Right("0000" + API.ToHex(lowint, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                    nCom = 149;
                                    txt = API.Right("0000" + API.ToHex(newValue, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                }
                            }
                            else if (nCom == 150)
                            {
                                // Same two-word split as for item 148, aimed at items 150 and 151.
                                if (newValue > 65535u)
                                {
                                    uint lowint = newValue / 65536u;
                                    uint highint = newValue % 65536u;
                                    string txt = API.Right("0000" + API.ToHex(lowint, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                    nCom = 151;
                                    txt = API.Right("0000" + API.ToHex(highint, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                }
                                else
                                {
                                    uint lowint = 0u;
                                    string txt = API.Right("0000" + API.ToHex(lowint, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                    nCom = 151;
                                    txt = API.Right("0000" + API.ToHex(newValue, 4), 4);
                                    Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies a confirmed 16-bit value to device 0. With a QMC file loaded it sends the value
        /// to the device. Otherwise, when QMC1MTTypeFlag is set, it stores the value in the local
        /// dictionaries. Exceptions are printed to the console, not raised.
        /// </summary>
        private void tenkey_QMCSettingChanged(object sender, TenKey.SettingChangeEventArgs e)
        {
            try
            {
                if (e.ResultOk)
                {
                    // A 16-bit value is enough here, since SettingProcUnit32Value caps the dialog
                    // at 65535.
                    ushort newValue = (ushort)e.dataInfor.NewValue;
                    Console.WriteLine(newValue.ToString());
                    ushort nCom = (ushort)e.dataInfor.Tag1;
                    ushort hundredsdigit = (ushort)e.dataInfor.Tag2;
                    ushort nDeviceNo = 0;
                    int connectno = OCK.ConnectNo;

                    // The ushort cast on both sides means an unchanged value causes no write and
                    // no dictionary update.
                    if ((ushort)e.dataInfor.CurrentValue != newValue)
                    {
                        if (RDFStat == ERDFs._QMCFile)
                        {
                            string txt = API.Right("0000" + API.ToHex(newValue, 4), 4);
                            // QMC file is only data to DeviceNo=0 because there are only 1 device data.
                            Sendcomm.OneItemWrite(connectno, nCom, nDeviceNo, hundredsdigit, 1, txt, true, false, true);
                        }
                        else if (QMC1MTTypeFlag)
                        {
                            // The first edit on device 0 seeds DataScreenSetting for every
                            // single-device item on channels 1 to 4 from whichever dictionary
                            // matches the device's current data state. This must happen before the
                            // new value is stored below, or the seeding would overwrite it.
                            if (RDFStat_EachQTCDevice[nDeviceNo] != ERDFs._ScreenSettingValue)
                            {
                                string dicKey = "";
                                List<ComRWInf> comList = GetItemList(EListType._AllRD_1Device, 0);
                                int j;
                                for (j = 0; j < comList.Count; j++)
                                {
                                    ushort wResNo = comList[j].nCom;
                                    ushort k;
                                    // k runs over channels 1 to 4, the same range that
                                    // GetHundredDigitFromDatagridviewcell produces.
                                    for (k = 1; k <= 4; k += 1)
                                    {
                                        dicKey = Common.GetDicKey(wResNo, nDeviceNo, k);
                                        switch (RDFStat_EachQTCDevice[nDeviceNo])
                                        {
                                            case ERDFs._CopyData:
                                                DataScreenSetting[dicKey] = DataCopy[dicKey];
                                                break;
                                            case ERDFs._ReadFile:
                                                DataScreenSetting[dicKey] = DataRead[dicKey];
                                                break;
                                            case ERDFs._NoneFile:
                                                DataScreenSetting[dicKey] = DataDefaut[dicKey];
                                                break;
                                            case ERDFs._QMCFile:
                                                DataScreenSetting[dicKey] = DataRD[dicKey];
                                                break;
                                        }
                                    }
                                }
                                // Both the global and the per-device state switch to
                                // _ScreenSettingValue, so later edits skip the seeding loop.
                                RDFStat = ERDFs._ScreenSettingValue;
                                RDFStat_EachQTCDevice[nDeviceNo] = ERDFs._ScreenSettingValue;
                            }
                            string Key;
                            Key = Common.GetDicKey(nCom, nDeviceNo, hundredsdigit);
                            // The value is stored as a short, so 40000 becomes -25536. Readers
                            // that cast back to ushort, as SettingProcUnit32Value does, recover
                            // 40000.
                            DataScreenSetting[Key] = (short)newValue;
                            DataRD[Key] = (short)newValue;
                            DataTemporary[Key] = (short)newValue;
                            // DataTemporary is copied across DataRD for all items, so DataRD and
                            // DataTemporary agree after the edit, and the other devices are then
                            // brought in line.
                            DictionaryCopy(DataTemporary, DataRD, GetItemList(EListType._AllRD, 0));
                            DictionaryCopyForMultiDeviceWithDifferentRDFStat();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void SettingProc(int nEqNo, int RowNo, int ColNo, Control owner)
        {
            ushort ComNo;
            string dicKey = string.Empty;
            // The item number is looked up with ColNo - 1, while the channel and device helpers
            // take ColNo unchanged.
            ComNo = (ushort)GetComNoFromDatagridviewcell(SelectedNodeNo, RowNo, ColNo - 1);
            ushort HundredDigit = (ushort)GetHundredDigitFromDatagridviewcell(ComNo, ColNo);
            ushort nDeviceNo = (ushort)GetDeviceFromDatagridviewcell(ComNo, ColNo);
            // Channels 3 and 4 are refused for devices without QTC1CH4Flg, except when node 8 is
            // selected.
            if (!QTC1CH4Flg[nDeviceNo] && HundredDigit >= 3 && SelectedNodeNo != 8)
            {
                return;
            }
            dicKey = Common.GetDicKey(ComNo, nDeviceNo, HundredDigit);
            RANGE range = default(RANGE);
            range.Lower = Com_Min[ComNo];
            range.Upper = Com_Max[ComNo];
            formSettingDisp formVal = new formSettingDisp(this);
            formVal.DispMode = formSettingDisp.EDispMode.VALUE;
            formVal.EqNo = nEqNo;
            formVal.DvNo = nDeviceNo;
            formVal.nCom = ComNo;
            formVal.CHNo = HundredDigit;
            // The dialog edits DataRD directly. This copy with DataTemporary, paired with the
            // reversed copy on Cancel, lets a cancelled dialog restore every item.
            DictionaryCopy(DataRD, DataTemporary, GetItemList(EListType._AllRD, 0));
            DictionaryCopyForMultiDeviceWithDifferentRDFStat(); // If ScreenSetting is none for other device
            // ParaCheck takes a 0-based channel, hence HundredDigit - 1.
            ParaCheck(nDeviceNo, HundredDigit - 1);        // Parameter consistency check

            formVal.CurrentValue = DataRD[dicKey];
            var res = formVal.ShowDialog(owner);
            if (res == DialogResult.Cancel)
            {
                // Cancel restores DataRD from DataTemporary, then reruns the consistency check so
                // dependent values match the restored data.
                DictionaryCopy(DataTemporary, DataRD, GetItemList(EListType._AllRD, 0));
                ParaCheck(nDeviceNo, HundredDigit - 1);        // Parameter consistency check
                return;
            }
            // Any confirmed result requests a sub-display refresh, and item 179 also raises the
            // two module-number update flags.
            SubDispUpdateReq = true;
            if (ComNo == 179)
            {
                UpdateComModuleNoFlg_SIF = true;
                UpdateComModuleNoFlg_MainForm = true;
            }
        }

        /// <summary>
        /// Columns cycle through channels 1 to 4 in blocks of four. Example: column 6 gives (5 % 4)
        /// + 1 = 2. Column 0 gives (-1 % 4) + 1 = 0, because C# remainders keep the sign of the
        /// dividend.
        /// </summary>
        public int GetHundredDigitFromDatagridviewcell(ushort ComNo, int ColNo)
        {
            int HundredDigit = (ColNo - 1) % 4 + 1;
            return HundredDigit;
        }

        /// <summary>
        /// Items 171 to 221 belong to device 0 whatever the column. Other items use the column's
        /// block of four as an index into OCK.Connectdevice: column 6 gives 5 / 4 = 1, so
        /// Connectdevice[1] is returned.
        /// </summary>
        public int GetDeviceFromDatagridviewcell(ushort ComNo, int ColNo)
        {
            int DeviceNo;
            if (ComNo >= 171 && ComNo <= 221)
            {
                DeviceNo = 0;
                return DeviceNo;
            }
            DeviceNo = (ColNo - 1) / 4;
            return OCK.Connectdevice[DeviceNo];
        }

        /// <summary>
        /// Maps an item number to the prefix of its selection-text resource names. Items not listed
        /// return an empty string.
        /// </summary>
        public string GetResourceSelectTextFromComNo(ushort nCom)
        {
            string resources = "";
            switch (nCom)
            {
                case 5:
                    resources = "Select_Main_AT_";
                    break;
                case 7:
                    resources = "Select_Main_AutoManu_";
                    break;
                case 56:
                    resources = "Select_Main_EventInType_";
                    break;
                case 59:
                    resources = "Select_Main_InputFunc_";
                    break;
                case 62:
                    resources = "Select_Main_PIDType_";
                    break;
                case 72:
                    resources = "Select_Main_OutFunc_";
                    break;
                case 89:
                    resources = "Select_Main_Expansion_";
                    break;
            }
            return resources;
        }
    }
}
