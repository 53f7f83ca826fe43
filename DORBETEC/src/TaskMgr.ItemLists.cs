/*
 * Builds, for a chosen EListType, an ordered list of ComRWInf request records. Each record names a
 * communication code in nCom together with hundredsDigit, DataNo and TimeOut, and in some cases
 * nDeviceNo and ErrChk. GetItemList fills one local record, adds it, overwrites only the fields
 * that differ for the next entry and adds again, so each entry carries whatever fields were last
 * set on that record. The per-channel write cases repeat each code for hundredsDigit 1 to 4 or 1
 * to 2, and the all-device write case repeats codes for nDeviceNo 0, 4, 8 and 12. Besides the list
 * type, only sznCom (used by _OneKmk) and the class member QMC1MTTypeFlag affect the result.
 */
using System.Collections.Generic;

namespace DORBETEC
{
	/// <summary>
	/// タスク一覧を作成します。
	/// </summary>
	public partial class TaskMgr
	{
		/// <summary>
		/// タスク一覧を加工して返します
		/// </summary>
		/// <param name="type">タスク一覧のタイプ</param>
		/// <param name="sznCom">単一項目読込時の通信コード</param>
		/// <returns></returns>
		public List<DORBETEC.ComRWInf> GetItemList(EListType type, ushort sznCom = 0)
		{
			// A new list is made on every call, so no list is shared between callers, and entries
			// keep exactly the order in which the cases below add them.
			List<DORBETEC.ComRWInf> rtList = new List<DORBETEC.ComRWInf>();

			// One record is reused for every entry, and its fields are overwritten rather than
			// reset. A value set for one group, such as TimeOut or DataNo, therefore stays in
			// force for later groups that do not set it. nDeviceNo is assigned only in the
			// _WRITEALL and _WriteQMC1kmkOnly cases, and ErrChk only in the three write cases. In
			// all other cases both keep whatever this constructor gives them.
			DORBETEC.ComRWInf com = new DORBETEC.ComRWInf();
			rtList.Clear();
			switch (type)
			{
				// _AllRD and _OnlineRD build the same 220-entry list. It holds code 0, then codes
				// 4 to 170, 222 to 224, 171 to 174, 177 to 180, 181 to 199, 200 to 202 and 203 to
				// 221. Codes 1 to 3 and 175 to 176 are never requested.
				case EListType._AllRD:
				case EListType._OnlineRD:

					// Declared inside this case section but, like any local in a switch section,
					// in scope for the whole switch block. The _AllRD_1Device, _ReadQMC1kmkOnly
					// and _ReadDeviceInfor cases assign and reuse it, so moving this declaration
					// into a nested block would stop those cases compiling.
					ushort i;

					// 0000~0063カタログデータ
					com.nCom = 0;
					// The first entry sets DataNo 64 and TimeOut 2000. These carry into every code
					// from 4 to 170 and 222 to 224, because those loops change only nCom.
					com.hundredsDigit = 1;
					com.DataNo = 64;
					com.TimeOut = 2000;
					rtList.Add(com);

					com.hundredsDigit = 1;
					// The range is inclusive at both ends: 4 through 170 gives 167 entries, each
					// with DataNo 64 and TimeOut 2000.
					for (i = 4; i <= 170; ++i)
					{
						com.nCom = i;
						rtList.Add(com);
					}
					// Codes 222 to 224 are added directly after 170 and before the 171 block, so
					// the list is not in numeric order of codes.
					for (i = 222; i <= 224; ++i)
					{
						com.nCom = i;
						rtList.Add(com);
					}
					// From this block on, DataNo drops to 1, while TimeOut is still the 2000 set
					// by the first entry.
					for (i = 171; i <= 174; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					for (i = 177; i <= 180; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					for (i = 181; i <= 199; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					// This is the only block here with DataNo 4, and it is where TimeOut falls to
					// 500; both are set again for each of the three codes.
					for (i = 200; i <= 202; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 500;
						rtList.Add(com);
					}
					// TimeOut is not assigned here, so codes 203 to 221 go out with the 500 left
					// by the 200 to 202 block; DataNo returns to 1.
					for (i = 203; i <= 221; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}

					break;

				// Same layout as _AllRD, except that code 0 asks for DataNo 4 instead of 64 and
				// the first range stops at 153. That gives 203 entries: 1 + 150 + 3 + 4 + 4 + 19 +
				// 3 + 19.
				case EListType._AllRD_1Device:

					// 装置入力1だけで項目をサーチする

					// カタログデータ
					com.nCom = 0;
					// DataNo 4 and TimeOut 2000 set here carry into codes 4 to 153 and 222 to 224,
					// since those loops assign only nCom.
					com.hundredsDigit = 1;
					com.DataNo = 4;
					com.TimeOut = 2000;
					rtList.Add(com);

					com.hundredsDigit = 1;
					// Codes 154 to 170 are left out of this list; the _SIF cases and
					// _ReadQMC1kmkOnly request that range on their own.
					for (i = 4; i <= 153; ++i)
					{
						com.nCom = i;
						rtList.Add(com);
					}
					for (i = 222; i <= 224; ++i)
					{
						com.nCom = i;
						rtList.Add(com);
					}
					for (i = 171; i <= 174; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					for (i = 177; i <= 180; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					for (i = 181; i <= 199; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					for (i = 200; i <= 202; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 500;
						rtList.Add(com);
					}
					for (i = 203; i <= 221; ++i)
					{
						com.nCom = i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}

					break;

				// _WRITEALL_1Device queues each setting code once per hundredsDigit 1 to 4, always
				// with DataNo 1. Where ErrChk is cleared, it is set false just before Add and true
				// again just after. That limits the change to one entry, and from the first reset
				// onward every other entry goes out with ErrChk true.
				case EListType._WRITEALL_1Device:
					//ユニット情報（検出センサ、制御出力他、変化スピード方式の情報、制御出力、オートチューニング方法他、スケーリング他）
					for (int j = 0; j <= 3; j++)
					{
						// j from 0 to 3 gives codes 42 to 45, and the inner loop yields 16 entries
						// in the order 42/1, 42/2, 42/3, 42/4, 43/1 and so on. These use TimeOut
						// 500.
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							com.nCom = (byte)(42 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 500;

							// On channels 1 to 4, code 44 is sent with ErrChk false in this pass;
							// the loop that follows queues code 44 a second time with ErrChk true.
							if (com.nCom == 44)
							{
								com.ErrChk = false;
							}

							rtList.Add(com);

							com.ErrChk = true;
						}
					}

					//スケーリング他情報
					for (int ihex = 1; ihex <= 4; ihex++)
					{
						com.nCom = 44;
						com.hundredsDigit = (byte)ihex;
						com.DataNo = 1;
						com.TimeOut = 500;

						rtList.Add(com);
					}

					// From here on, the per-channel entries use TimeOut 300.
					for (int iLoopu = 1; iLoopu <= 4; iLoopu++)
					{
						com.nCom = 4;
						com.hundredsDigit = (byte)iLoopu;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Code 222 is queued here near the start, while 223 and 224 come much
						// later, after code 88.
						com.nCom = 222;	//1022(スロープ設定)
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Code 70 is queued early. The 64 to 69 range further down stops before
						// it, and 71 and 72 follow that range as single-code loops.
						com.nCom = 70;	//1070(演算入力補正機能選択)
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 6;	//1006(AT)
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					// j from 0 to 3 gives codes 17 to 20 for each channel, 16 entries.
					for (int j = 0; j <= 3; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							com.nCom = (byte)(17 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}

					//案55編集可否
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Codes 55 and 56 are queued here, ahead of 9 to 16, even though 46 to 54
						// and 57 to 58 come later.
						com.nCom = 55;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					//案56生産調整量
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 56;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					//1009(無反応帯) -
					for (int j = 0; j <= 7; j++)
					{
						// j from 0 to 7 covers codes 9 through 16, giving 32 entries. Code 15 is
						// the one sent with ErrChk false on each channel.
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							com.nCom = (byte)(9 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							if (com.nCom == 15)
							{
								com.ErrChk = false;	//0015はリモートオートショートMIN
							}

							rtList.Add(com);

							com.ErrChk = true;
						}
					}

					//0015はリモートオートショートMIN
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Code 15 is sent again for each channel, this time with ErrChk true after
						// the reset in the loop above.
						com.nCom = 15;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1021(比例感度倍率) -41(目標値(入力2))
					for (int j = 0; j <= 20; j++)
					{
						// j from 0 to 20 covers codes 21 to 41, giving 84 entries ordered by code
						// first and channel second.
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							com.nCom = (byte)(21 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1046(P PbLスパ) -54(押込量SVFB)
					for (int j = 0; j <= 8; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// j from 0 to 8 covers codes 46 to 54, giving 36 entries.
							com.nCom = (byte)(46 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1057(目標値(入力3)) -58(設定値(入力3))
					for (int j = 0; j <= 1; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// Codes 57 and 58 for each channel, 8 entries.
							com.nCom = (byte)(57 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1059(現在過渡時 XYスパ)
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 59;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1060(定常時 X0) -61(定常時 Y0)
					for (int j = 0; j <= 1; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// Codes 60 and 61 for each channel.
							com.nCom = (byte)(60 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1062(制御定数)
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 62;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1063(ATゾーン設定) -
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 63;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int j = 0; j <= 5; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// j from 0 to 5 covers codes 64 to 69, giving 24 entries; 70 was
							// queued earlier.
							com.nCom = (byte)(64 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1071(位置比例動作のフルストローク) -72(出力リレー動作時間)
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 71;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// First of the two passes of code 72 in this list; the second comes after
						// codes 84 to 87.
						com.nCom = 72;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1073(現在過渡時 X3) -76(定常時 Y3)
					for (int j = 0; j <= 3; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// Codes 73 to 76 for each channel, 16 entries.
							com.nCom = (byte)(73 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1077(Qパターン) -81(Q FvSvw)
					for (int j = 0; j <= 4; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// Codes 77 to 81, giving 20 entries. Code 79 goes with ErrChk false,
							// and the next loop repeats 79 with ErrChk true.
							com.nCom = (byte)(77 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							if (com.nCom == (ushort)79)
							{
								com.ErrChk = false;
							}

							rtList.Add(com);

							com.ErrChk = true;
						}
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 79;	//Q PM
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Only hundredsDigit 1 and 3 get an entry here, always with ErrChk false.
						// For 2 and 4 the loop runs but adds nothing. The ushort constants widen
						// to int, so this is a plain integer test.
						if ((iLoop == (ushort)1) || (iLoop == (ushort)3))//V=spdはチャンネル1と3のみ
						{
							com.nCom = 82;	//1082(V=spd)
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;
							com.ErrChk = false;

							rtList.Add(com);

							com.ErrChk = true;
						}
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Code 83 is likewise sent only for channels 1 and 3, with ErrChk true.
						if ((iLoop == (ushort)1) || (iLoop == (ushort)3))//V=it1はチャンネル1と3のみ
						{
							com.nCom = 83;	//1083(V=it1)
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Code 82 is queued again for all four channels, this time with ErrChk
						// true.
						com.nCom = 82;	//1082(V=VMOV)
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int j = 0; j <= 3; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// Codes 84 to 87 for each channel, 16 entries.
							com.nCom = (byte)(84 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}

					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Second pass of code 72 on all four channels. The two-channel list below
						// has no such repeat.
						com.nCom = 72;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					//押し込み量設定機能編集関連が起動レベルになった
					com.nCom = 89;	//押込AUTO機能選択値取得
					// Codes 89, 90, 92, 93, 94, 98, 99 and 88 are each sent once, with
					// hundredsDigit 1 and TimeOut 500. Codes 91, 95 to 97, 223 to 224, and 7, 8
					// and 5 are sent per channel with TimeOut 300.
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 90;	//押し込み量設定機能選択値取得
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// Code 91 is per channel and sits between the single entries for 90 and
						// 92.
						com.nCom = 91;	// 押し込み量設定値取得
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					com.nCom = 92;	//押し込み量設定値取得
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 93;	//押し込み量設定経過時間（分）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 94;	//押し込み量設定経過時間（秒）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					for (int j = 0; j <= 2; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// Codes 95 to 97 for each channel, 12 entries.
							com.nCom = (byte)(95 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}

					com.nCom = 98;	//押し込み量設定AUTO時間
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 99;	//押し込み量設定AUTO経過時間（秒）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					// Code 88 is added after 99 rather than before 89, so the single entries are
					// not in numeric order.
					com.nCom = 88;	//押し込み量（現在値）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					for (int j = 0; j <= 1; j++)
					{
						for (int iLoop = 1; iLoop <= 4; iLoop++)
						{
							// Codes 223 and 224 for each channel, 8 entries.
							com.nCom = (byte)(223 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//案007(降下AT時上限値)
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						// The list closes with codes 7, 8 and 5, in that order, each for channels
						// 1 to 4 with TimeOut 300.
						com.nCom = 7;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 8;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 4; iLoop++)
					{
						com.nCom = 5;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					break;

				// _WRITEALL_1Device_QTC1_2CH follows the _WRITEALL_1Device sequence with
				// hundredsDigit limited to 1 and 2. It differs in two ways. Codes 82 (with ErrChk
				// false) and 83 go to both channels instead of only channels 1 and 3. The second
				// pass of code 72 after codes 84 to 87 is not present.
				case EListType._WRITEALL_1Device_QTC1_2CH:
					//ユニット情報（検出センサ、制御出力他、変化スピード方式の情報、制御出力、オートチューニング方法他、スケーリング他）
					for (int j = 0; j <= 3; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(42 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 500;

							// As in the four-channel list, code 44 goes with ErrChk false here and
							// is queued again with ErrChk true just after.
							if (com.nCom == 44)
							{
								com.ErrChk = false;
							}

							rtList.Add(com);

							com.ErrChk = true;
						}
					}

					//スケーリング他情報
					for (int ihex = 1; ihex <= 2; ihex++)
					{
						com.nCom = 44;
						com.hundredsDigit = (byte)ihex;
						com.DataNo = 1;
						com.TimeOut = 500;

						rtList.Add(com);
					}

					for (int iLoopu = 1; iLoopu <= 2; iLoopu++)
					{
						com.nCom = 4;
						com.hundredsDigit = (byte)iLoopu;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					//1022スロープ設定
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 222;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					//1070(演算入力補正機能選択・P10)
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 70;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 6;	//1006(AT)
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int j = 0; j <= 3; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(17 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}

					//案55編集可否
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 55;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					//案56生産調整量
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 56;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					//1009(無反応帯) -
					for (int j = 0; j <= 7; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(9 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							// Code 15 with ErrChk false on channels 1 and 2, then resent with
							// ErrChk true in the loop below.
							if (com.nCom == (ushort)15)
							{
								com.ErrChk = false;	//0015はリモートオートショートMIN
							}

							rtList.Add(com);

							com.ErrChk = true;
						}
					}

					//0015はリモートオートショートMIN
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 15;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1021(比例感度倍率) -41(目標値(入力2))
					for (int j = 0; j <= 20; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(21 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1046(P PbLスパ) -54(押込量SVFB)
					for (int j = 0; j <= 8; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(46 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1057(目標値(入力3)) -58(設定値(入力3))
					for (int j = 0; j <= 1; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(57 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1059(現在過渡時 XYスパ)
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 59;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1060(定常時 X0) -61(定常時 Y0)
					for (int j = 0; j <= 1; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(60 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1062(制御定数)
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 62;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1063(ATゾーン設定) -
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 63;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int j = 0; j <= 5; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(64 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 71;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 72;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					//1073(現在過渡時 X3) -76(定常時 Y3)
					for (int j = 0; j <= 3; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(73 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}
					//1077(Qパターン) -81(Q FvSvw)
					for (int j = 0; j <= 4; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(77 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							// Code 79 with ErrChk false, followed by a second pass of 79 with
							// ErrChk true.
							if (com.nCom == (ushort)79)
							{
								com.ErrChk = false;
							}

							rtList.Add(com);

							com.ErrChk = true;
						}
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 79;	//Q PM
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						//160バージョンでの生産コードは無いので、弁別用で書込み禁止はやめる
						com.nCom = 82;	//1082(V=spd)
						// Both channels 1 and 2 receive code 82 with ErrChk false here; the
						// four-channel list restricts it to channels 1 and 3.
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;
						com.ErrChk = false;

						rtList.Add(com);

						com.ErrChk = true;
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 83;	//1083(V=it1)
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 82;	//1082(V=VMOV)
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int j = 0; j <= 3; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(84 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}

					//押し込み量設定機能編集関連が起動レベルになった
					com.nCom = 89;	//押込AUTO機能選択値取得
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 90;	//押し込み量設定機能選択値取得
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 91;	// 押し込み量設定値取得
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					com.nCom = 92;	//押し込み量設定値取得
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 93;	//押し込み量設定経過時間（分）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 94;	//押し込み量設定経過時間（秒）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					for (int j = 0; j <= 2; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(95 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}

					com.nCom = 98;	//押し込み量設定AUTO時間
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 99;	//押し込み量設定AUTO経過時間（秒）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					com.nCom = 88;	//押し込み量（現在値）
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;

					rtList.Add(com);

					for (int j = 0; j <= 1; j++)
					{
						for (int iLoop = 1; iLoop <= 2; iLoop++)
						{
							com.nCom = (byte)(223 + j);
							com.hundredsDigit = (byte)iLoop;
							com.DataNo = 1;
							com.TimeOut = 300;

							rtList.Add(com);
						}
					}

					//案007(降下AT時上限値)
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 7;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 8;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}
					for (int iLoop = 1; iLoop <= 2; iLoop++)
					{
						com.nCom = 5;
						com.hundredsDigit = (byte)iLoop;
						com.DataNo = 1;
						com.TimeOut = 300;

						rtList.Add(com);
					}

					break;


				// _WRITEALL keeps hundredsDigit at 1 and steps nDeviceNo instead of channels. Most
				// codes use DataNo 16 and are repeated with nDeviceNo 0, 4, 8 and 12. The braces
				// around the case only scope its loop variables; i and com from the switch block
				// remain visible.
				case EListType._WRITEALL:
					{
						//ユニット情報（検出センサ、制御出力他、変化スピード方式の情報、制御出力、オートチューニング方法他、スケーリング他）
						for (int j = 0; j <= 3; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(42 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								// Only this first block uses TimeOut 2000; each later DataNo 16
								// block uses 800.
								com.TimeOut = 2000;
								// k from 0 to 3 gives nDeviceNo 0, 4, 8 and 12; at these values
								// the byte cast cannot overflow.
								com.nDeviceNo = (byte)(k * 4);

								// Code 44 goes with ErrChk false for all four nDeviceNo values,
								// and the loop below queues it again with ErrChk true and TimeOut
								// 800.
								if (com.nCom == 44)
								{
									com.ErrChk = false;
								}

								rtList.Add(com);

								com.ErrChk = true;
							}
						}

						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 44;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						// Codes 4, 222, 70 and 6 follow in that order, each with four entries at
						// nDeviceNo 0, 4, 8 and 12.
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 4;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 222;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 70;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 6;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(17 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						// Codes 55 and 56 share one loop here, giving 8 entries.
						for (int j = 0; j <= 1; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(55 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						for (int j = 0; j <= 7; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								// Codes 9 to 16, giving 32 entries. Code 15 goes with ErrChk
								// false, and the loop below repeats it with ErrChk true.
								com.nCom = (byte)(9 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								if (com.nCom == 15)
								{
									com.ErrChk = false;
								}

								rtList.Add(com);

								com.ErrChk = true;
							}
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 15;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 20; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								// Codes 21 to 41, giving 84 entries ordered by code first and
								// nDeviceNo second.
								com.nCom = (byte)(21 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						for (int j = 0; j <= 8; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(46 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						for (int j = 0; j <= 1; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(57 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 59;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 1; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(60 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 62;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 63;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 7; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								if (k != 6)
								{
									// j from 0 to 7 gives codes 64 to 71, and each k from 0 to 3
									// adds an entry, 32 in all. Code 71 therefore has no separate
									// block in this case.
									com.nCom = (byte)(64 + j);
									com.hundredsDigit = 1;
									com.DataNo = 16;
									com.TimeOut = 800;
									com.nDeviceNo = (byte)(k * 4);

									rtList.Add(com);
								}
							}
						}
						for (int j = 0; j <= 3; j++)
						{
							// Code 72 appears once in this case, unlike the two passes in the
							// four-channel list.
							com.nCom = 72;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(73 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						for (int j = 0; j <= 4; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								// Codes 77 to 81 with 79 cleared for ErrChk; the next loop repeats
								// 79 with ErrChk true.
								com.nCom = (byte)(77 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								if (com.nCom == (ushort)79)
								{
									com.ErrChk = false;
								}

								rtList.Add(com);

								com.ErrChk = true;
							}
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 79;	//Q PM
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							// Code 82 goes with ErrChk false to all four nDeviceNo values, then
							// 83, then 82 again with ErrChk true.
							com.nCom = 82;	//1082(V=spd)
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);
							com.ErrChk = false;

							rtList.Add(com);

							com.ErrChk = true;
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 83;	//1083(V=it1)
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							com.nCom = 82;	//1082(V=VMOV)
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(j * 4);

							rtList.Add(com);
						}
						for (int j = 0; j <= 3; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								com.nCom = (byte)(84 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}
						for (int j = 0; j <= 1; j++)
						{
							for (int k = 0; k <= 3; k++)
							{
								// Codes 223 and 224 come before the 89 group here, whereas both
								// per-channel lists put them after code 88.
								com.nCom = (byte)(223 + j);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(k * 4);

								rtList.Add(com);
							}
						}

						// Codes 89, 90, 92, 93, 94, 98, 99 and 88 use DataNo 1 and TimeOut 500 and
						// are sent once for every nDeviceNo from 0 to 15, giving 16 entries per
						// code. Codes 91, 95 to 97, and 7, 8 and 5 keep the DataNo 16 steps of 0,
						// 4, 8 and 12.
						for (int ihex = 0; ihex < 16; ++ihex)
						{
							//押し込み量設定機能編集関連が起動レベルになった
							com.nCom = 89;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex < 16; ++ihex)
						{
							com.nCom = 90;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex <= 3; ++ihex)
						{
							com.nCom = 91;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							// Code 91 keeps the four-step pattern, so nDeviceNo goes back to
							// multiples of 4 after the 0 to 15 run of code 90.
							com.nDeviceNo = (byte)(ihex * 4);

							rtList.Add(com);
						}

						for (int ihex = 0; ihex < 16; ++ihex)
						{
							com.nCom = 92;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex < 16; ++ihex)
						{
							com.nCom = 93;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex < 16; ++ihex)
						{
							com.nCom = 94;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex <= 2; ++ihex)
						{
							for (int ihex1 = 0; ihex1 <= 3; ++ihex1)
							{
								// The outer index picks codes 95 to 97 and the inner index picks
								// nDeviceNo 0, 4, 8 and 12, giving 12 entries.
								com.nCom = (byte)(95 + ihex);
								com.hundredsDigit = 1;
								com.DataNo = 16;
								com.TimeOut = 800;
								com.nDeviceNo = (byte)(ihex1 * 4);

								rtList.Add(com);
							}
						}

						for (int ihex = 0; ihex < 16; ++ihex)
						{
							com.nCom = 98;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex < 16; ++ihex)
						{
							com.nCom = 99;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex < 16; ++ihex)
						{
							com.nCom = 88;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 500;
							com.nDeviceNo = (byte)ihex;

							rtList.Add(com);
						}

						for (int ihex = 0; ihex <= 3; ++ihex)
						{
							com.nCom = 7;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							// Codes 7, 8 and 5 close the per-device part, each at nDeviceNo 0, 4,
							// 8 and 12.
							com.nDeviceNo = (byte)(ihex * 4);

							rtList.Add(com);
						}
						for (int ihex = 0; ihex <= 3; ++ihex)
						{
							com.nCom = 8;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(ihex * 4);

							rtList.Add(com);
						}
						for (int ihex = 0; ihex <= 3; ++ihex)
						{
							com.nCom = 5;
							com.hundredsDigit = 1;
							com.DataNo = 16;
							com.TimeOut = 800;
							com.nDeviceNo = (byte)(ihex * 4);

							rtList.Add(com);
						}

						com.nCom = 178;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						com.TimeOut = 300;
						// nDeviceNo must be set back to 0 here, because the loop above left it at
						// 12. Codes 178, 179 and 180 are added once each with DataNo 1 and TimeOut
						// 300.
						com.nDeviceNo = 0;

						rtList.Add(com);

						com.nCom = 179;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						com.TimeOut = 300;
						com.nDeviceNo = 0;

						rtList.Add(com);

						com.nCom = 180;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						com.TimeOut = 300;
						com.nDeviceNo = 0;

						rtList.Add(com);
						// QMC1MTTypeFlag is read while the list is built, so a list made earlier
						// keeps or lacks codes 181 to 199 regardless of later changes. When it is
						// set, 19 more entries follow with nDeviceNo 0.
						if (QMC1MTTypeFlag)
						{
							//TTがあった場合だけ
							for (int ihex2 = 181; ihex2 <= 199; ihex2++)
							{
								// Codes 181 to 199 fit in a byte, so the cast keeps each value.
								com.nCom = (byte)ihex2;
								com.hundredsDigit = 1;
								com.DataNo = 1;
								com.TimeOut = 300;
								com.nDeviceNo = 0;

								rtList.Add(com);
							}
						}
						break;
					}
				// _InputRD reads 32 codes in array order, not numeric order, all with
				// hundredsDigit 1, DataNo 4 and TimeOut 500.
				case EListType._InputRD:
					{
						//PVモニター画面を開く	
						//009 始動時無反応帯 010 P帯（比例帯）  014 リモートオートショートMAX 021 I時間(積分時間)
						//025 オート出力上限リミット 	026 リモート出力上限リミット  022 デルタツー 027 デルタツーリミット
						//023 デルタリミット 028 デルタリミットリミット 024 マニュアルリセット 029 マニュアルリセットリミット	
						//030 マニュアルリセット下限リミット 	031 デルタリミット下限 	032 デルタツー下限リミット    
						//034 SV1リミット(入力)  035 SV2リミット(入力)   036 PVリミット上限リミット(入力)  
						//037 PVリミット下限リミット(入力)      039 アラーム動作不感帯      040 変化率リミット値       
						//049 小数点位置     	061 前回値出力変化量   073 PVデジタルフィルタ
						//097 応答指定型PIDの制御方式            077 Pパターンの制御対象

						sbyte[] CatalogList = 
						{
							(sbyte)4, (sbyte)42, (sbyte)44, (sbyte)45, (sbyte)82, (sbyte)83, (sbyte)9, (sbyte)10, (sbyte)14, 
							(sbyte)21, (sbyte)25, (sbyte)26, (sbyte)22, (sbyte)27, (sbyte)28, (sbyte)23, (sbyte)29, (sbyte)30, 
							(sbyte)24, (sbyte)31, (sbyte)32, (sbyte)34, (sbyte)35, (sbyte)36, (sbyte)37, (sbyte)39, (sbyte)40, 
							(sbyte)49, (sbyte)61, (sbyte)73, (sbyte)97,  (sbyte)77
						};

						// These three fields are set once before the loop, so every entry in the
						// list shares them and only nCom changes.
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 500;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							// Every listed code is non-negative, so the cast from sbyte to ushort
							// keeps its value. A code above 127 cannot be placed in these sbyte
							// arrays, because the constant cast fails to compile; _PPbTen holds
							// 222 in a ushort array instead.
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}
					}

					break;

				// _UpSclRD and _DnSclRD read the same 15 codes with DataNo 4 and TimeOut 300. They
				// differ only in the first code, 44 here and 45 in the next case.
				case EListType._UpSclRD:
					{
						sbyte[] CatalogList = 
						{
							(sbyte)44, (sbyte)34, (sbyte)35, (sbyte)25, (sbyte)26, (sbyte)27, (sbyte)28, (sbyte)29, (sbyte)30, 
							(sbyte)31, (sbyte)32, (sbyte)49, (sbyte)10, (sbyte)73,(sbyte)9 
						};

						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}
					}
					break;

				case EListType._DnSclRD:
					{
						sbyte[] CatalogList = 
						{
							(sbyte)45, (sbyte)34, (sbyte)35, (sbyte)25, (sbyte)26, (sbyte)27, (sbyte)28, (sbyte)29, (sbyte)30, 
							(sbyte)31, (sbyte)32, (sbyte)49, (sbyte)10, (sbyte)73, (sbyte)9
						};

						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}
					}
					break;
                // _TaniCFRD uses the _InputRD code list, except that it starts with 43 and leaves
                // out 4 and 42. That gives 31 entries, read with TimeOut 300 instead of 500.
                case EListType._TaniCFRD:
                    {//案項目変更時 単位換算のため
                        sbyte[] CatalogList = 
						{
							(sbyte)43,//単位設定
                            (sbyte)44, (sbyte)45, (sbyte)82, (sbyte)83, (sbyte)9, (sbyte)10, (sbyte)14, 
							(sbyte)21, (sbyte)25, (sbyte)26, (sbyte)22, (sbyte)27, (sbyte)28, (sbyte)23, (sbyte)29, (sbyte)30, 
							(sbyte)24, (sbyte)31, (sbyte)32, (sbyte)34, (sbyte)35, (sbyte)36, (sbyte)37, (sbyte)39, (sbyte)40, 
							(sbyte)49, (sbyte)61, (sbyte)73, (sbyte)97,  (sbyte)77
						};

                        com.hundredsDigit = 1;
                        com.DataNo = 4;
                        com.TimeOut = 300;

                        for (int ihex = 0; ihex < CatalogList.Length; ihex++)
                        {
                            com.nCom = (ushort)CatalogList[ihex];

                            rtList.Add(com);
                        }

                    }
                    break;

				// Each of the four alarm lists reads four codes with DataNo 4 and TimeOut 300. For
				// alarm n the codes are 16+n, 20+n, 23+2n and 24+2n; for alarm 1 that gives 17,
				// 21, 25 and 26.
				case EListType._Alm1RD:
					{
						//ﾀﾞｲﾚｸﾄｱﾗｰﾑ1
						sbyte[] CatalogList = 
						{
							(sbyte)17, (sbyte)21, (sbyte)25, (sbyte)26
						};

						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}

					}
					break;
				case EListType._Alm2RD:
					{
						sbyte[] CatalogList = 
						{
							(sbyte)18, (sbyte)22, (sbyte)27, (sbyte)28
						};

						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}

					}
					break;
				case EListType._Alm3RD:
					{
						sbyte[] CatalogList = 
						{
							(sbyte)19, (sbyte)23, (sbyte)29, (sbyte)30
						};
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}
					}
					break;
				case EListType._Alm4RD:
					{
						sbyte[] CatalogList = 
						{
							(sbyte)20, (sbyte)24, (sbyte)31, (sbyte)32
						};
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}

					}
					break;

				// _SeigyoDousa reads its six codes in array order, so code 12 is requested last.
				case EListType._SeigyoDousa:
					{
						//62 Q ﾊﾟﾀｰﾝ信号
						//63 設定値変化率 
						//64 V=spd
						//65 V=it1
						//66 V=VMOV
						//12 制御の動作パラメータ
						sbyte[] CatalogList = 
						{
							(sbyte)62, (sbyte)63, (sbyte)64, (sbyte)65, (sbyte)66, (sbyte)12
						};
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}

					}
					break;
				// _IDTen reads five codes in array order, with DataNo 4 and TimeOut 300.
				case EListType._IDTen:
					{
						//70 演算入力補正機能(方式・入力) 11 基本動作パラメータ 12 制御の動作ﾊﾟﾗﾒｰﾀ
						//74[ｵｰﾄﾁｭｰﾆﾝｸﾞ_方式] 75 AT動作ﾊﾟﾗﾒｰﾀ
						sbyte[] CatalogList = 
						{
							(sbyte)70, (sbyte)11, (sbyte)12, (sbyte)74, (sbyte)75
						};

						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 300;

						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = (ushort)CatalogList[ihex];

							rtList.Add(com);
						}

					}
					break;

				// _PID sets all fields for each of its seven entries. Codes 10, 11, 12, 73, 74 and
				// 75 use TimeOut 2000, and the final code 5 uses 1000.
				case EListType._PID:
					{
						//10 P帯（比例帯） 
						//11 I時間(積分時間)
						//12 D時間(微分時間)
						//73 ＰＶ(前回値)微分時間ﾊﾟﾗﾒｰﾀ
						//74 過渡時微分時間
						//75 定常時微分時間
						//5 【プレポジションモード】ｵｰﾄﾁｭｰﾆﾝｸﾞOFFにて編集可能
						com.nCom = 10;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 2000;
						rtList.Add(com);

						com.nCom = 11;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 2000;
						rtList.Add(com);

						com.nCom = 12;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 2000;
						rtList.Add(com);

						com.nCom = 73;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 2000;
						rtList.Add(com);

						com.nCom = 74;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 2000;
						rtList.Add(com);

						com.nCom = 75;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 2000;
						rtList.Add(com);

						com.nCom = 5;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 1000;
						rtList.Add(com);

					}
					break;

				// _SIF_OneDevice sends code 179 with TimeOut 300, then codes 154 to 170 (17
				// entries) with DataNo 1 and TimeOut 2000. The loop variable is a ushort, so it is
				// assigned to nCom without a cast.
				case EListType._SIF_OneDevice:

					//端子台情報
					//カタログ設定値に移行
					com.nCom = 179;
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 300;

					rtList.Add(com);

					//漢字編集
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 2000;
					for (ushort ihex = 154; ihex <= 170; ihex++)
					{
						com.nCom = ihex;

						rtList.Add(com);
					}
					break;
				// _SIF_AllDevice matches _SIF_OneDevice except that codes 154 to 170 use DataNo
				// 16; code 179 still uses DataNo 1.
				case EListType._SIF_AllDevice:
					//端子台情報
					//カタログ設定値に移行
					com.nCom = 179;
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 300;

					rtList.Add(com);

					//漢字編集
					com.hundredsDigit = 1;

					//16データ送受信する
					com.DataNo = 16;

					com.TimeOut = 2000;
					for (ushort ihex = 154; ihex <= 170; ihex++)
					{
						com.nCom = ihex;

						rtList.Add(com);
					}
					break;
				// Two entries, code 8 then code 5, both with DataNo 4 and TimeOut 1000.
				case EListType._AutoManuChange:
					//【AUTO/MANU切り替えキー】
					com.nCom = 8;
					com.hundredsDigit = 1;
					com.DataNo = 4;
					com.TimeOut = 1000;
					rtList.Add(com);

					com.nCom = 5;
					com.hundredsDigit = 1;
					com.DataNo = 4;
					com.TimeOut = 1000;
					rtList.Add(com);

					break;
				// A single entry for code 5, with the same DataNo 4 and TimeOut 1000 as the
				// AUTO/MANU list.
				case EListType._SeigyoONOFF:
					//【指令値設定キー、制御ON/OFFキー】
					com.nCom = 5;
					com.hundredsDigit = 1;
					com.DataNo = 4;
					com.TimeOut = 1000;
					rtList.Add(com);

					break;
				// _ReadQMC1kmkOnly repeats the part of _AllRD from code 154 onward, without 222 to
				// 224. Codes 154 to 170 use DataNo 64 and TimeOut 2000, then the same blocks
				// follow, giving 66 entries.
				case EListType._ReadQMC1kmkOnly:
					com.DataNo = 64;
					com.TimeOut = 2000;
					com.hundredsDigit = 1;
					// i is the ushort declared in the _AllRD section; the for initializer assigns
					// it before use. Each code is below 256, so the byte cast keeps it.
					for (i = 154; i <= 170; ++i)
					{
						com.nCom = (byte)i;
						rtList.Add(com);
					}

					// DataNo drops to 1 while TimeOut stays at the 2000 set before the first loop.
					for (i = 171; i <= 174; ++i)
					{
						com.nCom = (byte)i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					for (i = 177; i <= 180; ++i)
					{
						com.nCom = (byte)i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}
					for (i = 181; i <= 199; ++i)
					{
						com.nCom = (byte)i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}

					for (i = 200; i <= 202; ++i)
					{
						com.nCom = (byte)i;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						// The TimeOut 500 set here carries into codes 203 to 221, whose loop
						// leaves TimeOut unchanged.
						com.TimeOut = 500;
						rtList.Add(com);
					}
					for (i = 203; i <= 221; ++i)
					{
						com.nCom = (byte)i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}

					break;
				// _WriteQMC1kmkOnly repeats the closing entries of _WRITEALL. Codes 178, 179 and
				// 180 are always sent, and codes 181 to 199 only when QMC1MTTypeFlag is set, all
				// with nDeviceNo 0, DataNo 1 and TimeOut 300.
				case EListType._WriteQMC1kmkOnly:
					//押し込み量設定機能編集関連が起動レベルになった
					com.nCom = 178;	//押込機能選択
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 300;
					com.nDeviceNo = 0;

					rtList.Add(com);

					com.nCom = 179;	//押込AUTO機能選択値取得
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 300;
					com.nDeviceNo = 0;

					rtList.Add(com);

					com.nCom = 180;	//押し込み量設定機能選択値取得
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 300;
					com.nDeviceNo = 0;

					rtList.Add(com);

					// The flag is checked on each call, so the entry count is 3 when it is clear
					// and 22 when it is set.
					if (QMC1MTTypeFlag)
					{
						//TTがあった場合だけ
						for (int ihex2 = 181; ihex2 <= 199; ihex2++)
						{
							com.nCom = (byte)ihex2;
							com.hundredsDigit = 1;
							com.DataNo = 1;
							com.TimeOut = 300;
							com.nDeviceNo = 0;

							rtList.Add(com);
						}
					}
					break;
				// A single entry for code 4, with DataNo 4 and TimeOut 1000.
				case EListType._ControlAllowProbihite:
					//制御開始・停止のみ
					com.nCom = 4;
					com.hundredsDigit = 1;
					com.DataNo = 4;
					com.TimeOut = 1000;
					rtList.Add(com);

					break;
                // _PPbTen sends codes 222, 10 and 73 in that order with DataNo 4 and TimeOut 300.
                // Its ushort array can hold 222, which the sbyte arrays above cannot.
                case EListType._PPbTen:
				{
						//P帯を取り込む際の書込み関連のみ
						ushort[] CatalogList = 
						{
							222,	//スロープ設定
							10,	//P帯（比例帯）
							73	//PV(前回値)微分時間パラメータ
						};
						com.TimeOut = 300;
						for (int ihex = 0; ihex < CatalogList.Length; ihex++)
						{
							com.nCom = CatalogList[ihex];
							com.hundredsDigit = 1;
							com.DataNo = 4;

							rtList.Add(com);
						}
					}
					break;
                // _ReadDeviceInfor sends code 0 and codes 135 to 170 with DataNo 64 and TimeOut
                // 2000, then 171 to 174 with DataNo 1. Codes 200 to 202 follow with DataNo 4 and
                // TimeOut 500, and 220 comes last with DataNo 1, giving 45 entries.
                case EListType._ReadDeviceInfor:
					//装置情報のみ読込
					com.nCom = 0;
					com.hundredsDigit = 1;
					com.DataNo = 64;
					com.TimeOut = 2000;
					rtList.Add(com);

					//装置入力情報
					com.hundredsDigit = 1;
					// Only nCom changes in this loop, so all 36 codes from 135 to 170 reuse the
					// DataNo 64 and TimeOut 2000 of code 0.
					for (i = 135; i <= 170; ++i)
					{
						com.nCom = (byte)i;
						rtList.Add(com);
					}

					for (i = 171; i <= 174; ++i)
					{
						com.nCom = (byte)i;
						com.hundredsDigit = 1;
						com.DataNo = 1;
						rtList.Add(com);
					}

					for (i = 200; i <= 202; ++i)
					{
						com.nCom = (byte)i;
						com.hundredsDigit = 1;
						com.DataNo = 4;
						com.TimeOut = 500;
						rtList.Add(com);
					}
					com.nCom = 220;
					com.hundredsDigit = 1;
					com.DataNo = 1;
					com.TimeOut = 500;
					rtList.Add(com);

					break;
				//新ターゲット
				case EListType._OneKmk:
					// _OneKmk is the only case that reads sznCom, and the only one that sends
					// hundredsDigit 0 and DataNo 0. When sznCom is left at its default, the single
					// entry asks for code 0. Its TimeOut of 250 is the shortest in the file.
					com.hundredsDigit = 0;
					com.DataNo = 0;
					com.TimeOut = 250;
					com.nCom = sznCom;
					rtList.Add(com);
					break;



				// Any EListType value not handled above ends here, and the caller receives an
				// empty list rather than null.
				default:
					break;
			}
			// The list is returned as built; each call's list is new and is not kept by this
			// class.
			return rtList;
		}
	}
}
