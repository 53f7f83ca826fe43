/*
 * Loads the system settings from System.xml in the per-user settings folder when the object is
 * constructed, and saves them back when Write is called. If the file is missing or cannot be read,
 * the built-in defaults of SystemParamater stay in place and bInitSystemFileFlag is set, so a
 * caller can tell that this is a first run. Every change goes through the Paramater object, which
 * Write saves as a whole.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace DORBETEC
{
    public class SystemXML
    {
        /// <summary>
        /// XmlSerializer saves the public fields by name; fields missing from an older file keep
        /// the defaults set here, because the parameterless constructor runs first.
        /// </summary>
        [System.Serializable]
        public class SystemParamater
        {
            public int MaxConnect = 16;
            public int MaxVisible = 2;
            public string CommPort = "COM1";
            public string CommSpeed = "57600";
            public string CommProtocol = "Modbus RTU";
            public int CommNo = 1;
            public string CommDatabitParity = "8 even";
            public string CommStopbit = "1";
            public int ValueRead;
            public int SetDeviceNo = 2;
            public bool AllPortCheck = true;
            public string QMC1Type = "QMC1-Cx";

            // 사용자 암호, 기기 개별 실행, 동기화 실행 보류,
            public string Password = string.Empty;
            public bool SyncRunStart = false; /* false 보류*/
            /// <summary>
            /// The default is the SHA-256 hex text of "False", so code that checks this flag has to
            /// compare it with API.HashPassword of "True" or "False", not with plain text.
            /// </summary>
            public string PasswordEnable = API.HashPassword("False"); /* true 보류*/
            
            public List<string> EqNameList;
            public List<string> CmbSelectDeviceIndexList;

            /// <summary>
            /// The lists are created here so that they are never null after construction; during
            /// deserialization XmlSerializer adds the saved items to these same lists.
            /// </summary>
            public SystemParamater()
            {
                EqNameList = new List<string>();
                CmbSelectDeviceIndexList = new List<string>();
            }

            /// <summary>
            /// Sets only the communication fields passed in; MaxVisible, QMC1Type, the password
            /// fields and SyncRunStart keep their defaults.
            /// </summary>
            public SystemParamater(int nMaxConnections, string szCommPort, string szCommProtocol, int szCommNo,
                string szCommSpeed, string szCommDatabitParity, string szCommStopbit, int nSettingValueReading,
                int nSettingDeviceNo, bool nAllPortCheck)
            {
                MaxConnect = nMaxConnections;
                CommPort = szCommPort;
                CommProtocol = szCommProtocol;
                CommNo = szCommNo;
                CommSpeed = szCommSpeed;
                CommDatabitParity = szCommDatabitParity;
                CommStopbit = szCommStopbit;
                ValueRead = nSettingValueReading;
                SetDeviceNo = nSettingDeviceNo;
                AllPortCheck = nAllPortCheck;
                EqNameList = new List<string>();
                CmbSelectDeviceIndexList = new List<string>();
            }
        }

        private const string SYSTEM_XML = "System.xml";

        private SystemParamater _Paramater;

        /// <summary>
        /// Set only when XMLRead returns null, which happens when System.xml does not exist or
        /// fails to deserialize.
        /// </summary>
        public bool bInitSystemFileFlag = false;
        public SystemParamater Paramater => _Paramater;

        public SystemXML()
        {
            _Paramater = new SystemParamater();
            // XMLRead may show a message box when the file cannot be read, so constructing this
            // class can show one too.
            object objData = Common.XMLRead(SYSTEM_XML, typeof(SystemParamater));
            if (objData != null)
            {
                _Paramater = (SystemParamater)objData;
                return;
            }
            bInitSystemFileFlag = true;
        }
        /// <summary>
        /// Replaces System.xml with the current Paramater. Returns false, after XMLWrite has shown
        /// its message box, when the write fails.
        /// </summary>
        public bool Write()
        {
            return Common.XMLWrite(SYSTEM_XML, _Paramater);
        }
    }
}
