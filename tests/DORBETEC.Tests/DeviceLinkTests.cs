using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DORBETEC.Tests
{
    /// <summary>
    /// The program's ComCheck and TaskMgr.ComErrMk over STDComm, the virtual serial port and the
    /// device stand-in, joined as formMain.initialProc joins them.
    /// </summary>
    public class DeviceLinkTests : IDisposable
    {
        readonly TaskMgr _task;
        readonly string _log;

        public DeviceLinkTests()
        {
            ProgramEnvironment.Prepare();
            _log = ProgramEnvironment.StartDevice();
            _task = new TaskMgr();
            _task.CreateDictionary();
            ProgramEnvironment.Connect(_task);
        }

        public void Dispose()
        {
            _task.QMCCom.PortClose();
            ProgramEnvironment.StopDevice();
        }

        [Fact]
        public void ConnectCheckThenWriteAndReadBackAValue()
        {
            Assert.True(_task.ComHandleChk(ProgramEnvironment.Port));
            Assert.Equal(2, _task.Sendcomm.ConnectChk(1, false));
            Assert.True(_task.DataConnect[0] && _task.DataConnect[1] && !_task.DataConnect[2]);

            // SV (item 9) of device 1, channel 2: register base + 4 * 1 + 1.
            Assert.Equal(Ecst._OK, _task.Sendcomm.OneItemWrite(1, 9, 1, 2, 1, "0123"));
            _task.DataRD[Common.GetDicKey(9, 1, 2)] = 0;
            Assert.Equal(Ecst._OK, _task.Sendcomm.OneItemRead(1, 9, 1, 64));
            Assert.Equal(0x123, _task.DataRD[Common.GetDicKey(9, 1, 2)]);
            string address = (Convert.ToInt32(_task.Com_Kmk[9], 16) + 5).ToString("X4");
            Assert.Contains("W " + address + " = 0123", File.ReadAllText(_log));
        }

        [Fact]
        public void AReadsCompletionHandlersSeeTheValuesDerivedFromIt()
        {
            // The hub's version (item 172) is turned into its text when the read completes.
            _task.RD_QMCVER_number_text = "";
            string seen = null;
            ThreadRead read = new ThreadRead(_task);
            read.SetParameter(1, new List<ComRWInf> { new ComRWInf { nCom = 172, hundredsDigit = 1, DataNo = 1, TimeOut = 500 } });
            read.OnComplete += (s, e) => seen = _task.RD_QMCVER_number_text;
            read.ReadStart();
            ProgramEnvironment.PumpUntil(() => seen != null);
            Assert.Equal("0008", seen);     // the stand-in hub's version word
        }

        [Fact]
        public void ADeviceThatDoesNotAnswerGivesNoResponse()
        {
            Assert.Equal(Ecst._NonRespon, _task.Sendcomm.OneItemRead(2, 172, 1, 1));
        }
    }
}
