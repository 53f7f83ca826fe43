using System;
using System.Collections.Generic;

class KeyDictionary{
	//QMC1用辞書
	internal static Dictionary<String,int> QmcStatusKey = new Dictionary<String,int>{
		{"Z07", 0}, //QTC1運転
		{"Z08", 1}, //CH1:ON、CH3:OFF
		{"Z09", 2}, //CH1:ON、CH3:ON
		{"Z10", 3}, //CH2:ON、CH4:OFF
		{"Z11", 4}, //CH2:ON、CH4:ON
		{"Z12", 5}, //個別切替（SV設定器操作）
		{"Z14", 6}, //ハードウエア異常有り
		{"Z15", 7}, //SACT（遠隔指令）有り
		{"Z16", 8}, //初期化要求有り
		{"Z17", 9}, //SACT（運転切替接点）有り
		{"Z18", 10}, //SV1/2切替え
		{"Z19", 11}, //CNT:ON、CNT:OFF
		
	};

	//数値用辞書
	internal static Dictionary<String,int> NumericKey = new Dictionary<String,int>{
		{"Z01", 0}, 
		{"Z02", 1},
		{"Z03", 2},
		{"Z04", 3},
		{"Z05", 4},
		{"Z06", 5},
	};
}
