/*
 * Drives a serial link that sends hex-string frames and waits for a framed reply. Settings live in
 * private fields set by the constructor and QTCDataUpdate_LoadComSet, and
 * UpdateComPropertyToSerialComPort or PortOpen copy them onto the SerialPort. RWComm builds a
 * frame from a header byte, a body and a checksum from Mkchecksum. SendComm writes that frame and
 * polls for a reply that starts with FF and carries its own length. GetNData reads fields from the
 * last reply, and the static BuffStat bits track receive progress for every instance.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DORBETEC
{

	public class QTCDataUpdateCom
	{
		/// <summary>
		/// Receives the port open flag, which UpdateComPropertyToSerialComPort clears when it
		/// closes an open port.
		/// </summary>
		private TaskMgr _task;


		#region "Const"
		public struct CONST
		{
			public const int MdCR = 0x0D;
			public const int MdLF = 0x0A;
			public const int ESC = 27;
		}
		#endregion

		#region "Variable"

		public SerialPort mcomm = new SerialPort();

		System.Text.Encoding encSjis = System.Text.Encoding.GetEncoding("shift-jis");
		System.Text.Encoding enc437 = System.Text.Encoding.GetEncoding("437");
		System.Text.Encoding encUni = System.Text.Encoding.GetEncoding("utf-16");

		#endregion

		/// <summary>
		/// Sets defaults of COM1, 57600 baud, even parity, 8 data bits, one stop bit, 4000-byte
		/// buffers and a 2000 ms timeout; _sendWait stays 0 until QTCDataUpdate_LoadComSet runs.
		/// </summary>
		public QTCDataUpdateCom(TaskMgr task)
		{
			_task = task;
			_port = "COM1";
			_speed = "57600";
			_parity = Parity.Even;
			_databit = "8";
			_stopbit = StopBits.One;
			_inputBufSize = 4000;
			_outputBufSize = 4000;
			_retry = 1;
			_timeOut = 2000;

		}

		/// <summary>
		/// Stores the given settings, pushes them onto the port and leaves it closed, so a later
		/// PortOpen starts from these values.
		/// </summary>
		public void QTCDataUpdate_LoadComSet(string Port, string Speed, Parity Parity, string Databit, StopBits Stopbit, short Timeout, short Sendwait)
		{
			try
			{
				//Parity
				if (_parity != Parity)
				{
					_parity = Parity;
				}
				//通信速度
				if (_speed != Speed)
				{
					_speed = Speed;
				}
				//Databit
				if (_databit != Databit)
				{
					_databit = Databit;
				}
				//Stopbit
				if (_stopbit != Stopbit)
				{
					_stopbit = Stopbit;
				}
				_timeOut = Timeout;
				_sendWait = Sendwait;

				this._port = Port;
				UpdateComPropertyToSerialComPort();

				PortClose();

			}
			catch (Exception exception)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
				// Only error number 8012 leads to a trial open and close; every other exception is
				// cleared and ignored.
				if ((Information.Err().Number == 8012))
				{
					PortOpen();
					PortClose();
				}
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
		}
		public string Port
		{
			get { return _port; }
			set { _port = value; }
		}
		private string _port;
		public string Speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
		private string _speed;

		public string Databit
		{
			get { return _databit; }
			set { _databit = value; }
		}
		private string _databit;
		public Parity Parity
		{
			get { return _parity; }
			set { _parity = value; }
		}
		private Parity _parity;
		public StopBits StopBit
		{
			get { return _stopbit; }
			set { _stopbit = value; }
		}
		private StopBits _stopbit;
		public int Retry
		{
			get { return _retry; }
			set { _retry = value; }
		}
		private int _retry;
		public int TimeOut
		{
			get { return _timeOut; }
			set { _timeOut = value; }
		}
		private int _timeOut;

		private int _inputBufSize;
		private int _outputBufSize;
		private int _sendWait;

		public string readOutputBuffer{ get { return _strSend; } }

		private string _strSend;
		private string _strReci;

		/// <summary>
		/// Applies the stored settings without opening the port; a port that is open is closed
		/// first, because a port that is open cannot be switched to another PortName.
		/// </summary>
		public void UpdateComPropertyToSerialComPort()
		{
			if ((mcomm.IsOpen == true))
			{
				mcomm.Close();
				_task.ComUpdate_ComPortOpen = false;
			}
			mcomm.PortName = _port;                    //port number
			mcomm.BaudRate = Convert.ToInt32(_speed);        //baud rate
			mcomm.Parity = _parity;                  //parity
			mcomm.DataBits = Convert.ToInt32(_databit);        //data bits
			mcomm.StopBits = _stopbit;                //stop bits
			mcomm.Handshake = Handshake.None;   //flow control
			mcomm.ReadBufferSize = _inputBufSize;           //InBufferSize
			mcomm.WriteBufferSize = _outputBufSize;         //OutBufferSize

			try { mcomm.ReceivedBytesThreshold = 1; } catch (NotImplementedException) { }      //受信イベントが発生するまでに入っている必要があるByte数 (Mono: not implemented; its default is already 1)

		}

		/// <summary>
		/// Returns false instead of throwing on any failure, for example a port that is busy or a
		/// speed string that is not a number.
		/// </summary>
		public bool PortOpen()
		{
			try
			{

				if ((mcomm.IsOpen == true))
				{
					mcomm.Close();
				}

				mcomm.PortName = _port;                    //port number
				mcomm.BaudRate = Convert.ToInt32(_speed);        //baud rate
				mcomm.Parity = _parity;                  //parity
				mcomm.DataBits = Convert.ToInt32(_databit);        //data bits
				mcomm.StopBits = _stopbit;                //stop bits
				mcomm.Handshake = Handshake.None;   //flow control
				mcomm.ReadBufferSize = _inputBufSize;           //InBufferSize
				mcomm.WriteBufferSize = _outputBufSize;         //OutBufferSize

				try { mcomm.ReceivedBytesThreshold = 1; } catch (NotImplementedException) { }      //受信イベントが発生するまでに入っている必要があるByte数 (Mono: not implemented; its default is already 1)

				mcomm.Open();
				return true;

			}
			catch (Exception)
			{
				return false;
			}

		}
		public void PortClose()
		{
			if ((mcomm.IsOpen != true))
			{
				return;
			}

			mcomm.Close();
		}

		/// <summary>
		/// A null argument falls back to the last reply that RWComm stored.
		/// </summary>
		public string GetNData(string StrRecv, int n = 0)
		{
			if ((StrRecv == null))
			{
				StrRecv = _strReci;
			}

			// Only a string of at least six characters whose characters 4 and 5 are CR and LF
			// yields a value; anything else returns an empty string.
			if (StrRecv != null && StrRecv.Length >= 6 && StrRecv.Substring(4, 2) == "\r\n")
			{
				string strWK;
				switch (n)
				{
					case 0:
						strWK = StrRecv.Replace(" ", "");
						return strWK.Substring(4, 2);
					default:
						strWK = StrRecv.Replace(" ", "");
						if (strWK.Length > n * 4 - 1)
						{
							return strWK.Substring(4, 4);
						}
						break;
				}
			}
			return "";
		}

		//'------------------------------
		//' 受信バッファ・送信バッファ初期化
		//'------------------------------
		public void RecvBufClear()
		{
			mcomm.DiscardInBuffer();
		}

		public void SendBufClear()
		{
			mcomm.DiscardOutBuffer();
		}

		private static int BuffStat;

		private string _rxbff;
		private int _rxpo;

		/// <summary>
		/// Adds each pair of hex digits as one byte and returns the low byte of the negated sum, so
		/// the bytes plus the checksum total 0 mod 256. Example: "0102" sums to 3, and -3 &amp;
		/// 0xff is 0xFD, giving "FD". An odd-length or non-hex string throws inside the loop and
		/// returns an empty string.
		/// </summary>
		public string Mkchecksum(string strSend)
		{
			int nData = 0;
			try
			{
				int nLen = strSend.Length;
				for (int i = 0; i < nLen; i++)
				{
					if (i % 2 == 0)
					{
						nData += (Convert.ToInt32(strSend.Substring(i, 2), 16)) & 0xff;
					}
				}
				return (API.Right("00" + ((~(nData - 1) & 0xff).ToString("X")), 2));
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Turns the hex string into bytes, sends them and returns the reply as uppercase hex, or
		/// an empty string on timeout or error.
		/// </summary>
		private string SendComm(string strSend)
		{
			byte[] by;
			int nDataLen = 0;
			int nLen = strSend.Length;
			int nByteNumber = nLen / 2;
			by = new byte[nByteNumber];
			for (int i = 0; i < nByteNumber; i++)
			{
				string strConvert = strSend.Substring(i * 2, 2);
				byte btTemp = byte.Parse(strConvert, System.Globalization.NumberStyles.HexNumber);
				by[i] = btTemp;
			}
			// Clears bit 0 (receiving) and bit 1 (complete) so that leftovers of an earlier
			// exchange cannot end this one.
			BuffStat = (BuffStat & (~3)); //受信動作状態に初期化
			_rxbff = "";
			_rxpo = 0;

			// Drops stale bytes so that the first bytes read belong to the reply to this frame.
			mcomm.DiscardInBuffer();
			mcomm.DiscardOutBuffer();

			//送信実施
			mcomm.WriteTimeout = _timeOut;
			mcomm.Write(by, 0, by.GetUpperBound(0) + 1);

			int nReadCount;
			Stopwatch sw = new Stopwatch();
			sw.Start();
			try
			{
				// Polls until the frame is complete or _timeOut milliseconds have passed since the
				// write.
				while (((BuffStat & 2) == 0) && (sw.ElapsedMilliseconds < _timeOut))
				{
					if (mcomm.BytesToRead > 0)
					{
						// The short pause lets more of the reply arrive before BytesToRead is
						// sampled.
						System.Threading.Thread.Sleep(5);
						nReadCount = mcomm.BytesToRead;
						byte[] readBytes = new byte[nReadCount];
						mcomm.Read(readBytes, 0, nReadCount);
						string hexOut = "";
						for (int j = 0; j < nReadCount; j++)
						{
							hexOut += readBytes[j].ToString("X2");
						}

						// The first read starts a new buffer and each later read is appended to
						// it.
						if ((BuffStat & 1) == 0)
						{
							if (hexOut.Length > 0)
							{
								BuffStat = (BuffStat | 1); //Bit1:受信中
								_rxbff = "";
								_rxbff = hexOut;
								_rxpo = hexOut.Length;
							}
						}
						else
						{
							//受信中
							_rxbff = _rxbff + hexOut;
							_rxpo = _rxpo + hexOut.Length;
						}

						if ((BuffStat & 1) == 1)
						{
							_rxbff.Replace(" ", "");
							if ((_rxbff.Length >= 4) && (_rxbff.Substring(0, 2) == "FF"))
							{
								// The length byte is parsed as hex and must equal
								// the bytes received after the FF marker and the length byte.
								// Example: "FF03AABBCC" is 5 bytes, 5 - 2 = 3, so the frame is
								// complete.
								nDataLen = Convert.ToInt32(_rxbff.Substring(2, 2), 16);
								if ((nDataLen > 0) && (nDataLen == _rxbff.Length / 2 - 2))
								{
									BuffStat = (BuffStat | 2); //Bit1:受信完了
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
				return "";
			}
			sw.Stop();
			// Both bits must be set, so a partial reply that runs past the timeout is reported as
			// an empty string.
			if ((BuffStat & 3) != 3)
			{
				return "";
			}
			return _rxbff;
		}

		/// <summary>
		/// Frames start with header 00, 0F or F0, and any other header returns an empty string at
		/// once. The checksum covers only the body, because the header is prepended after
		/// Mkchecksum runs.
		/// </summary>
		public string RWComm(string strHeader, string ByteNo = "00", string strAddress = "", string strnData = "", string strOther = "", string strSum = "", int iRetry = 1)
		{
			string str;
			string strStatus = null;
			try
			{
				str = strHeader;
				switch (strHeader)
				{
					case "00":
						str = ByteNo + strnData + strOther;
						str += Mkchecksum(str);
						str = strHeader + str;
						break;
					case "0F":
						str = ByteNo + strAddress + strnData;
						str += Mkchecksum(str);
						str = strHeader + str;
						break;
					case "F0":
						str = ByteNo + strnData + strSum;
						str += Mkchecksum(str);
						str = strHeader + str;
						break;
					default:
						return "";
				}

				_strSend = str;
				// Each empty reply uses one retry, so the default of 1 allows up to two sends. Any
				// reply that is not empty ends the loop, whatever its status byte.
				while (iRetry >= 0)
				{
					_strReci = SendComm(_strSend);
					if ((_strReci == "") || (_strReci == null))
					{
						iRetry = iRetry - 1;
					}
					else if (_strReci.Length >= 4)
					{
						//受信したデータを確認
						strStatus = (_strReci.Substring(4, 2)); //ステータスコマンド

						// Reads the third byte of the reply, which comes after the FF marker and
						// the length byte.
						switch (strStatus)
						{
							case "00":
								iRetry = -1;
								break;
							case "0F":
								iRetry = -1;
								break;
							case "F0":
								iRetry = -1;
								break;
							case "FF":
								iRetry = -1;
								break;
							default:
								iRetry = -1;
								break;
						}
					}

				}
				// Returns the whole hex reply, or an empty string when every attempt failed.
				strStatus = _strReci;
			}
			catch (Exception)
			{
				strStatus = "";
			}
			return strStatus;
		}
	}
}
