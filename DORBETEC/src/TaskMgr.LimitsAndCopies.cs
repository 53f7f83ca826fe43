/*
 * Keeps per-device, per-channel settings consistent while the user edits and copies them, and
 * saves and loads them as a text file. The settings live in several short-valued dictionaries
 * keyed by Common.GetDicKey(item, device, channel). The scale-change limiters read the upscale
 * (item 44) and downscale (item 45) entries of DataScreenSetting, pull dependent alarm values back
 * into range, and mirror each change into DataRD and DataTemporary. RDFStat and the 16-entry
 * RDFStat_EachQTCDevice choose which source dictionary feeds DataRD: one bulk copy when every
 * device shares the global state, otherwise device by device. Instrument copies, channel copies
 * and file loads edit those sources, reset the device states and rerun that refresh;
 * LimitDataToWrite clamps DataRD per channel before a write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Runtime;

using System.IO;
using System.Text;



#region ---------- Namespace ----------
#endregion


namespace DORBETEC
{
    /// <summary>
    /// TaskMgrクラス
    /// </summary>
    public partial class TaskMgr
    {
        #region ---------- Functions ----------

        /// <summary>
        /// To limit the Data when change up scale value.
        /// </summary>
        /// <param name="ndevice">Device number.</param>
        /// <param name="nCHNo">Ch number.</param>
        private void LimitWhenChangeUpScaleValue(int ndevice, int nCHNo, UInt16 AlarmTypeCom, UInt16 AlarmValueCom)
        {
            short compValue;
            short UpValue = DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)];
            short DownValue = DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)];
            // The span is computed in int so the subtraction of two shorts cannot wrap, then
            // clamped to the short range. Example: an upscale of 20000 and a downscale of -20000
            // give 40000, which is cut to 32767.
            int diffValue = UpValue - DownValue;
            if (diffValue > Int16.MaxValue)
            {            //overflow -> 32767
                diffValue = Int16.MaxValue;
            }
            else if (diffValue < Int16.MinValue)
            {            //overflow -> -32768
                diffValue = Int16.MinValue;
            }

            // The alarm type stored under AlarmTypeCom decides how the value under AlarmValueCom
            // is bounded. A type not listed below leaves the value untouched. Only a value that
            // moves is written back, and each such write is mirrored into DataRD and DataTemporary
            // by CopyFromDataScreenSettingToDataRD.
            switch (DataScreenSetting[Common.GetDicKey(AlarmTypeCom, ndevice, nCHNo)])
            {
                case 5:
                case 6:
                    #region A20
                    // Types 5 and 6 get an upper bound only. For a DC input the bound is the
                    // upscale itself; otherwise it is the channel's UpRate entry cast to short.
                    // Example: DC input, upscale 1500, alarm value 1800 → the alarm value becomes
                    // 1500.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        compValue = DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)];    //upscale 
                    }
                    else
                    {
                        compValue = (short)OCK.UDS.UpRate[ndevice, nCHNo - 1];
                    }

                    // Only a value above the bound is lowered. A value at or below it is kept and
                    // nothing is mirrored.
                    if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] > compValue)
                    {
                        DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = compValue;
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                    }
                    #endregion
                    break;

                case 0:
                case 1:
                case 2:
                case 7:
                case 8:
                    #region A20
                    // Types 0, 1, 2, 7 and 8 are held within plus or minus the span, and only for
                    // DC inputs; a non-DC channel is left alone. Example: upscale 1000 and
                    // downscale 200 give a span of 800, so an alarm value of 900 becomes 800 and
                    // one of -900 becomes -800.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1]) //input_type
                    {
                        compValue = (short)diffValue;
                        if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] > compValue)
                        {
                            DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = compValue;
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                        }
                        else if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] < (short)(compValue * -1))
                        {
                            DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = (short)(compValue * -1);
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                        }
                    }
                    #endregion
                    break;

                case 3:
                case 4:
                case 9:
                case 10:
                case 11:
                case 12:
                    #region A20
                    // Types 3, 4 and 9 to 12 on a DC input are capped at the span from above only.
                    // A negative value of any size is kept.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        compValue = (short)diffValue;
                        if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] > compValue)
                        {
                            DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = compValue;
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                        }
                    }
                    #endregion
                    break;
            }
        }


        /// <summary>
        /// To limit the Data when change up scale value.
        /// </summary>
        /// <param name="ndevice">Device number.</param>
        /// <param name="nCHNo">Ch number.</param>
        private void LimitWhenChangeUpScale(int ndevice, int nCHNo)
        {
            // These two reads feed only the item 97 band computed below; each of the eight calls
            // reads the scales again for itself.
            short UpValue = DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)];
            short DownValue = DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)];

            // Each call bounds one alarm value by its alarm type. Items 17 to 20 each govern two
            // values: 25/26, 27/28, 29/30 and 31/32. None of the calls writes items 44 or 45, so
            // every call sees the same scales whatever the order.
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 17, 25);
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 17, 26);
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 18, 27);
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 18, 28);
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 19, 29);
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 19, 30);
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 20, 31);
            LimitWhenChangeUpScaleValue(ndevice, nCHNo, 20, 32);

            if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
            {   //DC
                // For a DC input, item 97 is capped at a tenth of the span, using integer math
                // that truncates toward zero. Example: upscale 1000 and downscale 0 give
                // 1000*10/100 = 100, so a stored 150 becomes 100 while 80 is kept.
                int diffValue = (UpValue - DownValue) * 10 / 100;   //the difference between up-scale and down-scale
                // The cast cannot wrap, because a tenth of the widest possible span of 65535 is
                // 6553.
                short val = (short)diffValue;
                if (DataScreenSetting[Common.GetDicKey(97, ndevice, nCHNo)] > val)
                {
                    DataScreenSetting[Common.GetDicKey(97, ndevice, nCHNo)] = val;
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(97, ndevice, nCHNo));
                }
            }
        }

        /// <summary>
        /// To limit the Data when change DownScale value.
        /// </summary>
        /// <param name="ndevice">Device number.</param>
        /// <param name="nCHNo">Ch number.</param>
        private void LimitWhenChangeDownScaleValue(int ndevice, int nCHNo)
        {
            short UpValue = DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)];
            short DownValue = DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)];

            // This is the down-scale counterpart of LimitWhenChangeUpScale. It runs the same eight
            // alarm pairs through the four-argument overload below, then applies the same
            // tenth-of-span cap to item 97 for DC inputs.
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 17, 25);
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 17, 26);
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 18, 27);
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 18, 28);
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 19, 29);
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 19, 30);
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 20, 31);
            LimitWhenChangeDownScaleValue(ndevice, nCHNo, 20, 32);

            if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
            {   //DC
                int diffValue = (UpValue - DownValue) * 10 / 100;   //the difference between up-scale and down-scale
                short val = (short)diffValue;
                if (DataScreenSetting[Common.GetDicKey(97, ndevice, nCHNo)] > val)
                {
                    DataScreenSetting[Common.GetDicKey(97, ndevice, nCHNo)] = val;
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(97, ndevice, nCHNo));
                }
            }

        }

        /// <summary>
        /// To limit the ranges of the data when change down scale value.
        /// </summary>
        /// <param name="ndevice">Device number.</param>
        /// <param name="nCHNo">Ch number.</param>
        private void LimitWhenChangeDownScaleValue(int ndevice, int nCHNo, UInt16 AlarmTypeCom, UInt16 AlarmValueCom)
        {
            short compValue;
            short UpValue = DataScreenSetting[Common.GetDicKey(44, ndevice, nCHNo)];
            short DownValue = DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)];
            // The span is computed in int and capped at 32767, as in the up-scale version.
            int diffValue = UpValue - DownValue;
            if (diffValue > Int16.MaxValue)
            {            //overflow -> 32767
                diffValue = Int16.MaxValue;
            }

            switch (DataScreenSetting[Common.GetDicKey(AlarmTypeCom, ndevice, nCHNo)])
            {
                case 5:
                case 6:
                    #region A20
                    // Types 5 and 6 get a lower bound only. For a DC input the bound is the
                    // downscale; otherwise it is the channel's DnRate entry cast to short. An
                    // alarm value below the bound is raised to it.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])  //input_type
                    {
                        compValue = DataScreenSetting[Common.GetDicKey(45, ndevice, nCHNo)];    //downscale     
                    }
                    else
                    {
                        compValue = (short)OCK.UDS.DnRate[ndevice, nCHNo - 1];
                    }
                    if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] < compValue)
                    {
                        DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = compValue;
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                    }
                    #endregion
                    break;

                case 0:
                case 1:
                case 2:
                case 7:
                case 8:
                    #region A20
                    // For a DC input the value is held within plus or minus the span, testing the
                    // lower bound first. Example: with a span of 500, -700 becomes -500 and 650
                    // becomes 500.
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1]) //input_type
                    {
                        compValue = (short)diffValue;
                        if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] < compValue * -1)
                        {
                            DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = (short)(compValue * -1);
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                        }
                        else if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] > compValue)
                        {
                            DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = compValue;
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                        }
                    }
                    #endregion
                    break;

                case 3:
                case 4:
                case 9:
                case 10:
                case 11:
                case 12:
                    #region A20
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])  //input_type
                    {
                        // Types 3, 4 and 9 to 12 are capped at the span from above only, exactly
                        // as in LimitWhenChangeUpScaleValue.
                        compValue = (short)diffValue;
                        if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] > compValue)
                        {
                            DataScreenSetting[Common.GetDicKey(AlarmValueCom, ndevice, nCHNo)] = compValue;
                            CopyFromDataScreenSettingToDataRD(Common.GetDicKey(AlarmValueCom, ndevice, nCHNo));
                        }
                    }
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// To set the copy data from FormData to RD model.
        /// </summary>
        /// <param name="_szkey"></param>
        public void CopyFromDataScreenSettingToDataRD(string _szkey)
        {
            // Both writes use the indexer, so a key absent from DataRD or DataTemporary is added.
            // A key absent from DataScreenSetting throws KeyNotFoundException to the caller before
            // either write.
            DataRD[_szkey] = DataScreenSetting[_szkey];
            DataTemporary[_szkey] = DataScreenSetting[_szkey];
        }

        /// <summary>
        /// To judge all RD data from setting each QTC device
        /// </summary>
        /// <param name="RDFStat_AllQTCDevice"></param>
        /// <returns></returns>
        public bool RDFStat_EachQTCDeviceCheck(ERDFs RDFStat_AllQTCDevice)
        {
            // Starts true and turns false at the first of the 16 device states that differs from
            // the given state, so only a full match returns true. Example: devices 0 to 14 at
            // _ReadFile and device 15 at _CopyData, checked against _ReadFile, return false at i =
            // 15.
            bool executeCpy = true;

            for (UInt16 i = 0; i < 16; i++)
            {
                if (RDFStat_EachQTCDevice[i] != RDFStat_AllQTCDevice)
                {
                    executeCpy = false;
                    break;
                }
            }

            return executeCpy;
        }

        /// <summary>
        /// Copy dictionary data for each QTC device
        /// </summary>
        public void CopyDataForEachQTCDevice(ERDFs RDFStat_OneQTCDevice)
        {
            // Each of the 16 devices is refreshed from the dictionary its own state names. The
            // one-device item list limits the copy to that device's keys, which go into DataRD and
            // DataTemporary1. A device whose state is _QMCFile, or any value not listed, is
            // skipped and keeps its current DataRD entries.
            for (UInt16 i = 0; i < 16; i++)
            {
                switch (RDFStat_EachQTCDevice[i])
                {
                    case ERDFs._CopyData:
                        DictionaryCopy_OneDevice(DataCopy, DataRD, GetItemList(EListType._AllRD_1Device, 0), i);
                        DictionaryCopy_OneDevice(DataCopy, DataTemporary1, GetItemList(EListType._AllRD_1Device, 0), i);
                        break;
                    case ERDFs._ReadFile:
                        DictionaryCopy_OneDevice(DataRead, DataRD, GetItemList(EListType._AllRD_1Device, 0), i);
                        DictionaryCopy_OneDevice(DataRead, DataTemporary1, GetItemList(EListType._AllRD_1Device, 0), i);
                        break;
                    case ERDFs._ScreenSettingValue:
                        DictionaryCopy_OneDevice(DataScreenSetting, DataRD, GetItemList(EListType._AllRD_1Device, 0), i);
                        DictionaryCopy_OneDevice(DataScreenSetting, DataTemporary1, GetItemList(EListType._AllRD_1Device, 0), i);
                        break;

                    case ERDFs._NoneFile:
                        DictionaryCopy_OneDevice(DataDefaut, DataRD, GetItemList(EListType._AllRD_1Device, 0), i);
                        DictionaryCopy_OneDevice(DataDefaut, DataTemporary1, GetItemList(EListType._AllRD_1Device, 0), i);
                        break;
                }
            }
        }

        /// <summary>
        /// Dictionary copy process in multi QTC device with different RDFStat
        /// </summary>
        public void DictionaryCopyForMultiDeviceWithDifferentRDFStat()
        {
            // The global RDFStat names the source. When every device shares that state, one bulk
            // copy over the _AllRD item list fills DataRD only. Otherwise each device is copied
            // from its own source into both DataRD and DataTemporary1. For _QMCFile or any
            // unlisted state nothing is copied.
            switch (RDFStat)
            {
                case ERDFs._CopyData:
                    if (RDFStat_EachQTCDeviceCheck(RDFStat))
                    {
                        DictionaryCopy(DataCopy, DataRD, GetItemList(EListType._AllRD, 0));
                    }
                    else
                    {
                        CopyDataForEachQTCDevice(RDFStat);

                    }
                    break;

                case ERDFs._ReadFile:
                    if (RDFStat_EachQTCDeviceCheck(RDFStat))
                    {
                        DictionaryCopy(DataRead, DataRD, GetItemList(EListType._AllRD, 0));
                    }
                    else
                    {
                        CopyDataForEachQTCDevice(RDFStat);
                    }
                    break;

                case ERDFs._ScreenSettingValue:

                    if (RDFStat_EachQTCDeviceCheck(RDFStat))
                    {
                        DictionaryCopy(DataScreenSetting, DataRD, GetItemList(EListType._AllRD, 0));
                    }
                    else
                    {
                        CopyDataForEachQTCDevice(RDFStat);
                    }
                    break;

                case ERDFs._NoneFile:
                    if (RDFStat_EachQTCDeviceCheck(RDFStat))
                    {
                        DictionaryCopy(DataDefaut, DataRD, GetItemList(EListType._AllRD, 0));
                    }
                    else
                    {
                        CopyDataForEachQTCDevice(RDFStat);
                    }
                    break;
            }
        }

        /// <summary>
        /// 辞書を丸ごとコピーする
        /// </summary>
        /// <param name="DictionarySource">元辞書</param>
        /// <param name="DictionaryTarget">先辞書</param>
        /// <param name="lstItems">辞書コピーのItem</param>
        public void DictionaryCopy(Dictionary<string, short> DictionarySource, Dictionary<string, short> DictionaryTarget, List<ComRWInf> lstItems)
        {
            string key = "";

            try
            {
                int nDataNo = 0;
                UInt16 nCom = 0, hundredsDigit = 0, nDeviceNo = 0;
                // Each item describes a run of DataNo + 1 entries of one item number, starting at
                // its own device and channel. Channels advance from 1 to 4, then roll over to
                // channel 1 of the next device. Reaching device 16 ends that item's run early, and
                // the loop moves on to the next item.
                for (int i = 0; i < lstItems.Count; i++)
                {
                    nCom = lstItems[i].nCom;
                    hundredsDigit = lstItems[i].hundredsDigit;
                    nDataNo = lstItems[i].DataNo;
                    nDeviceNo = lstItems[i].nDeviceNo;
                    // Example: a run starting at device 0, channel 3 with DataNo 3 copies the keys
                    // for (0,3), (0,4), (1,1) and (1,2).
                    for (UInt16 j = 0; j <= nDataNo; j++)
                    {
                        key = Common.GetDicKey(nCom, nDeviceNo, hundredsDigit); //Key

                        // A key missing from the source throws KeyNotFoundException. The catch
                        // below shows it; entries already copied stay in the target, and the
                        // remaining items are not copied.
                        DictionaryTarget[key] = DictionarySource[key];                                          // copy

                        if (hundredsDigit < 4)
                        {
                            hundredsDigit++;                                   // Next CH
                        }
                        else
                        {
                            if ((++nDeviceNo) >= 16)
                            {      // Next device
                                break;                                              // exit    
                            }
                            hundredsDigit = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown with its full exception text and is not rethrown.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Walks the items as DictionaryCopy does, but the device comes from the caller and any
        /// device stored in the item is ignored. After channel 4 the channel wraps to 1 on the same
        /// device. Example: a start at channel 3 with DataNo 2 copies channels 3, 4 and 1 of
        /// nDeviceNo.
        /// </summary>
        public void DictionaryCopy_OneDevice(Dictionary<string, short> DictionarySource, Dictionary<string, short> DictionaryTarget, List<ComRWInf> lstItems, UInt16 nDeviceNo)
        {
            string key = "";

            try
            {
                int nDataNo = 0;
                UInt16 nCom = 0,
                       hundredsDigit = 0;

                for (int i = 0; i < lstItems.Count; i++)
                {
                    nCom = lstItems[i].nCom;
                    hundredsDigit = lstItems[i].hundredsDigit;
                    nDataNo = lstItems[i].DataNo;

                    for (UInt16 j = 0; j <= nDataNo; j++)
                    {
                        key = Common.GetDicKey(nCom, nDeviceNo, hundredsDigit); //Key

                        DictionaryTarget[key] = DictionarySource[key];                                          // copy

                        if (hundredsDigit < 4)
                        {
                            hundredsDigit++;                                   // Next CH
                        }
                        else
                        {
                            hundredsDigit = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }




        /// <summary>
        /// Com_error check for download
        /// </summary>
        /// <param name="szRecv">Recv string</param>
        /// <returns></returns>
        public Ecst DataUpdate_ComErrMk(string szRecv)
        {
            string strTemp;
            Ecst IReturn = Ecst._OK;

            // Both an empty and a null reply map to _NonRespon, and neither goes on to the type
            // check.
            if (szRecv == "" || szRecv == null)
            {
                IReturn = Ecst._NonRespon;
            }
            else
            {
                #region check Com_error
                // The two characters after the first four hold the status code, and Math.Min keeps
                // Substring inside the string. A reply of exactly four characters yields "" and
                // one of five yields a single character; both fall to _NonRespon. Example: "00"
                // there gives _OK, "0F" asks for a resend and "F0" means an error end.
                if (szRecv.Length >= 4)
                {
                    strTemp = szRecv.Substring(4, Math.Min(2, szRecv.Length - 4));
                    switch (strTemp)
                    {
                        case "":
                        case " ":
                            IReturn = Ecst._NonRespon;
                            break;
                        case "00":
                            IReturn = Ecst._OK;
                            break;
                        case "0F":
                            IReturn = Ecst._ReSendRequest;
                            break;
                        case "F0":
                            IReturn = Ecst._ErrorEnd;
                            break;
                        default:
                            IReturn = Ecst._NonRespon;
                            break;
                    }
                }
                #endregion

                #region check QMC Type
                // Runs only when a type check has been armed and the reply has at least 11
                // characters. Positions 4 to 7 are compared with the two code constants; that
                // range overlaps the status code read above. Clearing NeedCheckReturnPRSNo
                // afterwards makes the check run once per arming. It never changes the returned
                // status.
                if (NeedCheckReturnPRSNo && szRecv.Length >= 11)
                {
                    strTemp = szRecv.Substring(4, 4);
                    switch (strTemp)
                    {
                        #region Receive QMC(QMC-C5) PRSNo
                        // For the C5 code, NeedChangeInforQMCType is set only when
                        // QMCTypeMTFlg_FWUpdate was already false, and the flag then ends false.
                        case QMCC5PrsStr:
                            if (!QMCTypeMTFlg_FWUpdate)
                            {
                                NeedChangeInforQMCType = true;
                            }
                            QMCTypeMTFlg_FWUpdate = false;
                            break;
                        #endregion

                        #region Receive QMCMT PRSNo
                        // For the MT code, NeedChangeInforQMCType is set only when
                        // QMCTypeMTFlg_FWUpdate was already true, and the flag then ends true.
                        case QMCMTPrsStr:
                            if (QMCTypeMTFlg_FWUpdate)
                            {
                                NeedChangeInforQMCType = true;
                            }
                            QMCTypeMTFlg_FWUpdate = true;
                            break;
                        #endregion

                        #region Receive QMC(QMC-C5) PRSNo
                        // Any other code is handled exactly as the C5 code.
                        default:
                            if (!QMCTypeMTFlg_FWUpdate)
                            {
                                NeedChangeInforQMCType = true;
                            }
                            QMCTypeMTFlg_FWUpdate = false;
                            break;
                            #endregion
                    }

                    NeedCheckReturnPRSNo = false;
                }
                #endregion
            }
            return IReturn;
        }




        #region ------------------ File Save -----------------
        /// <summary>
        /// To save the spec. dat file.
        /// </summary>
        public void DatFileSaveProc(string szFileName)
        {
            try
            {
                // A capacity of 10240 is reserved up front, and the lists still grow past it if
                // needed. The first line written is MonitorVer, which DatFileLoadProc skips when
                // reading.
                List<int> nNo = new List<int>(10240);
                List<string> SaveList = new List<string>(10240);
                StringBuilder sb = new StringBuilder();

                string szDevice;
                string szChNo;
                string szItemName;
                ResourceManager rsrcMng = Properties.Resources.ResourceManager;
                string szComHead = "Com_";
                string szComREMHead = "Com_MT_";


                #region Set Header
                sb.Clear();
                sb.Append(MonitorVer);
                SaveList.Add(sb.ToString());
                sb.Clear();
                nNo.Clear();
                #endregion

                // For each online item, lines are written for 16 devices × 4 channels, so the file
                // holds 1 + 64 × item count lines. Devices are numbered from 1 in the label text
                // but from 0 in the key.
                List<ComRWInf> lstItems = GetItemList(EListType._OnlineRD, 0);
                foreach (ComRWInf lstItem in lstItems.ToList())
                {
                    for (UInt16 i = 0; i < 16; i++)
                    {
                        szDevice = Properties.Resources.formError_09 + " " + (i + 1).ToString();

                        for (UInt16 j = 1; j <= 4; j++)
                        {
                            szChNo = "CH" + j.ToString();

                            // Item names come from resource strings named "Com_" plus a four-digit
                            // decimal number. For item 0 the number adds j - 1, giving Com_0000 to
                            // Com_0003 for channels 1 to 4. For item 0xB2 (178) the name is
                            // Com_MT_0178 when QMC1MTTypeFlag is set, else Com_0178. A missing
                            // resource gives null, which string.Format writes as an empty field.
                            if (lstItem.nCom == 0x00)
                            {
                                szItemName = rsrcMng.GetString(string.Format(szComHead + (lstItem.nCom + (j - 1)).ToString("0000")));
                            }
                            else if (lstItem.nCom == 0xB2)
                            {
                                if (QMC1MTTypeFlag)
                                {
                                    szItemName = rsrcMng.GetString(string.Format(szComREMHead + (lstItem.nCom).ToString("0000")));
                                }
                                else
                                {
                                    szItemName = rsrcMng.GetString(string.Format(szComHead + (lstItem.nCom).ToString("0000")));
                                }
                            }
                            else
                            {
                                szItemName = rsrcMng.GetString(string.Format(szComHead + (lstItem.nCom).ToString("0000")));
                            }

                            #region szDictKey
                            string szDictKey;
                            // The key uses the 0-based device index i and the 1-based channel j,
                            // the same form DatFileLoadProc rebuilds to find each value.
                            szDictKey = Common.GetDicKey(lstItem.nCom, i, j);
                            #endregion

                            #region output data
                            sb.Clear();
                            // The value comes from the dictionary named by this device's own
                            // state, not the global RDFStat. A state outside the five cases leaves
                            // sb empty, so an empty line is written. Example: device 2 at
                            // _ReadFile writes DataRead's value for its key.
                            switch (RDFStat_EachQTCDevice[i])
                            {
                                case ERDFs._CopyData:
                                    sb.Append(string.Format("{0},{1},{2},{3},{4}", szDictKey, szItemName, szDevice, szChNo, DataCopy[szDictKey]));
                                    break;
                                case ERDFs._ReadFile:
                                    sb.Append(string.Format("{0},{1},{2},{3},{4}", szDictKey, szItemName, szDevice, szChNo, DataRead[szDictKey]));
                                    break;
                                case ERDFs._NoneFile:
                                    sb.Append(string.Format("{0},{1},{2},{3},{4}", szDictKey, szItemName, szDevice, szChNo, DataDefaut[szDictKey]));
                                    break;
                                case ERDFs._QMCFile:
                                    sb.Append(string.Format("{0},{1},{2},{3},{4}", szDictKey, szItemName, szDevice, szChNo, DataRD[szDictKey]));
                                    break;
                                case ERDFs._ScreenSettingValue:
                                    sb.Append(string.Format("{0},{1},{2},{3},{4}", szDictKey, szItemName, szDevice, szChNo, DataScreenSetting[szDictKey]));
                                    break;
                            }

                            SaveList.Add(sb.ToString());
                            #endregion
                        }
                    }
                }

                // The file is written only after every line is built. An exception before this
                // point, such as a key missing from a source dictionary, leaves no file and shows
                // msg055.
                File.WriteAllLines(szFileName, SaveList.ToArray(), Encoding.UTF8);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.msg055, Properties.Resources.msg000,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ------------------ File Load -----------------
        /// <summary>
        /// Reads a file written by DatFileSaveProc into DataRead and makes that the data source
        /// (_ReadFile) of every device. Line 1 (the monitor version) is skipped; each later line is
        /// "key,item name,device,channel,value". As formSIF's loader, each key that the save
        /// writes is taken from the file: a file that lacks one is refused (msg056) and nothing
        /// changes. A value that is not a number (the save writes none for a device in another
        /// state) leaves the value held for that key.
        /// </summary>
        public void DatFileLoadProc(string szFileName)
        {
            try
            {
                // The key is the first field and the value the last, so an item name containing
                // commas does not shift either one. A repeated key keeps the value from the later
                // line.
                string[] lines = File.ReadAllLines(szFileName);
                Dictionary<string, string> dicData = new Dictionary<string, string>();
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] split = lines[i].Split(',');
                    dicData[split[0]] = split[split.Length - 1];
                }
                // Staging parsed values here and applying them only after every key has been
                // looked up is what lets a missing key abort the load before DataRead changes.
                Dictionary<string, short> values = new Dictionary<string, short>();
                foreach (ComRWInf lstItem in GetItemList(EListType._OnlineRD, 0))
                {
                    for (UInt16 i = 0; i < 16; i++)
                    {
                        for (UInt16 j = 1; j <= 4; j++)
                        {
                            string szDictKey = Common.GetDicKey(lstItem.nCom, i, j);
                            short value;
                            // short.TryParse also fails on a number outside -32768 to 32767, so
                            // such a value likewise leaves that key as it was.
                            if (short.TryParse(dicData[szDictKey], out value))
                            {
                                values[szDictKey] = value;
                            }
                        }
                    }
                }
                foreach (KeyValuePair<string, short> pair in values)
                {
                    DataRead[pair.Key] = pair.Value;
                }

                // Setting the global state and all 16 device states to _ReadFile makes
                // RDFStat_EachQTCDeviceCheck pass.
                // DictionaryCopyForMultiDeviceWithDifferentRDFStat then refills DataRD from
                // DataRead in one bulk copy.
                RDFStat = ERDFs._ReadFile;
                for (UInt16 i = 0; i < 16; i++)
                {
                    RDFStat_EachQTCDevice[i] = ERDFs._ReadFile;
                }
                DictionaryCopyForMultiDeviceWithDifferentRDFStat();

                // The same refresh requests as after a copy (InstrumentCopy).
                ComboxUpdateDataFlg = false;
                SubDispUpdateReq = true;
                UpdateComModuleNoFlg_SIF = true;
                UpdateComModuleNoFlg_MainForm = true;
                DispUpdateReq_CH2or4_TorD = true;
                DispUpdateReq_C5orMT = true;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.msg056, Properties.Resources.msg000,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion


        /// <summary>
        /// To copy a whole of instrument.
        /// </summary>
        /// <param name="SourceEqNo">Copy from this instrument number</param>
        /// <param name="TargetEqNo">Paste from this instrument number</param>
        public void InstrumentCopy(int SourceEqNo, int TargetEqNo)
        {
            int EqNoFrom = SourceEqNo;
            int EqNoTo = TargetEqNo;
            int max_ch;

            // Copying an instrument onto itself does nothing at all, not even the refresh or the
            // completion dialog.
            if (EqNoFrom == EqNoTo)
            {
                return;
            }

            // All four channels are copied only when both instruments have QTC1CH4Flg set;
            // otherwise only channels 1 and 2 are copied. Example: a 4-channel source and a
            // 2-channel target copy channels 1 and 2.
            if (QTC1CH4Flg[TargetEqNo] && QTC1CH4Flg[EqNoFrom])
            {
                max_ch = 4;
            }
            else
            {
                max_ch = 2;
            }

            List<UInt16> CopyItems = null;

            CopyItems = GetItemCopyList(CopyType._CopyInstrument);

            string keyFrom;
            string keyTo;
            UInt16 copyItem;
            for (int i = 0; i < CopyItems.Count; i++)            //copy
            {
                for (UInt16 ch = 1; ch <= max_ch; ch++)
                {
                    copyItem = CopyItems[i];
                    keyFrom = Common.GetDicKey(copyItem, EqNoFrom, ch);
                    keyTo = Common.GetDicKey(copyItem, EqNoTo, ch);

                    // Each item is copied in DataScreenSetting and also within the dictionary
                    // named by the global RDFStat. The edit therefore survives the DataRD refresh
                    // below, whichever source that refresh reads.
                    DataScreenSetting[keyTo] = DataScreenSetting[keyFrom];

                    switch (RDFStat)
                    {
                        case ERDFs._ScreenSettingValue:
                            DataScreenSetting[keyTo] = DataScreenSetting[keyFrom];
                            break;

                        case ERDFs._CopyData:
                            DataCopy[keyTo] = DataCopy[keyFrom];
                            break;

                        case ERDFs._ReadFile:
                            DataRead[keyTo] = DataRead[keyFrom];
                            break;

                        case ERDFs._NoneFile:
                            DataDefaut[keyTo] = DataDefaut[keyFrom];
                            break;

                        case ERDFs._QMCFile:
                            DataRD[keyTo] = DataRD[keyFrom];
                            break;
                    }
                }
            }

            // Setting all 16 device states to the global state makes the refresh below take the
            // bulk path and rebuild DataRD from that one source for every device.
            for (UInt16 qtcSize = 0; qtcSize < 16; qtcSize++)
            {
                RDFStat_EachQTCDevice[qtcSize] = RDFStat;
            }
            DictionaryCopyForMultiDeviceWithDifferentRDFStat();

            ComboxUpdateDataFlg = false;
            SubDispUpdateReq = true;
            UpdateComModuleNoFlg_SIF = true;
            UpdateComModuleNoFlg_MainForm = true;
            DispUpdateReq_CH2or4_TorD = true;
            DispUpdateReq_C5orMT = true;

            // The completion dialog is modal, so this method returns only after it closes, unless
            // CopyAlarmFormHidden is set.
            alarmFormShow();
        }

        /// <summary>
        /// To copy Channel to Channel.
        /// </summary>
        /// <param name="SourceEqNo"></param>
        /// <param name="TargetEqNo"></param>
        /// <param name="SourceCh"></param>
        /// <param name="TargetCh"></param>
        public void ChanelCopy(int SourceEqNo, int TargetEqNo, int SourceCh, int TargetCh)
        {
            int EqNoFrom = SourceEqNo;
            int EqNoTo = TargetEqNo;
            int ChNoFrom = SourceCh;
            int ChNoTo = TargetCh;

            // Only an identical device and channel pair is a no-op. The same channel on another
            // device, or another channel on the same device, is copied.
            if (EqNoFrom == EqNoTo && ChNoFrom == ChNoTo)
            {
                return;
            }

            List<UInt16> CopyItems = null;

            // The item list depends on the channel pair: 1 to 1 uses _OnlyCh1, any other pair
            // drawn from channels 1 and 3 uses _OnlyCh1Ch3, and all other pairs use _NoOnlyCh1Ch3.
            // Example: 3 to 1 and 3 to 3 use _OnlyCh1Ch3, while 1 to 2 uses _NoOnlyCh1Ch3.
            if (ChNoFrom == 1 && ChNoTo == 1)
            {
                CopyItems = GetItemCopyList(CopyType._OnlyCh1);
            }
            else if ((ChNoFrom == 1 || ChNoFrom == 3) && (ChNoTo == 1 || ChNoTo == 3))
            {
                CopyItems = GetItemCopyList(CopyType._OnlyCh1Ch3);
            }
            else
            {
                CopyItems = GetItemCopyList(CopyType._NoOnlyCh1Ch3);
            }

            string keyFrom;
            string keyTo;
            UInt16 copyItem;
            for (int i = 0; i < CopyItems.Count; i++)
            {
                copyItem = CopyItems[i];
                keyFrom = Common.GetDicKey(copyItem, EqNoFrom, ChNoFrom);
                keyTo = Common.GetDicKey(copyItem, EqNoTo, ChNoTo);

                // As in InstrumentCopy, the item is copied in DataScreenSetting and within the
                // source named by RDFStat. Under _NoneFile the copy lands in DataDefaut, so the
                // target channel's defaults change too.
                DataScreenSetting[keyTo] = DataScreenSetting[keyFrom];

                switch (RDFStat)
                {
                    case ERDFs._ScreenSettingValue:
                        DataScreenSetting[keyTo] = DataScreenSetting[keyFrom];
                        break;

                    case ERDFs._CopyData:
                        DataCopy[keyTo] = DataCopy[keyFrom];
                        break;

                    case ERDFs._ReadFile:
                        DataRead[keyTo] = DataRead[keyFrom];
                        break;

                    case ERDFs._NoneFile:
                        DataDefaut[keyTo] = DataDefaut[keyFrom];
                        break;

                    case ERDFs._QMCFile:
                        DataRD[keyTo] = DataRD[keyFrom];
                        break;
                }
            }

            // The same state reset and bulk refresh as in InstrumentCopy, followed by the same
            // update flags and completion dialog.
            for (UInt16 qtcSize = 0; qtcSize < 16; qtcSize++)
            {
                RDFStat_EachQTCDevice[qtcSize] = RDFStat;
            }
            DictionaryCopyForMultiDeviceWithDifferentRDFStat();

            ComboxUpdateDataFlg = false;
            SubDispUpdateReq = true;
            UpdateComModuleNoFlg_SIF = true;
            UpdateComModuleNoFlg_MainForm = true;
            DispUpdateReq_CH2or4_TorD = true;
            DispUpdateReq_C5orMT = true;

            alarmFormShow();
        }

        /// <summary>
        /// To inform of copying data has been completed.
        /// </summary>
        private void alarmFormShow()
        {
            // A new form is created on each call and centred in the primary screen's working area.
            // Example: a 1920 × 1040 area and a 400 × 200 form give a location of (760, 420).
            if (!CopyAlarmFormHidden)
            {
                _alarmForm = new formCopyAlarm(this);

                _alarmForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                int x;
                int y;
                int alarmWindowWidth;
                int alarmWindowHeight;
                int screen_width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                int screen_height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                alarmWindowWidth = _alarmForm.Width;
                alarmWindowHeight = _alarmForm.Height;
                x = (screen_width - alarmWindowWidth) / 2;
                y = (screen_height - alarmWindowHeight) / 2;
                _alarmForm.Location = new System.Drawing.Point(x, y);
                _alarmForm.ShowDialog();
            }
        }

        /// <summary>
        /// Writes one value into DataRD and DataTemporary together, the same pair that
        /// CopyFromDataScreenSettingToDataRD fills from DataScreenSetting.
        /// </summary>
        private void CopyToDataRD_DataTemporary(string _szkey, short value)
        {
            DataRD[_szkey] = value;
            DataTemporary[_szkey] = value;
        }

        /// <summary>
        /// To set the value by the RD file state, together with DataRD and DataTemporary.
        /// </summary>
        /// <param name="skey">Dictionary key.</param>
        /// <param name="value">Value to set.</param>
        private void UpdateValue(string skey, short value)
        {
            // The value goes to the dictionary named by the global RDFStat and to DataRD and
            // DataTemporary. Under _NoneFile only DataRD and DataTemporary change, so DataDefaut
            // keeps its value. Under _QMCFile or any unlisted state nothing is written at all.
            switch (RDFStat)
            {
                case ERDFs._ScreenSettingValue:
                    DataScreenSetting[skey] = value;
                    CopyToDataRD_DataTemporary(skey, value);
                    break;

                case ERDFs._CopyData:
                    DataCopy[skey] = value;
                    CopyToDataRD_DataTemporary(skey, value);
                    break;

                case ERDFs._ReadFile:
                    DataRead[skey] = value;
                    CopyToDataRD_DataTemporary(skey, value);
                    break;

                case ERDFs._NoneFile:
                    CopyToDataRD_DataTemporary(skey, value);
                    break;
            }
        }


        /// <summary>
        /// Automatically change the decimal point of SV.
        /// </summary>
        /// <param name="ndevice"></param>
        public void ChangePPbValueToTenPosition(int ndevice)
        {
            // Runs on each channel with a DC input and item 222 equal to 1. Item 10, and item 73
            // on channels 1 and 3, is capped at 1000 and then multiplied by 10, so the largest
            // result, 10000, fits in a short. Example: 1500 becomes 1000 and then 10000; 25
            // becomes 250. Calling this twice scales the values twice.
            for (UInt16 nCHNo = 1; nCHNo <= 4; nCHNo++)
            {
                if ((OCK.UDS.IsDCInput[ndevice, nCHNo - 1]) && DataScreenSetting[Common.GetDicKey(222, ndevice, nCHNo)] == 1)
                {
                    if (DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] > 1000)
                    {
                        DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = 1000;
                    }
                    DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(10, ndevice, nCHNo)] * 10);
                    CopyFromDataScreenSettingToDataRD(Common.GetDicKey(10, ndevice, nCHNo));

                    if (nCHNo == 1 || nCHNo == 3)
                    {
                        if (DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] > 1000)
                        {
                            DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = 1000;
                        }
                        DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] = (short)(DataScreenSetting[Common.GetDicKey(73, ndevice, nCHNo)] * 10);
                        CopyFromDataScreenSettingToDataRD(Common.GetDicKey(73, ndevice, nCHNo));
                    }

                }
            }
        }


        /// <summary>
        /// Revise the data in the DataRD before writing to RD.
        /// </summary>
        /// <param name="ndevice"></param>
        public void LimitDataToWrite(int ndevice)
        {
            // Works on DataRD directly, then UpdateValue copies each clamped value into the source
            // named by RDFStat and into DataTemporary. For DC channels the upscale and downscale
            // are held within inpSens_DC[0] to inpSens_DC[1]. A scale that changed triggers the
            // matching _ForDownload call.
            for (UInt16 nCHNo = 1; nCHNo <= 4; nCHNo++)
            {
                if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                {
                    if (DataRD[Common.GetDicKey(44, ndevice, nCHNo)] > inpSens_DC[1]) //DC 20000
                    {
                        DataRD[Common.GetDicKey(44, ndevice, nCHNo)] = inpSens_DC[1];
                        UpdateValue(Common.GetDicKey(44, ndevice, nCHNo), inpSens_DC[1]);
                        LimitWhenChangeUpScale_ForDownload(ndevice, nCHNo);
                    }
                    else if (DataRD[Common.GetDicKey(44, ndevice, nCHNo)] < inpSens_DC[0])   //-20000
                    {
                        DataRD[Common.GetDicKey(44, ndevice, nCHNo)] = inpSens_DC[0];
                        UpdateValue(Common.GetDicKey(44, ndevice, nCHNo), inpSens_DC[0]);
                        LimitWhenChangeUpScale_ForDownload(ndevice, nCHNo);
                    }
                    if (DataRD[Common.GetDicKey(45, ndevice, nCHNo)] < inpSens_DC[0])  //DC -20000
                    {
                        DataRD[Common.GetDicKey(45, ndevice, nCHNo)] = inpSens_DC[0];
                        UpdateValue(Common.GetDicKey(45, ndevice, nCHNo), inpSens_DC[0]);
                        LimitWhenChangeDownScale_ForDownload(ndevice, nCHNo);
                    }
                    else if (DataRD[Common.GetDicKey(45, ndevice, nCHNo)] > inpSens_DC[1])     //DC 20000
                    {
                        DataRD[Common.GetDicKey(45, ndevice, nCHNo)] = inpSens_DC[1];
                        UpdateValue(Common.GetDicKey(45, ndevice, nCHNo), inpSens_DC[1]);
                        LimitWhenChangeDownScale_ForDownload(ndevice, nCHNo);
                    }
                    // Items 9, 82 and 83 are tested on DataScreenSetting rather than DataRD. The
                    // clamped value is written to DataRD and passed through UpdateValue.
                    if (DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] > inpSens_DC[1])    //DC 20000
                    {
                        DataRD[Common.GetDicKey(9, ndevice, nCHNo)] = inpSens_DC[1];
                        UpdateValue(Common.GetDicKey(9, ndevice, nCHNo), inpSens_DC[1]);
                    }
                    else if (DataScreenSetting[Common.GetDicKey(9, ndevice, nCHNo)] < inpSens_DC[0])
                    {
                        DataRD[Common.GetDicKey(9, ndevice, nCHNo)] = inpSens_DC[0];
                        UpdateValue(Common.GetDicKey(9, ndevice, nCHNo), inpSens_DC[0]);
                    }
                    // With item 222 equal to 1, item 10 and, on channels 1 and 3, item 73 are
                    // capped at 1000 from above only. This is the same cap
                    // ChangePPbValueToTenPosition applies before scaling.
                    if (DataScreenSetting[Common.GetDicKey(222, ndevice, nCHNo)] == 1)
                    {
                        if (DataRD[Common.GetDicKey(10, ndevice, nCHNo)] > 1000)
                        {
                            DataRD[Common.GetDicKey(10, ndevice, nCHNo)] = 1000;
                            UpdateValue(Common.GetDicKey(10, ndevice, nCHNo), 1000);
                        }
                        if (nCHNo == 1 || nCHNo == 3)
                        {
                            if (DataRD[Common.GetDicKey(73, ndevice, nCHNo)] > 1000)
                            {
                                DataRD[Common.GetDicKey(73, ndevice, nCHNo)] = 1000;
                                UpdateValue(Common.GetDicKey(73, ndevice, nCHNo), 1000);
                            }
                        }
                    }
                }

                // Items 82 and 83 are clamped only on channels 1 and 3.
                if (nCHNo == 1 || nCHNo == 3)
                {

                    if (OCK.UDS.IsDCInput[ndevice, nCHNo])  //DC
                    {
                        if (DataScreenSetting[Common.GetDicKey(82, ndevice, nCHNo)] > inpSens_DC[1])   //DC 20000
                        {
                            DataRD[Common.GetDicKey(82, ndevice, nCHNo)] = inpSens_DC[1];
                            UpdateValue(Common.GetDicKey(82, ndevice, nCHNo), inpSens_DC[1]);
                        }
                        else if (DataScreenSetting[Common.GetDicKey(82, ndevice, nCHNo)] < inpSens_DC[0])     //DC -20000
                        {
                            DataRD[Common.GetDicKey(82, ndevice, nCHNo)] = inpSens_DC[0];
                            UpdateValue(Common.GetDicKey(82, ndevice, nCHNo), inpSens_DC[0]);
                        }

                        if (DataScreenSetting[Common.GetDicKey(83, ndevice, nCHNo)] > inpSens_DC[1])   //DC 20000
                        {
                            DataRD[Common.GetDicKey(83, ndevice, nCHNo)] = inpSens_DC[1];
                            UpdateValue(Common.GetDicKey(83, ndevice, nCHNo), inpSens_DC[1]);
                        }
                        else if (DataScreenSetting[Common.GetDicKey(83, ndevice, nCHNo)] < inpSens_DC[0])     //DC -20000
                        {
                            DataRD[Common.GetDicKey(83, ndevice, nCHNo)] = inpSens_DC[0];
                            UpdateValue(Common.GetDicKey(83, ndevice, nCHNo), inpSens_DC[0]);
                        }
                    }
                }

                // Item 71 is remapped on every channel, whatever the input type: 2 becomes 0 and 3
                // becomes 1. The check for 3 runs after the check for 2, and values already 0 or 1
                // are kept.
                if (DataRD[Common.GetDicKey(71, ndevice, nCHNo)] == 2)
                {
                    DataRD[Common.GetDicKey(71, ndevice, nCHNo)] = 0;
                    UpdateValue(Common.GetDicKey(71, ndevice, nCHNo), 0);
                }

                if (DataRD[Common.GetDicKey(71, ndevice, nCHNo)] == 3)
                {
                    DataRD[Common.GetDicKey(71, ndevice, nCHNo)] = 1;
                    UpdateValue(Common.GetDicKey(71, ndevice, nCHNo), 1);
                }


            }
        }


        #endregion
    }
}
