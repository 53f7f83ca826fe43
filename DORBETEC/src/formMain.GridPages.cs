/*
 * Rebuilds dataGridView1 for the settings page chosen by Nodenum, from the device pages 0 to 11 to
 * the QMC pages 12 to 15, and then wires the grid's event handlers. Each case starts from a fresh
 * grid layout and adds one row per item count in _task.GroupNodekmkNo. It labels column 0 from
 * resource keys offset by the item counts of earlier pages, and fills value cells through _task's
 * text builders, keyed by the item number GetComNoFromDatagridviewcell returns for each row.
 * Device pages repeat four channel columns for each visible port and map a port to its device
 * through _task.OCK.Connectdevice, while QMC pages use one value column. Combo box rows are built
 * after the text rows and cell locks are set within each layout, all driven by the shared _task
 * state. Any exception is shown in a message box instead of leaving the method.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Runtime;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using DORBETEC.Properties;

namespace DORBETEC
{
	public partial class formMain : Form
	{
		#region Datagridview1に表示するコード修正

		/// <summary>
		/// 選択ノードに応じてdataGridView1の表示内容を作り直す
		/// </summary>
		public void Datagridview1_koushin(Int16 Nodenum	)
		{
			// Handler wiring also runs inside this try, so if any step throws, the rest is
			// skipped, the grid keeps what was built so far, and the handlers after the switch are
			// not attached on this call.
			try
			{
				// ResourceManager.GetString returns null for a key it does not hold, so a missing
				// label leaves the name cell empty instead of failing.
				System.Resources.ResourceManager _resources =Properties.Resources.ResourceManager;
				// Offset added to the row index when building label keys; it stays 0 on page 0, so
				// that page's labels start at "formMain_kmk_000".
				UInt16 koumoku_irete = 0;
				// A Nodenum outside 0 to 15 matches no case; the grid is then left as it was and
				// only the handler wiring after the switch runs.
				switch (Nodenum)
				{
					case 0: //メインページ
						// Main page: rows 0 to 8 are locked display rows, rows 6 and 7 among them
						// are status combo boxes, and rows from 9 on are editable settings.
						CreateNewDataGridview();
						// Every page builds its rows the same way: an empty grid, then one row per
						// item of this page from GroupNodekmkNo. All later indexing assumes this
						// row count.
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							// A blank DataGridViewRow is added; the grid gives it one cell per
							// column of the layout just created.
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}

						// The text-cell locking runs only when the grid was left read-only by an
						// earlier page, and this page then reopens it for editing.
						if (this.dataGridView1.ReadOnly)
						{
							this.dataGridView1.Enabled = true;
							this.dataGridView1.ReadOnly = false;
							SetDataGridViewTextCellReadOnly(0);
						}

						//--QTC-1の情報1と情報2の1行目〜4行目まで----
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							//識別名
							this.dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows));

							if (rows != 6 && rows != 7)
							{
								// Rows 6 and 7 are skipped here because the combo boxes built
								// after this loop fill them.
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

								// Only the visible ports are filled; OCK.VisibleCnt decides how
								// many four-column blocks get values.
								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									// A grid port maps to a device index through Connectdevice.
									// Monitor flags and value texts are always looked up by that
									// device index, not by the port index.
									int connectdevice = this._task.OCK.Connectdevice[port];

									// Online, every row goes through a text builder. Offline, the
									// display rows 0 to 8 are blanked, while rows from 9 on still
									// get MakeText output.
									if (_task.OnlineStat == OnlineStatus._Online)
									{
										// Row 0 is the only row whose cells depend on the device's
										// monitor flags; every other row goes straight to a text
										// builder.
										if (rows == 0)
										{
											// Each port covers four channel columns after the name
											// column, at 4*port + channel + 1. For example, port
											// 2, channel index 3 (the 4th channel) is column 12.
											for (var channel = 0; channel < 4; channel++)
											{
												// DataConnect is checked per device. A device with
												// no data connection still shows MakeText output,
												// but this branch does not set the text colour as
												// the connected branch does.
												if (_task.DataConnect[connectdevice])
												{
													// SETNow is read from Mon2_StateFlag and the two
													// error bits from Mon1_StateFlag; both are indexed
													// by device and zero-based channel.
													if (_task.Mon2_StateFlag[connectdevice, channel].BitONCheck((UInt16)QTC1MonitorFlg.SETNow))
													{
														if (_task.Mon1_StateFlag[connectdevice, channel].BitONCheck((UInt16)QTC1MonitorFlg.CommErrorNow))
														{
															// This branch runs only while SETNow is on. "----D"
															// (comm error) takes priority over "----U" (RError).
															// If SETNow is on and neither error bit is set, the
															// cell is left untouched and keeps its previous
															// value and colour.
															this.dataGridView1[4 * port + channel + 1, rows].Value = "----D";
															dataGridView1[4 * port + channel + 1, rows].Style.ForeColor = System.Drawing.Color.Red;
														}
														else if (_task.Mon1_StateFlag[connectdevice, channel].BitONCheck((UInt16)QTC1MonitorFlg.RError))
														{
															this.dataGridView1[4 * port + channel + 1, rows].Value = "----U";
															dataGridView1[4 * port + channel + 1, rows].Style.ForeColor = System.Drawing.Color.Red;
														}
													}
													else
													{
														// Normal values reset the colour to black, because a
														// cell shown red for an error in an earlier rebuild
														// would otherwise stay red.
														this.dataGridView1[port * 4 + channel + 1, rows].Value = this._task.MakeText(connectdevice, channel + 1, ComNo, channel + 1);
														dataGridView1[port * 4 + channel + 1, rows].Style.ForeColor = System.Drawing.Color.Black;
													}
												}
												else
												{
													//未通信
													this.dataGridView1[port * 4 + channel + 1, rows].Value = this._task.MakeText(connectdevice, channel + 1, ComNo, channel + 1);
												}
											}
										}
										else if (ComNo == 103 || ComNo == 104)
										{
											// Items 103 and 104 use the unsigned text form. All
											// other items use MakeText.
											for (var channel = 0; channel < 4; channel++)
											{
												// Same column formula as the other branches; only
												// the text builder differs.
												this.dataGridView1[port * 4 + channel + 1, rows].Value = this._task.MakeText_UnsignedNumber(connectdevice, channel + 1, ComNo, channel + 1);
											}
										}
										else
										{
											for (var channel = 0; channel < 4; channel++)
											{
												this.dataGridView1[4 * port + channel + 1, rows].Value = this._task.MakeText(connectdevice, channel + 1, ComNo, channel + 1);
											}
										}
									}
									else if (rows < 9)
									{
										// Offline, display rows 0 to 8 have no data to show, so
										// each channel cell is set to an empty string.
										for (var channel = 0; channel < 4; channel++)
										{
											this.dataGridView1[4 * port + channel + 1, rows].Value = "";
										}
									}
									else
									{
										// Rows from 9 on are filled with MakeText output whether
										// online or not; these are the rows left editable below.
										for (var channel = 0; channel < 4; channel++)
										{
											this.dataGridView1[4 * port + channel + 1, rows].Value = this._task.MakeText(connectdevice, channel + 1, ComNo, channel + 1);
										}
									}
								}
							}

							//--Seg4-7--1行目からコンボボックスにしたい場合------------------
							// 4ch1ポートを扱っているので、for文などで1回の処理で完結できるように修正
							if (rows < 9)
							{
								// Rows 0 to 8 are locked for every visible port. k runs 1 to 4
								// over the port's channel cells, so port 1 locks columns 5 to 8.
								for (int j = 0; j < this._task.OCK.VisibleCnt; j++)
								{
									for (int k = 1; k <= 4; k++)
									{
										this.dataGridView1.Rows[rows].Cells[(4 * j) + k].ReadOnly = true;
									}
								}
							}
							else
							{
								// Rows from 9 on have their channel cells explicitly set editable
								// for every visible port.
								for (int j = 0; j < this._task.OCK.VisibleCnt; j++)
								{
									for (int k = 1; k <= 4; k++)
									{
										this.dataGridView1.Rows[rows].Cells[(4 * j) + k].ReadOnly = false;
									}
								}
							}
						}
						// The combo boxes for rows 6 and 7 are built after the text rows, so they
						// overwrite any cell content there.
						for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							// Each combo row reads its item number from column 0 of its own row.
							// The call gets the port, that port's device, the list size, the key
							// prefix, the target row and the item number.
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 6, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_EventInStatus_", 6, ComNo, true);
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 7, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_EventOutStatus_", 7, ComNo, true);
						}
						break;
					case 1: //デフォルトページ

						CreateNewDataGridview();
						// Default page: combo boxes fill rows 0 to 3 for every port and no channel
						// text is written; any further rows get only a label.
						for (int i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}

						//識別名
						koumoku_irete = this._task.GroupNodekmkNo[0];
						// Page 1 uses GroupNodekmkNo[0] directly as the offset, which equals the
						// sum of all earlier pages. With 20 items on page 0, row 2 reads
						// "formMain_kmk_022".
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));
						}

						// The item number depends only on page and row, so it is the same for
						// every port; only the device passed in differs.
						for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							//ms1_4
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
							
							// Online state and QTC1SpecFlg are read per port, so two ports can get
							// lists of different sizes in the same row.
							if (_task.OnlineStat == OnlineStatus._Online)
							{
								// Online, a device with QTC1SpecFlg gets three output choices
								// instead of two. Offline always uses two.
								if (_task.QTC1SpecFlg[_task.OCK.Connectdevice[port]])
								{
									//DeferOFF/ON
									CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_OutOnOff_", 0, ComNo, true);
								}
								else
								{
									//ON/OFF
									CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_OutOnOff_", 0, ComNo, true);
								}
							}
							else
							{
								//ON/OFF
								CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_OutOnOff_", 0, ComNo, true);
							}

							//ms1_9
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_AT_", 1, ComNo, true);

							//ms1_11
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_EventOut_", 2, ComNo, true);

							//ms1_12
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_AutoManu_", 3, ComNo, true);
						}

						// Online this page is editable. Otherwise the whole grid is set
						// read-only, and other pages clear that flag when they are rebuilt.
						if (_task.OnlineStat == OnlineStatus._Online)
						{
							// Flags are only written when they differ, so a grid that is already
							// editable is left as it is.
							if (this.dataGridView1.ReadOnly)
							{
								this.dataGridView1.Enabled = true;
								this.dataGridView1.ReadOnly = false;
							}
						}
						else
						{
							// Enabled is forced true even in the read-only case, so only ReadOnly
							// differs between online and offline.
							if (!this.dataGridView1.ReadOnly)
							{
								this.dataGridView1.Enabled = true;
								this.dataGridView1.ReadOnly = true;
							}
						}

						break;
					case 2: //警報全般

						// Alarm-general page. All four channels are filled per port except on rows
						// 8 to 11, and row 4 is a five-item combo box.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						// The label offset is the sum of the item counts of all earlier pages. For
						// example, counts 20, 4, 16 give offset 40 on page 3, so row 5 uses
						// "formMain_kmk_045". The {0:000} format pads to three digits.
						for (Int16 i = 0; i < Nodenum; i++)
						{
							// Adds up the item counts of pages 0 to Nodenum-1; the same sum is
							// rebuilt in each later device case.
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

							// Row 4 is a combo box built after the loop.
							if (rows != 4)
							{
								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];

									// The item number is looked up again on every port pass,
									// though it only depends on page and row.
									UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

									// Rows 8–11 show only ch1 and ch3. Ch2 and ch4 are locked.
									if (rows != 8 && rows != 9 && rows != 10 && rows != 11)
									{
										//ch1-4
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
										// Channel numbers are one-based here, so channel n of port
										// p lands in column 4*p+n; port 0 uses columns 1 to 4 and
										// port 3 uses columns 13 to 16.
										this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
										this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);

										// Rows 14 and 15 show all four channels but are locked and
										// greyed.
										if (rows == 14 || rows == 15)
										{
											for (var channel = 1; channel <= 4; channel++)
											{
												//20181101 ReadOnly対応
												dataGridView1[4 * port + channel, rows].ReadOnly = true;
												dataGridView1[4 * port + channel, rows].Style.BackColor = Color.LightGray;
												dataGridView1[4 * port + channel, rows].Style.ForeColor = Color.DarkGray;
											}
										}
									}
									else
									{
										//いずれか1chにだけ情報を表示
										//これ以外のChは行・列統合して編集不可にする

										//ch1
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);

										//ch3
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);

										//ch2は編集不可
										this.dataGridView1[4 * port + 2, rows].ReadOnly = true;

										//ch4は編集不可
										this.dataGridView1[4 * port + 4, rows].ReadOnly = true;
									}
								}
							}
						}
						// Combo rows are built after the text loop, which skipped their rows, so
						// no text write lands on them.
						for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 4, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 5, "Select_Main_PIDType_", 4, ComNo, true);
						}
						// The previous page may have left the grid disabled or read-only; this
						// page sets Enabled back to true and ReadOnly back to false.
						if (!this.dataGridView1.Enabled)
						{
							this.dataGridView1.Enabled = true;
						}
						if (dataGridView1.ReadOnly)
						{
							this.dataGridView1.ReadOnly = false;
						}
						break;
					case 3: //警報

						// Alarm page: rows 0 to 3 hold the alarm-type combo boxes and every row
						// from 4 on shows all four channels.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

							// Rows 0–3 are the alarm-type combo boxes built after this loop.
							if (rows > 3)
							{
								// Rows from 4 on have no per-row exceptions; each gets the four
								// channel values with no cell locks.
								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];

									UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

									//ch1-4

									this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
									this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
									this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
									this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);

								}
							}
						}
						// Rows 0 to 3 each read their own item number, so the four lists are tied
						// to different settings even though they share one key prefix.
						for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
							// All four alarm rows share the same 13-item list, read per row's item
							// number.
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 13, "Select_Main_keihou_", 0, ComNo, true);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 13, "Select_Main_keihou_", 1, ComNo, true);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 13, "Select_Main_keihou_", 2, ComNo, true);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 13, "Select_Main_keihou_", 3, ComNo, true);
						}
						if (!this.dataGridView1.Enabled)
						{
							this.dataGridView1.Enabled = true;
						}
						if (dataGridView1.ReadOnly)
						{
							this.dataGridView1.ReadOnly = false;
						}
						break;
					case 4: //入力

						// Input page: rows 0 to 3 and 6 are combo boxes and the remaining rows
						// show four channels of text.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

							// Rows 0–3 and 6 are combo boxes. Rows 0 (input type per channel) and
							// 1–3 and 6 are built after this loop.
							if (rows != 0 && rows != 1 && rows != 2 && rows != 3 && rows != 6)
							{
								// On this page the item number is read once per row, outside the
								// port loop.
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];

									this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
									this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
									this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
									this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);
								}
							}
						}
						// Combo pass per port; connectdevice is fetched once here and reused for
						// the QTC1CH4Flg check below.
						for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							int connectdevice = this._task.OCK.Connectdevice[port];

							// Channels count from zero here (0 to 3), unlike the one-based numbers
							// used for columns and MakeText, and InPutTypeFlag is indexed the same
							// zero-based way.
							for (var chanel = 0; chanel <= 3; chanel++)
							{
								// Input type is built per channel from that channel's
								// InPutTypeFlag, so channels of one port can show different lists.
								CreateComboboxInput(port, this._task.OCK.Connectdevice[port], chanel, this._task.InPutTypeFlag[this._task.OCK.Connectdevice[port], chanel]);
							}
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
							// This call passes an extra trailing true, the same longer form the
							// mode row on page 6 uses.
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_InputFunc_", 1, ComNo, true, true);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
							//信号差次入力選択
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port],
								5, "Select_Main_InputDifferent_", 2, ComNo, true);

							// Devices without QTC1CH4Flg get three choices here, and 4-channel
							// devices get five. This call runs after the five-choice call above
							// for the same row.
							if (!this._task.QTC1CH4Flg[connectdevice])
							{
								CreateComboboxItem(port, this._task.OCK.Connectdevice[port],
									3, "Select_Main_InputDifferent_", 2, ComNo, true);
							}
							else
							{
								CreateComboboxItem(port, this._task.OCK.Connectdevice[port],
									5, "Select_Main_InputDifferent_", 2, ComNo, true);
							}
							
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
							// Units row 3 gets a two-item list for every device.
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_Tani_", 3, ComNo, true);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 6, 0);
							// Sampling row 6 gets a three-item list for every device.
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_Samp_", 6, ComNo, true);
						}
						if (!this.dataGridView1.Enabled)
						{
							this.dataGridView1.Enabled = true;
						}
						if (dataGridView1.ReadOnly)
						{
							this.dataGridView1.ReadOnly = false;
						}

						break;
					case 5: //制御出力

						// Control-output page: rows 0 and 7 are combo boxes, rows 3 and 4 show ch1
						// and ch3, and the other rows show all four channels.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

							// Rows 0 and 7 are combo boxes built after this loop.
							if (rows != 0 && rows != 7)
							{
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];
									// Rows 3 and 4 show only ch1 and ch3. Ch2 and ch4 are locked.
									if (rows != 3 && rows != 4)
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
										this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
										this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);
									}
									else
									{
										// For rows 3 and 4 the ch2 and ch4 cells receive no value
										// and are only locked.
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);

										//2chは非表示
										this.dataGridView1[4 * port + 2, rows].ReadOnly = true;

										//4chも非表示
										this.dataGridView1[4 * port + 4, rows].ReadOnly = true;
									}
								}
							}
						}
						for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
							// Heating/cooling on row 0 and output-on-input-error on row 7 both use
							// two-item lists.
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_HeatCool_", 0, ComNo, true);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 7, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_OutWhenInputError_", 7, ComNo, true);
						}
						if (!this.dataGridView1.Enabled)
						{
							this.dataGridView1.Enabled = true;
						}
						if (dataGridView1.ReadOnly)
						{
							this.dataGridView1.ReadOnly = false;
						}
						break;
					case 6://出力機能

						// Output-function page: row 0 uses the output-function builder, row 1 a
						// three-item mode list, rows 2 and 3 show ch1 and ch3, and later rows show
						// four channels.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

							// Rows 0 and 1 are combo boxes. Rows 2 and 3 show only ch1 and ch3.
							if (rows != 0 && rows != 1)
							{
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);
								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];
									if (rows != 2 && rows != 3)
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
										this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
										this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);
									}
									else
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);

										//2chは非表示
										this.dataGridView1[4 * port + 2, rows].ReadOnly = true;

										//4chも非表示
										this.dataGridView1[4 * port + 4, rows].ReadOnly = true;
									}
								}
							}
						}
						for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
							// Row 0 uses the dedicated output-function builder instead of the
							// generic one.
							this.CreateComboboxItem_OutFunction(port, this._task.OCK.Connectdevice[port], 4, "Select_Main_OutFunc_", 0, ComNo);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
							// The mode row uses the form with an extra trailing true, as the
							// input-function row on page 4 does.
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_Out2Mode_", 1, ComNo, true, true);
						}
						if (!this.dataGridView1.Enabled)
						{
							this.dataGridView1.Enabled = true;
						}
						if (dataGridView1.ReadOnly)
						{
							this.dataGridView1.ReadOnly = false;
						}
						break;
					case 7://外部設定

						// External-setting page: rows 0 and 4 to 6 are combo boxes and the
						// remaining rows are text, most of them ch1 only.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

							// Rows 0, 4, 5 and 6 are combo boxes. Rows 2, 7 and 8 show four
							// channels. The other text rows show ch1 only, with ch2–ch4 locked.
							if (rows != 0 && rows != 4 && rows != 5 && rows != 6)
							{
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);
								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];
									// Rows 2, 7 and 8 are the only rows with all four channels
									// filled; every other text row, including any row past 8,
									// takes the ch1-only branch.
									if (rows == 2 || rows == 7 || rows == 8)
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
										this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
										this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);
									}
									else
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);

										// Rows[rows].Cells[column] addresses the same cell as
										// dataGridView1[column, rows] used elsewhere.
										this.dataGridView1.Rows[rows].Cells[4 * port + 2].ReadOnly = true;
										this.dataGridView1.Rows[rows].Cells[4 * port + 3].ReadOnly = true;
										this.dataGridView1.Rows[rows].Cells[4 * port + 4].ReadOnly = true;
									}
								}
							}
						}

						for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							int connectdevice = this._task.OCK.Connectdevice[port];

							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
							// Rows 0, 4 and 5 pass false as the last argument and row 6 passes
							// true, so that flag is chosen per row, not per page.
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_Expansion_", 0, ComNo, false);

							//温調上昇連動⇒判定値に修正　BT#12177
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 4, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_TempUpRendo_", 4, ComNo, false);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 5, 0);
							// The channel-master list has three choices without QTC1CH4Flg and
							// five with it.
							if (!this._task.QTC1CH4Flg[connectdevice])
							{
								CreateComboboxItem(port, this._task.OCK.Connectdevice[port],
									3, "Select_Main_ChMaster_", 5, ComNo, false);
							}
							else
							{
								CreateComboboxItem(port, this._task.OCK.Connectdevice[port],
									5, "Select_Main_ChMaster_", 5, ComNo, false);
							}

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 6, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_TempUpYesNo_", 6, ComNo, true);
						}
						if (!this.dataGridView1.Enabled)
						{
							this.dataGridView1.Enabled = true;
						}
						if (dataGridView1.ReadOnly)
						{
							this.dataGridView1.ReadOnly = false;
						}
						break;
					case 8://イベント機能

						// Event-function page: rows 2 and 3 are three-item combo boxes, row 1
						// shows ch1 only, and every other row shows four channels.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));
							// Rows 2 and 3 are combo boxes. Row 1 shows ch1 only, with ch2–ch4
							// locked.
							if (rows != 2 && rows != 3)
							{
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);
								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];
									if (rows != 1)
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
										this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
										this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);
									}
									else
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);

										// Channels 2 to 4 are locked in one loop; their cells
										// receive no value.
										for (var chanel = 2; chanel <= 4; chanel++)
										{
											this.dataGridView1.Rows[rows].Cells[4 * port + chanel].ReadOnly = true;
										}
									}
								}
							}

						}
						// Row 2 gets the event output type and row 3 the event input type, each
						// from a three-item list.
						for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_EventOutType_", 2, ComNo, true);

							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 3, 0);
							CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_EventInType_", 3, ComNo, true);
						}
						if (!this.dataGridView1.Enabled)
						{
							this.dataGridView1.Enabled = true;
						}
						if (dataGridView1.ReadOnly)
						{
							this.dataGridView1.ReadOnly = false;
						}
						break;
					case 9://AT(オートチューニング機能)

						{
							// AT page. The braces around this case give its locals their own
							// scope.
							CreateNewDataGridview();
							for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
							{
								DataGridViewRow add_row = new DataGridViewRow();
								this.dataGridView1.Rows.Add(add_row);
							}
							//識別名
							koumoku_irete = 0;
							for (Int16 i = 0; i < Nodenum; i++)
							{
								koumoku_irete += _task.GroupNodekmkNo[i];
							}
							for (Int16 rows = 0; rows < _task.GroupNodekmkNo[Nodenum]; rows++)
							{
								// Rows 0, 1, 5 and 6 show four channels, rows 2 and 3 show ch1 and
								// ch3, and row 4 plus rows 7 to 16 are filled by the combo pass
								// below; any row past 16 gets only a label.
								dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));
								// Row 4 and rows 7 and up are combo boxes. Rows 2 and 3 show ch1
								// and ch3 only.
								if (rows != 4 && rows < 7)
								{
									UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);
									for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
									{
										int connectdevice = this._task.OCK.Connectdevice[port];
										if (rows != 2 && rows != 3)
										{
											this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
											this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
											this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
											this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);
										}
										else
										{
											this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
											this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);

											this.dataGridView1[4 * port + 2, rows].ReadOnly = true;
											this.dataGridView1[4 * port + 4, rows].ReadOnly = true;
										}

									}
								}
							}
							// Combo pass for row 4 and rows 7 to 16, once per visible port.
							for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
							{
								int connectdevice = this._task.OCK.Connectdevice[port];

								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 4, 0);
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_ATMode_", 4, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 7, 0);
								// Rows 7 to 10 share the "Select_Main_keihou_0set_" list, each
								// tied to its own row's item number.
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_keihou_0set_", 7, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 8, 0);
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_keihou_0set_", 8, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 9, 0);
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_keihou_0set_", 9, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 10, 0);
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_keihou_0set_", 10, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 11, 0);
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_PTenPosition_", 11, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 12, 0);
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_IDTenPosition_", 12, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 13, 0);
								// The device version is read per port, so ports whose devices
								// differ in version get different power-off lists in the same row.
								QTC1DeviceVer _QTC42_Ver = this._task.QTC42Ver[this._task.OCK.Connectdevice[port]];
								// Devices before V200 get two power-off choices. Later ones get
								// four from a separate resource prefix.
								if (_QTC42_Ver == QTC1DeviceVer._QTC42_BeforeV200)
									this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_PowerOff_", 13, ComNo, true);
								else
									this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 4, "Select_Main_PowerOff_FromV200_", 13, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 14, 0);
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_ChYesNo_", 14, ComNo, true);

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 15, 0);
								// The output-channel list has four choices on 4-channel devices
								// and two otherwise.
								if (_task.QTC1CH4Flg[connectdevice])
								{
									// This branch passes connectdevice and the other passes
									// OCK.Connectdevice[port]; both hold the same device index.
									this.CreateComboboxItem(port, connectdevice, 4, "Select_Main_OutCH_", 15, ComNo, true);
								}
								else
								{
									this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_OutCH_", 15, ComNo, true);
								}

								ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 16, 0);
								// The scale row passes false as the last argument, unlike the
								// other combo rows on this page.
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_Memori_", 16, ComNo, false);

								// These checks run once per port. The same checks after the loop
								// cover VisibleCnt 0, when this loop body never runs.
								if (!dataGridView1.Enabled)
								{
									dataGridView1.Enabled = true;
								}
								if (dataGridView1.ReadOnly)
								{
									dataGridView1.ReadOnly = false;
								}
							}

							if (!dataGridView1.Enabled)
							{
								dataGridView1.Enabled = true;
							}
							if (dataGridView1.ReadOnly)
							{
								dataGridView1.ReadOnly = false;
							}
						}
						break;
					case 10://状態モニタ
						{
							// Status-monitor page: every cell is read-only and there are no combo
							// boxes. This case does not touch the grid's Enabled or ReadOnly
							// flags, so they stay as the previous page left them.
							CreateNewDataGridview();
							for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
							{
								DataGridViewRow add_row = new DataGridViewRow();
								this.dataGridView1.Rows.Add(add_row);
							}

							// All columns are locked, which means the name column plus every
							// port's channels.
							for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
							{
								// Locking whole columns covers every row added above, whatever the
								// row count.
								this.dataGridView1.Columns[i].ReadOnly = true;
							}

							//識別名
							koumoku_irete = 0;
							for (Int16 i = 0; i < Nodenum; i++)
							{
								koumoku_irete += this._task.GroupNodekmkNo[i];
							}
							for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
							{
								dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

								// Every row on this page has a text value, so the item number is
								// read for each row without exceptions.
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);
								for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
								{

									int connectdevice = this._task.OCK.Connectdevice[port];

									// The monitor page shows unsigned values online and blanks
									// every cell otherwise.
									if (_task.OnlineStat == OnlineStatus._Online)
									{
										this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText_UnsignedNumber(connectdevice, 1, ComNo, 1);
										this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText_UnsignedNumber(connectdevice, 2, ComNo, 2);
										this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText_UnsignedNumber(connectdevice, 3, ComNo, 3);
										this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText_UnsignedNumber(connectdevice, 4, ComNo, 4);
									}
									else
									{
										this.dataGridView1[4 * port + 1, rows].Value = "";
										this.dataGridView1[4 * port + 2, rows].Value = "";
										this.dataGridView1[4 * port + 3, rows].Value = "";
										this.dataGridView1[4 * port + 4, rows].Value = "";
									}
								}
							}
						}
						break;
					case 11://保守

						// Maintenance page: nine combo rows, plus text rows in four formats chosen
						// by row number. Like the monitor page, it does not reset the grid's
						// Enabled or ReadOnly flags.
						CreateNewDataGridview();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}

						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));
							// Rows 0–2, 8, 9 and 11–14 are combo boxes built after this loop.
							if (rows != 0 && rows != 1 && rows != 2
								&& rows != 8 && rows != 9
								&& rows != 11 && rows != 12
								&& rows != 13 && rows != 14)
							{

								// The item number is read once per text row and shared by all
								// ports.
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

								for (int port = 0; port < this._task.OCK.VisibleCnt; port++)
								{
									int connectdevice = this._task.OCK.Connectdevice[port];

									// The format depends on the row; offline, every format writes
									// empty strings instead.
									switch (rows)
									{
										// Rows 10 and 15–17 fill ch1 only.
										case 10:
										case 15:
										case 16:
										case 17:

											if (_task.OnlineStat == OnlineStatus._Online)
											{
												// Rows 10 and 15 to 17 write only ch1; their ch2 to
												// ch4 cells receive no value and are locked below
												// like other text rows.
												this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
											}
											else
											{
												this.dataGridView1[4 * port + 1, rows].Value = "";
											}

											break;
										// Rows 3–5 and 7 use high/low byte text. These rows and
										// row 4 stay editable below.
										case 3:
										case 4:
										case 5:
										case 7:

											if (_task.OnlineStat == OnlineStatus._Online)
											{
												// MakeTextForHighLowByte is called per channel, with
												// the same one-based numbering as MakeText.
												this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeTextForHighLowByte(connectdevice, 1, ComNo, 1);
												this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeTextForHighLowByte(connectdevice, 2, ComNo, 2);
												this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeTextForHighLowByte(connectdevice, 3, ComNo, 3);
												this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeTextForHighLowByte(connectdevice, 4, ComNo, 4);
											}
											else
											{
												this.dataGridView1[4 * port + 1, rows].Value = "";
												this.dataGridView1[4 * port + 2, rows].Value = "";
												this.dataGridView1[4 * port + 3, rows].Value = "";
												this.dataGridView1[4 * port + 4, rows].Value = "";
											}
											
											break;
										// Row 6 puts its value in ch1 only and blanks ch2–ch4.
										case 6:

											if (_task.OnlineStat == OnlineStatus._Online)
											{
												// MakeTextForCh1HighCH2LowByte builds a single text
												// for the port into ch1, so ch2 to ch4 are blanked
												// even online.
												this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeTextForCh1HighCH2LowByte(connectdevice, 1, ComNo, 1);
												this.dataGridView1[4 * port + 2, rows].Value = "";
												this.dataGridView1[4 * port + 3, rows].Value = "";
												this.dataGridView1[4 * port + 4, rows].Value = "";
											}
											else
											{
												this.dataGridView1[4 * port + 1, rows].Value = "";
												this.dataGridView1[4 * port + 2, rows].Value = "";
												this.dataGridView1[4 * port + 3, rows].Value = "";
												this.dataGridView1[4 * port + 4, rows].Value = "";
											}
											
											break;
										default:
											// Any other text row uses the plain four-channel
											// MakeText form and is blanked offline.
											if (_task.OnlineStat == OnlineStatus._Online)
											{
												this.dataGridView1[4 * port + 1, rows].Value = this._task.MakeText(connectdevice, 1, ComNo, 1);
												this.dataGridView1[4 * port + 2, rows].Value = this._task.MakeText(connectdevice, 2, ComNo, 2);
												this.dataGridView1[4 * port + 3, rows].Value = this._task.MakeText(connectdevice, 3, ComNo, 3);
												this.dataGridView1[4 * port + 4, rows].Value = this._task.MakeText(connectdevice, 4, ComNo, 4);
											}
											else
											{
												this.dataGridView1[4 * port + 1, rows].Value = "";
												this.dataGridView1[4 * port + 2, rows].Value = "";
												this.dataGridView1[4 * port + 3, rows].Value = "";
												this.dataGridView1[4 * port + 4, rows].Value = "";
											}
											
											break;
									}

									// All text rows except 3 and 4 are locked.
									if (rows != 3 && rows != 4)
									{
										for (var chanel = 1; chanel <= 4; chanel++)
										{
											this.dataGridView1.Rows[rows].Cells[4 * port + chanel].ReadOnly = true;
										}
									}
								}
							}
						}

						//1行目からコンボボックスにしたい場合（20181016）
						for (Int16 port = 0; port < this._task.OCK.VisibleCnt; port++)
						{
							//保守モード
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
							// Row 0 and rows 11 to 14 pass false as the last argument; rows 1, 2,
							// 8 and 9 pass true.
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_MantenanceMode_", 0, ComNo, false);

							//出力設定ON/OFF
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_OUTSetONOFF_", 1, ComNo, true);

							//イベント出力設定
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_EventOutSetONOFF_", 2, ComNo, true);

							//出力(制御or警報)種類一致確認
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 8, 0);
							// The output-type list is the largest on this page, with ten items.
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 10
								, "Select_Main_OutputType_", 8, ComNo, true);

							//入力タイプ種類一致確認
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 9, 0);
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_InputTypeMAV_", 9, ComNo, true);

							//通信／オプション
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 11, 0);
							// Version is read per port, as on the AT page, so each port picks its
							// own list size.
							QTC1DeviceVer _QTC42_Ver = this._task.QTC42Ver[this._task.OCK.Connectdevice[port]];
							// Devices before V200 get two communication/option choices. Later ones
							// get three.
							if (_QTC42_Ver == QTC1DeviceVer._QTC42_BeforeV200)
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 2, "Select_Main_ComOptionYN_", 11, ComNo, false);
							else
								this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_ComOptionYN_", 11, ComNo, false);
		

							//ハイセン仕様有無
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 12, 0);
							// This row's list has a single item.
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 1, "Select_Main_HaisenType_", 12, ComNo, false);

							//ヒータ種別複数CT使用
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 13, 0);
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_HeaterType_", 13, ComNo, false);

							//イベント変更
							ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 14, 0);
							this.CreateComboboxItem(port, this._task.OCK.Connectdevice[port], 3, "Select_Main_EventOption_", 14, ComNo, false);


							//表示させないcbbを触らないように読み取り専用を記載
							for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
							{
								// Runs inside the port loop, after this port's combo boxes exist,
								// and locks only this port's channel cells on rows 8, 9 and 11 to
								// 14. Rows 0 to 2 are not locked here.
								if (rows == 8 ||
									rows == 9 ||
									rows == 11 ||
									rows == 12 ||
									rows == 13 ||
									rows == 14)
								{
									for (var chanel = 1; chanel <= 4; chanel++)
									{
										this.dataGridView1.Rows[rows].Cells[4 * port + chanel].ReadOnly = true;
									}
								}
							}
						}
						break;

					case 12: // 19-10-16 ms75 QMC通信設定

						// The QMC pages use a single value column (column 1) and no ports.
						CreateNewDataGridviewQMC1();
						// QMC communication page. Rows 0 to 7 must exist, since row 7 is unlocked
						// by index after the protocol combo box is built.
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}

						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						// QMC label keys are offset by two more than the earlier pages' total
						// count.
						koumoku_irete += 2;

						// Example of the label offset: with earlier pages summing to 100 items,
						// the offset is 102, so row 3 reads "formMain_kmk_105".
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							
							// Row 5 only gets a label here. When QMC1MTTypeFlag is set, that label
							// comes from the "formMain_kmk_MT_" keys instead.
							if (rows != 5)
							{
								dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

								// The value goes in column 1 of this layout, and the device
								// argument to the text builders is 0 throughout the QMC pages.
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

								// Online, row 4 shows a 16-bit number and row 0 shows the program
								// number. Offline, only rows 6 and 7 keep their text.
								if (_task.OnlineStat == OnlineStatus._Online)
								{
									// Row 4 is formatted by MakeTextForQMCUint16, which takes only
									// the item number and 1, with no device argument.
									if (rows == 4)
									{
										this.dataGridView1[1, rows].Value = this._task.MakeTextForQMCUint16(ComNo, 1);
									}
									else if(rows == 0)
									{
										// With USBFlg clear, row 0 is formatted by MakeText like
										// the other rows.
										if (_task.USBFlg)
										{
											// The stored value is compared with the two USB
											// program numbers. If it matches neither, the cell
											// keeps whatever value it had, so it is not blanked. A
											// missing dictionary key throws, and the catch below
											// shows the error; the grid stays partly filled.
											if (_task.DataRD[Common.GetDicKey(ComNo, 0, 1)] == _task.QMCPRSNo_USB)
												this.dataGridView1[1, rows].Value = this._task.QMCPRSNo;
											else if (_task.DataRD[Common.GetDicKey(ComNo, 0, 1)] == _task.QMCPRSNo_MT_USB)
												this.dataGridView1[1, rows].Value = this._task.QMCPRSNo_MT;
										}
										else
											this.dataGridView1[1, rows].Value = this._task.MakeText( 0, 1, ComNo, 1);
									}
									else
									{
										this.dataGridView1[1, rows].Value = this._task.MakeText(0, 1, ComNo, 1);
									}
								}
								else
								{
									// Offline, rows 6 and 7 still show MakeText output while every
									// other row is blanked.
									if (rows==6 || rows==7)
									{
										this.dataGridView1[1, rows].Value = this._task.MakeText( 0, 1, ComNo, 1);
									}
									else
									{
										this.dataGridView1[1, rows].Value = "";
									}
								}

								// Only rows 6 and 7 stay editable. Row 5 is also made editable
								// just below.
								if (rows == 6 || rows == 7)
								{
									this.dataGridView1.Rows[rows].Cells[1].ReadOnly = false;
								}
								else
								{
									this.dataGridView1.Rows[rows].Cells[1].ReadOnly = true;
								}
							}
							else
							{

								if (this._task.QMC1MTTypeFlag)
								{
									// The MT key uses the same three-digit number as the normal
									// key; only the prefix changes.
									dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_MT_" + string.Format("{0:000}", rows + koumoku_irete));
								}
								else
								{
									dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));
								}
							}

							// This runs for every row after the lock chosen above, so rows 5 to 7
							// end editable and the other rows keep that lock.
							if (rows == 5 || rows == 6 || rows == 7)
							{
								dataGridView1[1, rows].ReadOnly = false;
							}
						}
						// Row 7 is set editable again after the protocol combo box is built. Its
						// final state is therefore editable whatever that call sets.
						CreateComboboxHostComProtocol();

						//通信RBT
						dataGridView1.Rows[7].Cells[1].ReadOnly = false;

						//20191212 ms103 QMCMT通信設定追加
						if (this._task.QMC1MTTypeFlag)
						{
							//行追加
							for (Int16 i = 0; i < 19; i++)
							{
								// With QMC1MTTypeFlag set, nineteen more rows are appended after
								// the base rows.
								DataGridViewRow add_row = new DataGridViewRow();
								this.dataGridView1.Rows.Add(add_row);
							}

							// The new rows are addressed as rows + 8, which matches the appended
							// rows only when the base item count is 8. Loop index 0 is grid row 8
							// and index 18 is grid row 26.
							for (Int16 rows = 0; rows < 19; rows++)
							{
								// MT labels use a two-digit format with no page offset, so loop
								// index 3 reads "formMain_kmk_MT_03".
								dataGridView1[0, rows + 8].Value = _resources.GetString("formMain_kmk_MT_" + string.Format("{0:00}", rows));

								// Item numbers are read for the grid rows 8 to 26. Loop indices 12
								// and 17 (grid rows 20 and 25) use the 16-bit number form, and the
								// others use MakeText.
								UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows + 8, 0);

								//アドレスだけ数値で表示。あとはテキスト。
								if(rows == 12 || rows==17)
									this.dataGridView1[1, rows + 8].Value = this._task.MakeTextForQMCUint16(ComNo, 1);
								else
									this.dataGridView1[1, rows + 8].Value = this._task.MakeText(0, 1, ComNo, 1);

								// Every appended MT row is editable.
								this.dataGridView1.Rows[rows + 8].Cells[1].ReadOnly = false;
							}
						}

						// This runs last so it sees the finished rows, including the appended MT
						// rows.
						CheckUSBorRS485();

						break;

					case 13: // ms80 QMC伝送設定
						// QMC transfer page: each row gets a label, and rows 0 to 2 get combo
						// boxes built for port 0 and device 0.
						CreateNewDataGridviewQMCEVT();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}
						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						koumoku_irete += 2;
						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));
						}

						//QMCイベント入力
						UInt16 ComNo_ = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 0, 0);
						// The QMC combo boxes are built for port 0 and device 0, since the QMC has
						// no per-port devices.
						this.CreateComboboxItem(
							0,
							0,
							2,
							"Select_Main_QMCEventInput_",
							0,
							ComNo_,
							true
						);

						//QMCイベント出力
						ComNo_ = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 1, 0);
						// The event-output list has seven items; the input list and the on/off
						// list have two each.
						this.CreateComboboxItem(
							0,
							0,
							7,
							"Select_Main_QMCEventOutput_",
							1,
							ComNo_,
							true);

						//QMCイベント出力のON/OFF
						ComNo_ = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, 2, 0);
						// The cell-style call that follows runs only after all three combo boxes
						// exist.
						this.CreateComboboxItem(
							0,
							0,
							2,
							"Select_Main_QMCEventOutputONOFF_",
							2,
							ComNo_,
							true);

						//セルのReadOnly制御
						SetQMCEVTInOutCellStyle();

						break;

					case 14: // 19-11-07 ms80 QMC再ロード

						// QMC reload page: a label for each item row and a two-item reload combo
						// box on each of rows 0 to 15.
						CreateNewDataGridviewQMC1();

						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}

						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						koumoku_irete += 2;

						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));
						}

						// Sixteen reload rows are built. This count is fixed and does not come
						// from GroupNodekmkNo.
						for (UInt16 reload = 0; reload < 16; reload++)
						{
							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, reload, 0);
							// Each reload row passes its own index as the row and reads its item
							// number from that row; the last argument is false for all sixteen.
							this.CreateComboboxItem(
								0,
								0,
								2,
								"Select_Main_QMCReload_",
								reload,
								ComNo,
								false);
						}
						break;

					case 15: // 19-11-07 ms82 QMCユーティリティメモリ

						// QMC utility-memory page: one value column, filled only when online.
						CreateNewDataGridviewQMC1();
						for (Int16 i = 0; i < this._task.GroupNodekmkNo[Nodenum]; i++)
						{
							DataGridViewRow add_row = new DataGridViewRow();
							this.dataGridView1.Rows.Add(add_row);
						}

						//識別名
						koumoku_irete = 0;
						for (Int16 i = 0; i < Nodenum; i++)
						{
							koumoku_irete += this._task.GroupNodekmkNo[i];
						}
						koumoku_irete += 2;

						for (Int16 rows = 0; rows < this._task.GroupNodekmkNo[Nodenum]; rows++)
						{
							dataGridView1[0, rows].Value = _resources.GetString("formMain_kmk_" + string.Format("{0:000}", rows + koumoku_irete));

							UInt16 ComNo = (UInt16)this._task.GetComNoFromDatagridviewcell(Nodenum, rows, 0);

							if (_task.OnlineStat == OnlineStatus._Online)
							{
								// Row 1 uses the unsigned text form. Every row on this page is
								// locked.
								switch (rows)
								{
									case 1:
										dataGridView1[1, rows].Value = _task.MakeText_UnsignedNumber(0, 1, ComNo, 1);
										break;
									default:
										dataGridView1[1, rows].Value = _task.MakeText(0, 1, ComNo, 1);
										break;
								}
							}
							else
							{
								dataGridView1[1, rows].Value = "";
							}

							// The lock is set after the value, for every row, online or not.
							dataGridView1.Rows[rows].Cells[1].ReadOnly = true;
						}

						break;
				}

				// Handlers are attached after the switch, so cell values written while building do
				// not raise CellValueChanged here.
				dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
				// The column-width, scroll and resize handlers are attached to the same grid on
				// every call, whichever page was built.
				dataGridView1.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);  //ms65 20191002
				dataGridView1.Scroll += new ScrollEventHandler(DataGridView1_Scroll);   //ms64 20191002
				dataGridView1.Resize += new EventHandler(DataGridView1_Resize); //ms64 20191002

				// All sixteen device combo boxes get the selection handler on every rebuild.
				for (int i = 0; i < 16; i++)
				{
					// CbbDev must hold at least sixteen elements. The loop does not depend on
					// VisibleCnt, so combo boxes of ports past VisibleCnt get the handler too.
					CbbDev[i].SelectedIndexChanged += new EventHandler(this.CbbDev_SelectedIndexChanged);
				}
			}
			catch (Exception ex)
			{
				// The exception message is the text and this method's own name from reflection is
				// the title; nothing is rethrown, so callers do not see the failure.
				MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		#endregion
	}
}
