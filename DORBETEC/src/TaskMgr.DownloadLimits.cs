/*
 * Holds the serial, protocol and per-channel range structures for a controller device, and methods
 * that bring downloaded settings back inside the limits set by each channel's scale. The two
 * scale-change entry points take a device and channel, run one alarm-value limiter per alarm slot,
 * then lower the proportional band to a tenth of the scale span if it is larger. The up-scale
 * limiter edits the DataRD dictionary, while the down-scale limiter reads and edits
 * DataScreenSetting. Every value they change is written to its dictionary and also passed to
 * UpdateValue under the same key. CheckIfDataOverRange separately checks one device's channels and
 * reports the first value it finds out of range.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace DORBETEC {
   public partial class TaskMgr {
      /* ---------------------------------------------------
      Structure Type
      --------------------------------------------------- */
      [System.Serializable] //アセンブリのシリアライズが必要
      public struct COMSET {
         /// <summary>
         /// Port, Speed and Databit are kept as text, while stop bits and parity use the
         /// System.IO.Ports enum types directly.
         /// </summary>
         public Int16 Protocol;
         public string Port;
         public string Speed;
         public string Databit;
         public StopBits Stopbit;
         public Parity Parity;
         public Int16 TimeOut;
         public Int16 Sendwait;
      };
      /// <summary>
      /// Every member is an array reference, so a default instance holds nulls until arrays are
      /// assigned to it.
      /// </summary>
      public struct ComErrorList {
         public ushort[] KmkIndex;
         public ushort[] CHIndex;
         public Ecst[] ErrorIndex;
         public UInt16[] MemoStrIndex;
         public UInt16[] DeviceIndex;
      }
      /// <summary>
      /// Two-dimensional tables; CheckIfDataOverRange reads IsDCInput as [device, channel - 1], so
      /// the second index is zero-based there.
      /// </summary>
      public struct PARASET {
         public float[,] DnRate; //レンジ下限レート値
         public float[,] UpRate; //レンジ上限レート値
         public float[,] DnShow; //レンジ下限表示値
         public float[,] UpShow; //レンジ上限表示値
         public float[,] InSpan;  //入力レンジ幅
         public short[,] Digit; //小数点位置
         public short[,] Sensor; //センサー種類コード
         public bool[,] IsDCInput; //センサー種類DC/TC切り分ける用
         public short[,] IDTen; //ユカミのスケールに対応する用
         public bool[,] IsCorFInput;//補正計入力(RTD) / 冷接点補正使用(TC)_IRⅡシリーズ
         public short[,] PPbTen; //%PbをppbにしてPLCに渡す用
      }
      /// <summary>
      /// Because this is a struct, copying it copies the nested COMSET, PARASET and other values,
      /// but the arrays inside UDS and Connectdevice stay shared between copies.
      /// </summary>
      public struct OCKTYPE {
         public COMSET Com;
         public ProtocolParameter Protocol;
         public EPID PID;
         public PARASET UDS;
         public int ConnectCnt; //通信に接続された台数の格納用
         public int VisibleCnt; //画面表示台数の格納用
         public int ConnectNo; //接続値を取得、設定、表示させるための変数
         public int MainSelectEqNo;
         public OUTTYPE OutputType;
         public HEATERTYPE HeaterType;
         public INPUTTYPE INputType;
         public int[] Connectdevice;
      }
      public struct ProtocolParameter {
         public string SubCode; //subcode
         public string ReadCode; //read one
         public string WriteCode; //write one
         public string BlkReadCode; //read blocks
         public string BlkWriteCode; //write blocks
         public string Datanum; //60000 or 30000
         public string Bytenum; //120000 or 60000
      }

      /// <summary>
      /// Run after the upper scale changes: limits all eight alarm values of one channel to the new
      /// scale, then lowers the proportional band if it exceeds a tenth of the span.
      /// </summary>
      private void LimitWhenChangeUpScale_ForDownload(int ndevice, int nCHNo) {

         // Scale bounds come from DataRD here, read before the alarm limiters run; those limiters
         // never change these two entries.
         Int16 upScale = DataRD[Common.GetDicKey((int)SetItemList.DecimalPointUpperLimit, ndevice, nCHNo)];
         Int16 downScale = DataRD[Common.GetDicKey((int)SetItemList.DecimalPointLowerLimit, ndevice, nCHNo)];

         // Alarm values come in pairs sharing one alarm type: type 1 governs values 1 and 2, type
         // 2 values 3 and 4, and so on up to type 4 with values 7 and 8.
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType1, (int)SetItemList.AlarmValue1);
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType1, (int)SetItemList.AlarmValue2);
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType2, (int)SetItemList.AlarmValue3);
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType2, (int)SetItemList.AlarmValue4);
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType3, (int)SetItemList.AlarmValue5);
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType3, (int)SetItemList.AlarmValue6);
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType4, (int)SetItemList.AlarmValue7);
         LimitWhenChangeUpScaleValue_ForDownload(ndevice, nCHNo, (int)SetItemList.AlarmType4, (int)SetItemList.AlarmValue8);

         // Ten percent of the span, truncated toward zero; for example an upper scale of 1000 and
         // lower of -200 give 1200 * 10 / 100 = 120.
         int Pb = (upScale - downScale) * 10 / 100;

         Int16 newPb = (Int16) Pb;

         // The band is only ever reduced, never raised, so a band already at or under the new
         // ceiling is left untouched.
         if (DataRD[Common.GetDicKey((int)SetItemList.ProportionalBand, ndevice, nCHNo)] > newPb) {
            DataRD[Common.GetDicKey((int)SetItemList.ProportionalBand, ndevice, nCHNo)] = newPb;
            UpdateValue(Common.GetDicKey((int)SetItemList.ProportionalBand, ndevice, nCHNo), newPb);
         }
      }

      /// <summary>
      /// Limits one alarm value in DataRD according to its alarm type, which is read from
      /// DataScreenSetting; alarm types not listed in the switch leave the value unchanged.
      /// </summary>
      private void LimitWhenChangeUpScaleValue_ForDownload (int nDevice, int nCHNo, ushort AlarmTypeCom, ushort AlarmValueCom) {

         Int16 limitValue;
         Int16 upScale = DataRD[Common.GetDicKey((int)SetItemList.DecimalPointUpperLimit, nDevice, nCHNo)];
         Int16 downScale = DataRD[Common.GetDicKey((int)SetItemList.DecimalPointLowerLimit, nDevice, nCHNo)];
         // The span is computed in int so the subtraction cannot overflow Int16; only the upper
         // side is capped before it is cast back.
         int diffScale = upScale - downScale;
         if (diffScale > Int16.MaxValue) {
            diffScale = Int16.MaxValue;
         }
         switch (DataScreenSetting[Common.GetDicKey(AlarmTypeCom, nDevice, nCHNo)]) {
            case 1://SH_偏差上下限範囲内警報
            case 2://SH_偏差上下限範囲内ホールド付警報
            case 7://SH_偏差上下限範囲外警報
            case 8://SH_偏差上下限範囲外ホールド付警報
            {
                  // Deviation band alarms are held inside plus or minus the span: with a span of
                  // 1200, a value of 1500 becomes 1200 and -1500 becomes -1200.
                  limitValue = (Int16)diffScale;
                  if (DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] > limitValue) {
                     DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = limitValue;
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), limitValue);
                  } else if (DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] < (Int16)(-limitValue)) {
                     DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = (Int16)(-limitValue);
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), (Int16)(-limitValue));
                  }
                  break;
               }
            case 5://SH_絶対値上限警報
            case 6://SH_絶対値上限ホールド付警報
            {
                  // Absolute upper alarms are capped at the upper scale value itself rather than
                  // at the span; values below it are not raised.
                  limitValue = DataRD[Common.GetDicKey((int)SetItemList.DecimalPointUpperLimit, nDevice, nCHNo)];
                  if (DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] > limitValue) {
                     DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = limitValue;
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), limitValue);
                  }
                  break;
               }
            case 3://FL_偏差上限警報
            case 4://FL_偏差下限警報
            case 9://FL_SP上限警報
            case 10://FL_SP下限警報
            case 11://PV上限警報_ORG
            case 12://PV下限警報_ORG
            {
                  // These types are capped above by the span only; negative values are left as
                  // they are.
                  limitValue = (Int16)diffScale;
                  if (DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] > limitValue) {
                     DataRD[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = limitValue;
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), limitValue);
                  }
                  break;
               }
         }
      }
      
      /// <summary>
      /// Same sequence as the up-scale entry point, but each alarm goes through the down-scale
      /// limiter; the proportional band check still uses the scale bounds from DataRD.
      /// </summary>
      private void LimitWhenChangeDownScale_ForDownload (int nDevice, int nCHNo) {

         Int16 upScale = DataRD[Common.GetDicKey((int)SetItemList.DecimalPointUpperLimit, nDevice, nCHNo)];
         Int16 downScale = DataRD[Common.GetDicKey((int)SetItemList.DecimalPointLowerLimit, nDevice, nCHNo)];

         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType1, (int)SetItemList.AlarmValue1);
         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType1, (int)SetItemList.AlarmValue2);
         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType2, (int)SetItemList.AlarmValue3);
         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType2, (int)SetItemList.AlarmValue4);
         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType3, (int)SetItemList.AlarmValue5);
         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType3, (int)SetItemList.AlarmValue6);
         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType4, (int)SetItemList.AlarmValue7);
         LimitWhenChangeDownScaleValue_ForDownload(nDevice, nCHNo, (int)SetItemList.AlarmType4, (int)SetItemList.AlarmValue8);

         int Pb = (upScale - downScale) * 10 / 100;

         Int16 newPb = (Int16)Pb;

         if (DataRD[Common.GetDicKey((int)SetItemList.ProportionalBand, nDevice, nCHNo)] > newPb) {
            DataRD[Common.GetDicKey((int)SetItemList.ProportionalBand, nDevice, nCHNo)] = newPb;
            UpdateValue(Common.GetDicKey((int)SetItemList.ProportionalBand, nDevice, nCHNo), newPb);
         }
      }

      /// <summary>
      /// Unlike the up-scale limiter, this reads the scale bounds, alarm type and alarm value all
      /// from DataScreenSetting and writes the limited value back there.
      /// </summary>
      private void LimitWhenChangeDownScaleValue_ForDownload(int nDevice, int nCHNo, ushort AlarmTypeCom, ushort AlarmValueCom) {
         Int16 limitValue;
         Int16 upScale = DataScreenSetting[Common.GetDicKey((int)SetItemList.DecimalPointUpperLimit, nDevice, nCHNo)];
         Int16 downScale = DataScreenSetting[Common.GetDicKey((int)SetItemList.DecimalPointLowerLimit, nDevice, nCHNo)];
         int diffScale = upScale - downScale;
         // The span is clamped on both sides into the Int16 range so the cast below cannot wrap.
         if (diffScale > Int16.MaxValue) {
            diffScale = Int16.MaxValue;
         }
         else if (diffScale < Int16.MinValue) {
            diffScale = Int16.MinValue;
         }
         switch (DataScreenSetting[Common.GetDicKey(AlarmTypeCom, nDevice, nCHNo)]) {
            case 1://SH_偏差上下限範囲内警報
            case 2://SH_偏差上下限範囲内ホールド付警報
            case 7://SH_偏差上下限範囲外警報
            case 8://SH_偏差上下限範囲外ホールド付警報
            {
                  limitValue = (Int16)diffScale;
                  // The negative bound is tested first; with a span of 500, a value of -800
                  // becomes -500 and 700 becomes 500.
                  if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] < -limitValue)
                  {
                     DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = (Int16)(-limitValue);
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), (Int16)(-limitValue));
                  }
                  else if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] > limitValue)
                  {
                     DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = limitValue;
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), limitValue);
                  }
                  break;
               }
            case 5://SH_絶対値上限警報
            case 6://SH_絶対値上限ホールド付警報
            {
                  // Absolute alarms are raised to the lower scale value when they fall below it;
                  // values above it are not touched here.
                  limitValue = DataScreenSetting[Common.GetDicKey((int)SetItemList.DecimalPointLowerLimit, nDevice, nCHNo)];
                  if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] < limitValue) {
                     DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = limitValue;
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), limitValue);
                  }
                  break;
               }
            case 3://FL_偏差上限警報
            case 4://FL_偏差下限警報
            case 9://FL_SP上限警報
            case 10://FL_SP下限警報
            case 11://PV上限警報_ORG
            case 12://PV下限警報_ORG
            {
                  // Capped above by the span only, the same rule as in the up-scale limiter.
                  limitValue = (Int16)diffScale;
                  if (DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] > limitValue)
                  {
                     DataScreenSetting[Common.GetDicKey(AlarmValueCom, nDevice, nCHNo)] = limitValue;
                     UpdateValue(Common.GetDicKey(AlarmValueCom, nDevice, nCHNo), limitValue);
                  }
                  break;
               }
         }
      }

      /// <summary>
      /// Returns true as soon as any checked value of the device is out of range, and false when
      /// all four channels pass; later checks are skipped once one fails.
      /// </summary>
      internal bool CheckIfDataOverRange(int nDevice) {
         bool ret = false;

         try {
            // Channels run 1 to 4 for the dictionary keys, while the IsDCInput flag for the
            // channel is read at nCHNo - 1.
            for (ushort nCHNo = 1; nCHNo <= 4; nCHNo++) {
               if (OCK.UDS.IsDCInput[nDevice, nCHNo - 1]) {
                  // For DC input, both the upper and lower scale values must lie within
                  // inpSens_DC[0] to inpSens_DC[1]; each bound is checked against both ends.
                  if (DataRD[Common.GetDicKey((int)SetItemList.DecimalPointUpperLimit, nDevice, nCHNo)] > inpSens_DC[1]) {
                     ret = true;
                     return ret;
                  }
                  if(DataRD[Common.GetDicKey((int)SetItemList.DecimalPointUpperLimit, nDevice, nCHNo)] < inpSens_DC[0]) {
                     ret = true;
                     return ret;
                  }
                  if(DataRD[Common.GetDicKey((int)SetItemList.DecimalPointLowerLimit, nDevice, nCHNo)] < inpSens_DC[0]) {
                     ret = true;
                     return ret;
                  }
                  if(DataRD[Common.GetDicKey((int)SetItemList.DecimalPointLowerLimit, nDevice, nCHNo)] > inpSens_DC[1]) {
                     ret = true;
                     return ret;
                  }
                  //OutputScale
                  if (DataScreenSetting[Common.GetDicKey((int)SetItemList.ComOutputSelect, nDevice, nCHNo)] == 1) {
                     // When output select is 1, the output scale upper limit may not exceed 1000,
                     // and on channels 1 and 3 the output upper limit is held to the same value.
                     if (DataRD[Common.GetDicKey((int)SetItemList.DecimalPointUpOutputLimit, nDevice, nCHNo)] > 1000) {
                        ret = true;
                        return ret;
                     }
                     if (nCHNo == 1 || nCHNo == 3) {
                        if (DataRD[Common.GetDicKey((int)SetItemList.OutputUpperLimit, nDevice, nCHNo)] > 1000) {
                           ret = true;
                           return ret;
                        }
                     }
                  }
               }
               // Channels 1 and 3 also have their SP high and low limits, taken from
               // DataScreenSetting, checked against the DC range; the DC flag read here uses index
               // nCHNo.
               if (nCHNo == 1 || nCHNo == 3) {
                  if (OCK.UDS.IsDCInput[nDevice, nCHNo]) {
                     if (DataScreenSetting[Common.GetDicKey((int)SetItemList.SP_H_LimitValue, nDevice, nCHNo)] > inpSens_DC[1]) {
                        ret = true;
                        return ret;
                     }
                     if (DataScreenSetting[Common.GetDicKey((int)SetItemList.SP_H_LimitValue, nDevice, nCHNo)] < inpSens_DC[0]) {
                        ret = true;
                        return ret;
                     }
                     if (DataScreenSetting[Common.GetDicKey((int)SetItemList.SP_L_LimitValue, nDevice, nCHNo)] > inpSens_DC[1]) {
                        ret = true;
                        return ret;
                     }
                     if (DataScreenSetting[Common.GetDicKey((int)SetItemList.SP_L_LimitValue, nDevice, nCHNo)] < inpSens_DC[0]) {
                        ret = true;
                        return ret;
                     }
                  }
               }
               // Checked for every channel regardless of input type: a digital input setting above
               // 1 counts as out of range.
               if(DataRD[Common.GetDicKey((int)SetItemList.DigitalInputConfig, nDevice, nCHNo)] > 1) {
                  ret = true;
                  return ret;
               }
            }
         } catch (Exception) {

            // ret is still false whenever this is reached, so an exception such as a missing key
            // is reported as not over range.
            return ret;
         }

         return ret;
      }
   }
}
