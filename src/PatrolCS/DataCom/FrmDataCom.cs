/*
 * Reads inspection records from a connected patrol device, matches each record's card and
 * inspector against lookup tables from the database, shows the result in the grid, and
 * bulk-inserts it into ORIGIN and origindata. When MeterType is 3, records are pulled in chunks
 * through itemDeviceHelper; for any other type, ReadEventRecords supplies the records and fills
 * lstEvents in the same order. Each record becomes one main grid row plus one sub-row per
 * recognised check item. The grid table goes through NoRepeatData before SQL is built, then
 * unknown cards are stored and, depending on INI settings, the device's records are cleared. Every
 * control update goes through Invoke so the method can run on a worker thread.
 */
using PatrolCS.BLL;
using PatrolCS.Common;
using PatrolDeviceSDK_V2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace PatrolCS.DataCom
{
	public partial class FrmDataCom : Form
	{
		/// <summary>
		/// Any exception, such as a DeviceRouteID that int.Parse rejects or a bad INI value given
		/// to bool.Parse, ends in the catch block, and the finally block still re-enables the
		/// controls.
		/// </summary>
		private void ReadGPSItemMeterRecord()
		{
			try
			{
				// Disables the form's controls for the whole read; the finally block passes true
				// to restore them on every exit path.
				this.Invoke(this.EventInitControlState, false);
				this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
				{
					// The chained assignment sets Maximum, Minimum and Value to 0; each later
					// phase raises Maximum by its own count and ticks Value as it goes.
					this.pgbar.Value = (this.pgbar.Minimum = (this.pgbar.Maximum = 0));
				}));
				this.dgrdPatrolRecords.Invoke(new EventHandler(delegate(object s, EventArgs e)
				{
					if (this.dgrdPatrolRecords.DataSource != null && this.dgrdPatrolRecords.Rows.Count > 0)
					{
						(this.dgrdPatrolRecords.DataSource as DataTable).Rows.Clear();
					}
				}));
				this.lblProgressState.Invoke(new EventHandler(delegate(object s, EventArgs e)
				{
					this.lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "ReadindData");
					this.lblProgressState.ForeColor = Color.Red;
				}));
				Stopwatch stopwatch = new Stopwatch();
				stopwatch.Start();
				int maxRecord = 0;
				int userCardNumbers = 0;
				int routeId = int.Parse(StatciDatacomHelper.DeviceRouteID);
				// All lookup tables are loaded once up front, so the per-record loop below uses
				// in-memory DataTable.Select instead of a query per record.
				DataTable dtCards = this.bllCards.GetAllList().Tables[0];
				DataTable dtEventCards = this.bllEventCard.GetAllList().Tables[0];
				DataTable dtUsers = this.bllUsers.GetAllList().Tables[0];
				DataTable dtUnknownCards = new UnknownCards().GetList("").Tables[0];
				// The device ID is DeviceTypeNo followed by DeviceNo, the same text later written
				// to ORIGIN.MeterID.
				DataTable dtFingerBind = new fingeranduserbindinfo().GetList(string.Format(" DeviceID = '{0}' ", StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo)).Tables[0];
				DataTable dtRouteItems = new checkitemforspot().GetRouteItemData(routeId).Tables[0];
				DataTable dtRouteLogic = new spotoptionitemgroup().GetRouteLogicData(routeId.ToString()).Tables[0];
				DataTable dtSpotItems = new checkitemforspot().GetList(" RouteID = " + routeId.ToString()).Tables[0];
				string unknownAreaName = PublicCS.GetControlTxt("DataReport", "UnKnownArs");
				string unknownUserName = PublicCS.GetControlTxt("DataReport", "UnKnownUser");
				// Entries are stored already wrapped as ('XXXXXXXX') for InsertSqlList, and the
				// Contains check keeps each card number in the list only once.
				List<string> unknownCards = new List<string>();
				// Columns added by name only are string-typed, and main rows and item sub-rows
				// share them: sub-rows reuse AddressCardID, PatrolTime, CardName and UserCard as
				// label and value cells.
				DataTable dtItemRecord = new DataTable();
				dtItemRecord.Columns.Add("XuHao");
				dtItemRecord.Columns.Add("AddressCardID");
				dtItemRecord.Columns.Add("CardName");
				dtItemRecord.Columns.Add("PatrolTime");
				dtItemRecord.Columns.Add("UserCard");
				dtItemRecord.Columns.Add("UserName");
				dtItemRecord.Columns.Add("IsAuthorization");
				dtItemRecord.Columns.Add("ItemData");
				dtItemRecord.Columns.Add("MeterID");
				dtItemRecord.Columns.Add("ExceptionID");
				dtItemRecord.Columns.Add("EventName");
				List<ItemDeviceHelper.ITEMRECORD> lstItem = new List<ItemDeviceHelper.ITEMRECORD>();
				List<ushort[]> lstEvents = new List<ushort[]>();
				DataTable dtRouteEvents = new PatrolCS.BLL.routeexceptions().GetRouteList(routeId).Tables[0];
				uint startId = 0u;
				uint recordNum = 0u;
				// The 80000 cap is checked only before each chunk, so the total can pass it by up
				// to one chunk; for example, 79,990 records plus a 100-record chunk gives 80,090,
				// and then the loop stops. A false return from the helper also ends the read.
				while (this.MeterType == 3 && lstItem.Count < 80000)
				{
					ItemDeviceHelper.ITEMRECORD[] records;
					if (!this.itemDeviceHelper.GetItemAndGPSRecord(StatciDatacomHelper.DevicePath, startId, out records, out recordNum))
					{
						break;
					}
					// startId is the offset of the next chunk, moved on by the count the helper
					// reported.
					startId += recordNum;
					this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.pgbar.Maximum += (int)recordNum;
					}));
					for (int l = 0; l < records.Length; l++)
					{
						ItemDeviceHelper.ITEMRECORD record = records[l];
						lstItem.Add(record);
						this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
						{
							this.pgbar.Value++;
						}));
					}
				}
				if (this.MeterType != 3)
				{
					// This path replaces lstItem, and lstEvents is filled index by index alongside
					// it; on the MeterType 3 path lstEvents stays empty.
					lstItem = this.ReadEventRecords(lstEvents);
				}
				if (lstItem.Count > 0)
				{
					this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.pgbar.Maximum += lstItem.Count;
					}));
					StringBuilder sbOrigin = new StringBuilder();
					StringBuilder sbOriginData = new StringBuilder();
					int batchCount = 0;
					int maxBatchNo = FrmDataCom.bllOrigin.GetMaxBatchNo();
					DataSet dsChildRoutes = this.bllRoute.GetList(" ParentId=" + StatciDatacomHelper.DeviceRouteID);
					DataTable dtSaveRoute = this.GetSaveRouteIDTwo();
					for (int i = 0; i < lstItem.Count; i++)
					{
						// Card numbers are eight uppercase hex digits, e.g. 0x1A2B becomes
						// "00001A2B", to match the CardID text in the tables.
						string cardNo = lstItem[i].SpotCardNum.ToString("X8");
						DataRow[] cardRows = dtCards.Select(string.Format(" CardID = '{0}' ", cardNo), " CardID ASC ");
						// A card that is not a location card is classified: event cards and
						// inspector cards are skipped with no grid row and no insert, and
						// inspector cards are counted. Any other card is queued as unknown if the
						// UnknownCards table lacks it, and it still gets a row with the
						// unknown-area name.
						if (cardRows.Length == 0)
						{
							if (dtEventCards.Select(string.Format(" EventCardNo = '{0}' ", cardNo), " EventCardNo ASC ").Length != 0)
							{
								this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
								{
									this.pgbar.Value++;
								}));
								continue;
							}
							if (dtUsers.Select(string.Format(" CardID = '{0}' ", cardNo), " CardID ASC ").Length != 0)
							{
								userCardNumbers++;
								this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
								{
									this.pgbar.Value++;
								}));
								continue;
							}
							if (dtUnknownCards.Select(string.Format(" CardNo = '{0}' ", cardNo), " CardNo ASC ").Length == 0)
							{
								if (!unknownCards.Contains(string.Format("('{0}')", cardNo)))
								{
									unknownCards.Add(string.Format("('{0}')", cardNo));
								}
							}
						}
						DataRow dataRow = dtItemRecord.NewRow();
						// XuHao is the record's position in lstItem, so skipped records leave
						// gaps; with five records where the third is a user card, XuHao runs 1, 2,
						// 4, 5 and maxRecord ends at 5.
						maxRecord = i + 1;
						dataRow["XuHao"] = maxRecord;
						dataRow["AddressCardID"] = cardNo;
						bool isUnknownCard = false;
						int cardId = 0;
						if (cardRows.Length == 0)
						{
							dataRow["CardName"] = unknownAreaName;
							isUnknownCard = true;
						}
						else
						{
							dataRow["CardName"] = cardRows[0]["CardName"].ToString();
							cardId = int.Parse(cardRows[0]["ID"].ToString());
							isUnknownCard = false;
						}
						dataRow["PatrolTime"] = lstItem[i].time.ToString("yyyy-MM-dd HH:mm:ss");
						// IsAuthorization is 0 when the record is authorised and 1 when it is not;
						// the inspector lookups below overwrite it with "2" when the inspector
						// card is unknown, and only "1" later becomes isAgent = 1.
						dataRow["IsAuthorization"] = (lstItem[i].Authorization ? 0 : 1);
						dataRow["MeterID"] = this.lblDeviceNo.Text.Trim();
						// Events are passed only when lstEvents has an entry at this index, so
						// records from the chunked read get null.
						this.SetRecordEvents(dataRow, (i < lstEvents.Count) ? lstEvents[i] : null, dtRouteEvents);
						// For fingerprint checks, IDOfInspector is a finger index looked up in
						// this device's bindings; with no binding it falls back to being read as
						// an inspector card number, like the card branch.
						if (lstItem[i].isFingerCheck)
						{
							int fingerIndex = (int)lstItem[i].IDOfInspector;
							DataRow[] fingerRows = dtFingerBind.Select(" FingerIndex = " + fingerIndex, " FingerIndex ASC ");
							if (fingerRows.Length != 0)
							{
								string userId = fingerRows[0]["UserID"].ToString();
								DataRow[] userRows = dtUsers.Select(" UserID = " + userId);
								// A binding whose user is missing gives an empty card and the
								// unknown-user name, and unlike the card path it leaves
								// IsAuthorization unchanged.
								dataRow["UserCard"] = ((userRows.Length == 0) ? "" : userRows[0]["CardID"]);
								dataRow["UserName"] = ((userRows.Length == 0) ? unknownUserName : userRows[0]["UserName"]);
							}
							else
							{
								dataRow["UserCard"] = lstItem[i].IDOfInspector.ToString("X8");
								DataRow[] inspectorRows = dtUsers.Select(string.Format(" CardID = '{0}' ", dataRow["UserCard"]));
								if (inspectorRows.Length == 0)
								{
									dataRow["UserName"] = unknownUserName;
									dataRow["IsAuthorization"] = "2";
								}
								else
								{
									dataRow["UserName"] = inspectorRows[0]["UserName"].ToString();
								}
							}
						}
						else
						{
							dataRow["UserCard"] = lstItem[i].IDOfInspector.ToString("X8");
							DataRow[] inspectorRows = dtUsers.Select(string.Format(" CardID = '{0}' ", dataRow["UserCard"]));
							if (inspectorRows.Length == 0)
							{
								dataRow["UserName"] = unknownUserName;
								dataRow["IsAuthorization"] = "2";
							}
							else
							{
								dataRow["UserName"] = inspectorRows[0]["UserName"].ToString();
							}
						}
						string itemData = "";
						int itemCount = 0;
						if (!isUnknownCard)
						{
							ItemDeviceHelper.RECORD_ITEM[] recordItem = lstItem[i].RecordItem;
							// itemCount is the number of items configured for this route and card
							// ID, and that many leading RecordItem entries are read; unknown cards
							// keep ItemData empty.
							itemCount = dtSpotItems.Select(string.Format(" RouteID = {0} and LocusID = {1} ", routeId, cardId)).Length;
							for (int j = 0; j < itemCount; j++)
							{
								// Each item is encoded as "index,value;", using NumericalValue for
								// plain items and LogicIndex for logic items; for example, item 3
								// with value 12 and logic item 4 with choice 2 give "3,12;4,2"
								// after TrimEnd.
								itemData += ((!recordItem[j].isLogic) ? (recordItem[j].ItemNameIndex.ToString() + "," + recordItem[j].NumericalValue.ToString() + ";") : (recordItem[j].ItemNameIndex.ToString() + "," + recordItem[j].LogicIndex.ToString() + ";"));
							}
						}
						dataRow["ItemData"] = itemData.TrimEnd(';');
						dtItemRecord.Rows.Add(dataRow);
						// Only items whose AppItemID is found in the route's item table get a
						// display sub-row; the others stay in ItemData and are still saved.
						if (!string.IsNullOrEmpty(itemData))
						{
							ItemDeviceHelper.RECORD_ITEM[] recordItem = lstItem[i].RecordItem;
							for (int j = 0; j < itemCount; j++)
							{
								DataRow[] itemRows = dtRouteItems.Select(" AppItemID = " + recordItem[j].ItemNameIndex.ToString(), " AppItemID ASC ");
								if (itemRows.Length != 0)
								{
									DataRow itemRow = dtItemRecord.NewRow();
									itemRow["XuHao"] = "";
									itemRow["AddressCardID"] = "项目名称：";
									itemRow["CardName"] = itemRows[0]["ItemName"];
									itemRow["PatrolTime"] = "巡检结果：";
									if (recordItem[j].isLogic)
									{
										DataRow[] logicRows = dtRouteLogic.Select(" AppLogicID = " + recordItem[j].LogicIndex.ToString(), " AppLogicID ASC ");
										itemRow["UserCard"] = ((logicRows.Length == 0) ? "" : logicRows[0]["LogicName"]);
									}
									else
									{
										itemRow["UserCard"] = recordItem[j].NumericalValue;
									}
									dtItemRecord.Rows.Add(itemRow);
								}
							}
						}
						this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
						{
							this.pgbar.Value++;
						}));
					}
					DataTable dtNoRepeatRecord = null;
					// Binding and NoRepeatData run on the UI thread; Invoke waits for the
					// delegate, so dtNoRepeatRecord is set before the next lines read it.
					this.dgrdPatrolRecords.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.dgrdPatrolRecords.DataSource = dtItemRecord;
						this.dgrdPatrolRecords.Refresh();
						if (dtItemRecord.Rows.Count > 0)
						{
							dtNoRepeatRecord = this.NoRepeatData(dtItemRecord);
						}
						else
						{
							dtNoRepeatRecord = dtItemRecord;
						}
					}));
					this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.pgbar.Maximum += dtNoRepeatRecord.Rows.Count;
					}));
					foreach (DataRow recordRow in dtNoRepeatRecord.Rows)
					{
						this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
						{
							this.pgbar.Value++;
						}));
						// PatrolTime is turned into a seconds value that goes into the record key
						// built below.
						string totalSeconds = this.GetTotalSecondsOfDateTime(recordRow["PatrolTime"].ToString()).ToString();
						string saveRouteId = "";
						// When the device route has child routes, a dtSaveRoute row matching this
						// card and parent gives the child RouteID; otherwise the device's own
						// route is used.
						if (dsChildRoutes.Tables[0].Rows.Count > 0)
						{
							DataRow[] saveRouteRows = dtSaveRoute.Select(string.Concat(new string[]
							{
								"CardNo='",
								recordRow["AddressCardID"].ToString(),
								"' and ParentID='",
								StatciDatacomHelper.DeviceRouteID,
								"'"
							}));
							if (saveRouteRows.Length != 0)
							{
								saveRouteId = saveRouteRows[0]["RouteID"].ToString();
							}
							else
							{
								saveRouteId = StatciDatacomHelper.DeviceRouteID;
							}
						}
						else
						{
							saveRouteId = StatciDatacomHelper.DeviceRouteID;
						}
						// The key joins UnsionPrefix, the seconds value, the card and the device
						// ID, and it links each ORIGIN row to its origindata rows.
						string unsionId = this.UnsionPrefix + totalSeconds + recordRow["AddressCardID"].ToString() + StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo;
						int isAgent = 0;
						if (recordRow["IsAuthorization"].ToString() == "1")
						{
							isAgent = 1;
						}
						// Values are placed straight into the SQL text; EventName has single
						// quotes doubled so it stays a valid literal, and every row carries the
						// same maxBatchNo.
						sbOrigin.Append(string.Format("('{0}','{1}','{2}','{3}',{4},{5},'{6}', '{7}', '{8}', {9}),", new object[]
						{
							unsionId,
							recordRow["AddressCardID"].ToString(),
							recordRow["UserCard"].ToString(),
							recordRow["PatrolTime"].ToString(),
							saveRouteId,
							isAgent,
							StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo,
							recordRow["ExceptionID"].ToString(),
							recordRow["EventName"].ToString().Replace("'", "''"),
							maxBatchNo
						}));
						// Splits ItemData back into "id,value" pairs, one origindata row each;
						// empty ItemData splits to a single "" and adds nothing.
						string[] itemDataParts = recordRow["ItemData"].ToString().Split(';');
						for (int k = 0; k < itemDataParts.Length; k++)
						{
							if (itemDataParts[k] != "")
							{
								sbOriginData.Append(string.Format(" ('{0}', {1}, {2}, {3}),", new object[]
								{
									unsionId,
									routeId,
									Convert.ToInt32(itemDataParts[k].Split(',')[0]),
									decimal.Parse(itemDataParts[k].Split(',')[1])
								}));
							}
						}
						// batchCount is checked before it is incremented, so the first flush holds
						// 501 rows (at row 501, batchCount is 500) and each later flush holds 500.
						if (batchCount == 500)
						{
							string sql = "INSERT INTO ORIGIN (UnsionID, CardID, PatrolMan, ";
							// MySQL needs backticks around Time; other databases get square
							// brackets.
							if (PublicCS.CurrentOpeSqlType == "mysql")
							{
								sql += "`Time`, ";
							}
							else
							{
								sql += "[Time], ";
							}
							sql = sql + "RouteID, isAgent, MeterID, ExceptionID, EventName, BatchNo) VALUES " + sbOrigin.ToString().TrimEnd(',') + "; ";
							if (!string.IsNullOrEmpty(sbOriginData.ToString()))
							{
								sql += ("INSERT INTO origindata(UnsionID, RouteID, ItemID, PatrolData) VALUES " + sbOriginData.ToString().TrimEnd(',') + "; ");
							}
							// Both INSERT statements go to InsertMulSqlScript as one script.
							FrmDataCom.bllOrigin.InsertMulSqlScript(sql);
							sbOrigin = new StringBuilder();
							sbOriginData = new StringBuilder();
							batchCount = 0;
						}
						batchCount++;
					}
					// Flushes whatever is left after the last full batch.
					if (!string.IsNullOrEmpty(sbOrigin.ToString()))
					{
						string sql = "INSERT INTO ORIGIN (UnsionID, CardID, PatrolMan, ";
						if (PublicCS.CurrentOpeSqlType == "mysql")
						{
							sql += "`Time`, ";
						}
						else
						{
							sql += "[Time], ";
						}
						sql = sql + "RouteID, isAgent, MeterID, ExceptionID, EventName, BatchNo) VALUES " + sbOrigin.ToString().TrimEnd(',') + "; ";
						if (!string.IsNullOrEmpty(sbOriginData.ToString()))
						{
							sql += ("INSERT INTO origindata(UnsionID, RouteID, ItemID, PatrolData) VALUES " + sbOriginData.ToString().TrimEnd(',') + "; ");
						}
						FrmDataCom.bllOrigin.InsertMulSqlScript(sql);
					}
					// Unknown cards are saved only after all records; on failure the method shows
					// an error and returns, which skips the device-clear step, though finally
					// still runs.
					if (unknownCards.Count > 0)
					{
						if (new UnknownCards().InsertSqlList(unknownCards))
						{
							unknownCards.Clear();
						}
						else
						{
							this.lblProgressState.Invoke(new EventHandler(delegate(object s, EventArgs e)
							{
								this.lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "GetNotKnownCardError");
							}));
							return;
						}
					}
					// If HintClear is missing or false, the user is asked and the choice is stored
					// as AutoClearData; if it is true, the stored AutoClearData decides the clear
					// without asking. A clear also resets PatrolRecord to "0".
					if (this.dgrdPatrolRecords.Rows.Count > 0)
					{
						StringBuilder sbHintClear = new StringBuilder(30);
						PublicCS.ReadIniData("DataComSetting", "HintClear", "", sbHintClear, 30, PublicCS.SysFilePath);
						if (string.IsNullOrEmpty(sbHintClear.ToString()) || !bool.Parse(sbHintClear.ToString()))
						{
							FrmAutoClearData frmAutoClearData = new FrmAutoClearData();
							if (frmAutoClearData.ShowDialog() == DialogResult.OK)
							{
								this.patrolDeviceDCHelper.ClearRecord(StatciDatacomHelper.DevicePath);
								StatciDatacomHelper.PatrolRecord = "0";
								this.chkAutoClearRecords.Invoke(new EventHandler(delegate(object s, EventArgs e)
								{
									this.chkAutoClearRecords.Checked = true;
								}));
							}
							else
							{
								this.chkAutoClearRecords.Invoke(new EventHandler(delegate(object s, EventArgs e)
								{
									this.chkAutoClearRecords.Checked = false;
								}));
							}
							PublicCS.WriteIniData("DataComSetting", "AutoClearData", this.chkAutoClearRecords.Checked.ToString(), PublicCS.SysFilePath);
						}
						else
						{
							StringBuilder sbAutoClear = new StringBuilder(30);
							PublicCS.ReadIniData("DataComSetting", "AutoClearData", "", sbAutoClear, 30, PublicCS.SysFilePath);
							if (bool.Parse(sbAutoClear.ToString()))
							{
								this.patrolDeviceDCHelper.ClearRecord(StatciDatacomHelper.DevicePath);
								StatciDatacomHelper.PatrolRecord = "0";
							}
						}
					}
				}
				else
				{
					this.lblProgressState.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "MeterNotHasData");
					}));
					this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.pgbar.Maximum = 0;
					}));
					this.dgrdPatrolRecords.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.dgrdPatrolRecords.DataSource = dtItemRecord;
						this.dgrdPatrolRecords.Refresh();
						this.lblPatrolRecordNums.Text = "0";
					}));
				}
				// Runs whether or not records were found; SaveCrash is called only when
				// EnumNoDriverStickDevice returns nonzero.
				if (this.patrolDeviceDCHelper.EnumNoDriverStickDevice() != 0u)
				{
					this.SaveCrash(1u, 30u, 0u);
				}
				this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
				{
					this.pgbar.Value = this.pgbar.Maximum;
				}));
				this.lblProgressState.Invoke(new EventHandler(delegate(object s, EventArgs e)
				{
					// Rows.Count includes item sub-rows, while the success text reports maxRecord
					// and the elapsed time in seconds (milliseconds / 1000).
					if (dtItemRecord.Rows.Count == 0)
					{
						this.lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "MeterNotRecord");
						this.lblProgressState.ForeColor = Color.Red;
					}
					else
					{
						this.lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "PatrolCrashReadSuccess") + PublicCS.GetControlTxt("DataReport", "PatrolRecord") + ": " + maxRecord.ToString() + "; ";
						if (userCardNumbers > 0)
						{
							this.lblProgressState.Text = string.Concat(new object[]
							{
								this.lblProgressState.Text,
								PublicCS.GetControlTxt("DataReport", "UserCardNum"),
								": ",
								userCardNumbers,
								"; "
							});
						}
						this.lblProgressState.Text = this.lblProgressState.Text + PublicCS.GetControlTxt("DataReport", "TimeConsuming") + ": " + (stopwatch.ElapsedMilliseconds / 1000.0).ToString() + "s";
						this.lblProgressState.ForeColor = Color.Green;
					}
				}));
				stopwatch.Reset();
				stopwatch.Stop();
			}
			catch (Exception)
			{
				this.Invoke(new EventHandler(delegate(object s, EventArgs e)
				{
					PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"), this);
				}));
				// When the search thread is running, the labels are updated through Invoke;
				// otherwise they are set directly before the thread is aborted.
				if (this.thSearchRecord.ThreadState == System.Threading.ThreadState.Running)
				{
					this.lblProgressState.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
					}));
					this.pgbar.Invoke(new EventHandler(delegate(object s, EventArgs e)
					{
						this.pgbar.Maximum = 0;
					}));
				}
				else
				{
					this.lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
					this.pgbar.Maximum = 0;
				}
				this.thSearchRecord.Abort();
			}
			finally
			{
				// Runs on every exit, including the early return and the abort, restoring the
				// controls and clearing IsStopRefreshDeviceInfo.
				this.Invoke(this.EventInitControlState, true);
				this.IsStopRefreshDeviceInfo = false;
			}
		}
	}
}
