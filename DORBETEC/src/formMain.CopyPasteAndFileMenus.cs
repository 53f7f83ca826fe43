using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Resources;

namespace DORBETEC
{
	public partial class formMain : Form
	{
		/// <summary>
		/// Performs the copy operations and holds the online state, channel flags and system
		/// settings read below.
		/// </summary>
		private TaskMgr _task;

		/// <summary>
		/// Zero-based index of the instrument whose settings were copied; it is shown to the user
		/// plus one.
		/// </summary>
		private int instrumentCopyValue = 0; // コピーされた値を保持する変数（機器情報）

		private ContextMenuStrip ChanelCopyContextMenu;
		/// <summary>
		/// Zero-based channel column index, with the first grid column already removed. Device =
		/// index / 4, channel = index % 4 + 1.
		/// </summary>
		private int ChanelColumnIndex = 0; // 右クリックされた列のインデックスを保持する変数
		private int ChanelCopyColumnIndex = 0; // コピーされた列のインデックスを保持する変数
		private int ChanelPasteColumnIndex = 0; // 貼り付け先の列のインデックスを保持する変数



		// コピーの貼り付け

		private void PasteValue(ComboBox comboBox)
		{
			// The copy source and paste target are both zero-based and are shown plus one in the
			// confirmation message.
			int copiedValue = instrumentCopyValue; // コピーされた値を取得
			int pasteIndex = comboBox.SelectedIndex; // 貼り付け先のインデックスを取得

			string message = string.Format(Properties.Resources.SubDisp_File_040_msg, (copiedValue + 1), (pasteIndex + 1)); // メッセージの作成
			DialogResult result = MessageBox.Show(message, Properties.Resources.msg000, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				// Nothing is copied unless the user answers Yes.
				_task.InstrumentCopy(copiedValue, pasteIndex); // 機器情報のコピー処理を実行
															   //コピー貼り付け後、コピーの選択解除
				foreach (ComboBox comboBox1 in CbbDev)
				{
					ContextMenuStrip contextMenuStrip1 = comboBox1.ContextMenuStrip;
					// Assumes every device selector's menu has Paste at position 1. After a paste,
					// all of them are disabled, so the user must copy again before the next paste.
					ToolStripMenuItem menuItem1 = (ToolStripMenuItem)contextMenuStrip1.Items[1];
					menuItem1.Enabled = false;
				}
				Refresh();
			}
		}

		// 右クリックメニューの初期化処理
		// メニュー項目の[Copy]と[Paste]を作成
		// メニュー項目は配列の[0]と[1]に格納する
		// ContextMenuStripにMenuItemデータを格納

		private void InitializeContextMenu()
		{
			// Copy is item 0 and Paste is item 1. Other code reaches Paste by that position, so
			// the order of the Add calls below matters.
			ChanelCopyContextMenu = new ContextMenuStrip();

			ToolStripMenuItem copyMenuItem = new ToolStripMenuItem(Properties.Resources.SubDisp_File_019_Copy);
			// Paste starts disabled and is enabled only after a Copy.
			ToolStripMenuItem pasteMenuItem = new ToolStripMenuItem(Properties.Resources.SubDisp_File_019_Paste) { Enabled = false };

			copyMenuItem.Click += (sender, e) =>
			{
				CopyValue(pasteMenuItem);
				ChanelCopyContextMenu.Hide(); // Copyボタンがクリックされたらメニューを消す
			};

			pasteMenuItem.Click += (sender, e) =>
			{
				PasteValue();
				ChanelCopyContextMenu.Hide(); // Pasteボタンがクリックされたらメニューを消す
			};

			ChanelCopyContextMenu.Items.Add(copyMenuItem);
			ChanelCopyContextMenu.Items.Add(pasteMenuItem);
		}

		/// <summary>
		/// Records the right-clicked column as the copy source. Nothing happens while the grid has
		/// no current cell.
		/// </summary>
		private void CopyValue(ToolStripMenuItem pasteMenuItem)
		{
			// 右クリックされた列のインデックスをコピーされた列のインデックスに設定
			if (dataGridView1.CurrentCell != null)
			{
				ChanelCopyColumnIndex = ChanelColumnIndex;
				pasteMenuItem.Enabled = true;
			}
		}
		private void PasteValue()
		{

			if (dataGridView1.CurrentCell != null)
			{
				ChanelPasteColumnIndex = ChanelColumnIndex;
				// コピーされた列のインデックスに基づいて機器情報のコンボボックスの選択値を格納する				
				int comboIndexCopy = CbbDev[ChanelCopyColumnIndex / 4].SelectedIndex;
				int comboIndexPaste = CbbDev[ChanelPasteColumnIndex / 4].SelectedIndex;
				int copiedChannelNo = (ChanelCopyColumnIndex % 4) + 1; // チャンネルのインデックスを計算
				int PastedChannelNo = (ChanelPasteColumnIndex % 4) + 1; // チャンネルのインデックスを計算
				string message = string.Format(Properties.Resources.SubDisp_File_041_msg, (comboIndexCopy + 1), copiedChannelNo, (comboIndexPaste + 1), PastedChannelNo);
				DialogResult result = MessageBox.Show(message, Properties.Resources.msg000, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					_task.ChanelCopy(comboIndexCopy, comboIndexPaste, copiedChannelNo, PastedChannelNo); // データのコピー処理を実行
					// Disables Paste after a confirmed paste, so the source must be copied again.
					ChanelCopyContextMenu.Items[1].Enabled = false;
					Refresh();
				}
			}
		}

		// コンテキストメニュー用マウスクリックイベント関数登録
		private void DataGridView1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The channel menu is offered only while fully offline, not during a switch in
				// either direction.
				if (_task.OnlineStat != OnlineStatus._Offline)
				{ return; }
				DataGridView.HitTestInfo hitTest = dataGridView1.HitTest(e.X, e.Y);

				if (hitTest.Type == DataGridViewHitTestType.ColumnHeader && hitTest.ColumnIndex > 0)
				{
					// コピー可否
					ChanelColumnIndex = hitTest.ColumnIndex - 1;
					int deviceNo = CbbDev[ChanelColumnIndex / 4].SelectedIndex; // 機器番号の取得
					int ChanelNo = (ChanelColumnIndex % 4) + 1; // チャンネルのインデックスを計算
					// Channels 1 and 2 can always be copied. Channels 3 and 4 can be copied only
					// when the device is flagged as four-channel.
					if (_task.QTC1CH4Flg[deviceNo] || ChanelNo <= 2)
					{
						// 右クリックされた場合、右クリック時のメニューを表示する
						ChanelCopyContextMenu.Show(dataGridView1, e.Location);
					}
				}
				else
				{
					// A click outside a channel header clears the copy source.
					ChanelCopyColumnIndex = -1;
					ChanelCopyContextMenu.Items[1].Enabled = false;
				}
			}
		}

		private void passwordRegistrationPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string passCode = _task.SystemXML.Paramater.Password;
			string passCodeEnable = _task.SystemXML.Paramater.PasswordEnable;
			formPasswordSet formPasswordSet = new formPasswordSet(passCode, passCodeEnable);
			DialogResult result = formPasswordSet.ShowDialog(this);
			// Settings are changed and saved only when the dialog returns OK.
			if (result != DialogResult.OK)
			{ return; }
			_task.SystemXML.Paramater.Password = formPasswordSet.Password;
			_task.SystemXML.Paramater.PasswordEnable = formPasswordSet.PasswordEnable;
			// Saves the new password and its enable state to the system settings file.
			_task.SystemXML.Write();
		}

		/// <summary>
		/// File > End. The shutdown itself runs in formMain_FormClosed.
		/// </summary>
		private void EndEToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs Monitor_end (save the hub type, stop the regular reading, close the ports) once,
		/// when the window has closed, whichever way it was closed.
		/// </summary>
		private void formMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			_task.Monitor_end();
		}

		private void PrinterPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_task.Printset(this);
		}

		/// <summary>
		/// Shows the communication conditions over the screen, filled from the saved settings as
		/// formOpening fills its copy. btnComSetting_Click_1 applies them and hides the panel.
		/// </summary>
		private void CommunicationConditionCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// A change here rebuilds the port list (ckbAllPort_CheckedChanged).
				ckbAllPort.Checked = _task.SystemXML.Paramater.AllPortCheck;
				numMaxConnect.Value = _task.SystemXML.Paramater.MaxConnect;
				cmbCommPort.Text = _task.SystemXML.Paramater.CommPort;
				cmbCommProtocol.Text = _task.SystemXML.Paramater.CommProtocol;
				cmbCommNo.SelectedIndex = _task.SystemXML.Paramater.CommNo - 1;
				cmbCommDatabitParity.Text = _task.SystemXML.Paramater.CommDatabitParity;
				cmbCommSpeed.Text = _task.SystemXML.Paramater.CommSpeed;
				cmbCommStopbit.Text = _task.SystemXML.Paramater.CommStopbit;
				// ValueRead 0 means start online.
				ckbStartOnline.Checked = (_task.SystemXML.Paramater.ValueRead == 0);
				pnlCommCondition.Visible = true;
				pnlCommCondition.BringToFront();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// File > Save: writes the settings of the current data source to a .dat file in
		/// SetDataDir, as DataUpdateForm's FileSavebtn_Click does.
		/// </summary>
		private void fileSaveSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
			if (!System.IO.Directory.Exists(_task.SetDataDir))
			{
				System.IO.Directory.CreateDirectory(_task.SetDataDir);
			}
			SaveFileDialog1.InitialDirectory = _task.SetDataDir;
			SaveFileDialog1.Filter = "*.dat(Data file)|*.dat";
			SaveFileDialog1.DefaultExt = "dat";
			SaveFileDialog1.FileName = string.Format("{0}_{1}_{2}_{3}_{4}_{5}.dat", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			SaveFileDialog1.RestoreDirectory = true;
			if (SaveFileDialog1.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			_task.DatFileSaveProc(SaveFileDialog1.FileName);
		}

		/// <summary>
		/// File > Load: reads a .dat file from SetDataDir into DataRead and makes it the data
		/// source. The loader raises the refresh requests that the next tmRefresh tick acts on.
		/// </summary>
		private void fileLoadLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = _task.SetDataDir;
			openFileDialog.Filter = "*.dat(Data file)|*.dat";
			openFileDialog.DefaultExt = "dat";
			openFileDialog.RestoreDirectory = true;
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			_task.DatFileLoadProc(openFileDialog.FileName);
		}
	}
}
