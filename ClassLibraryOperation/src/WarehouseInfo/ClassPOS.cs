using System;
using System.Data ;
using System.Windows.Forms;
using System.Collections ;

using ClassLibraryUserInfo;
using ClassLibraryCommon;

namespace ClassLibraryOperation.WarehouseInfo
{
	/// <summary>
	/// One instance holds two caches: the till list (POSListDS, RowCount, Loaded, ActiveState) and
	/// the printer list (POSPrinterListDS, POSPrinterLoaded). The other methods keep no state of
	/// their own between calls; they go straight to the web service or to the local database named
	/// by the connection string they are given.
	/// </summary>
	public class ClassPOS
	{
		/// <summary>
		/// Read by every web method when it builds its proxy, so a change through SetServerAddress
		/// takes effect on the next call; no proxy is kept between calls.
		/// </summary>
		private System.String ServerAddress = "";
		/// <summary>
		/// Sent as the first argument of every web-service call. The local-database methods also
		/// parse it with new ClassUserInfo to get the UserID that filters and fills the 用户编号
		/// column.
		/// </summary>
		private System.String UserInfoString = "";

		/// <summary>
		/// Public and writable. It is 0 until a load succeeds, and each load resets it to 0 right
		/// after clearing the table, so a load that fails leaves it matching the empty table.
		/// </summary>
		public System.Int32 RowCount = 0;

		/// <summary>
		/// The same DataSet instance lives as long as the object; loads clear it and then merge or
		/// fill into it rather than replacing it. Table 0 holds one row per till, looked up by the
		/// POS机编号 column.
		/// </summary>
		public System.Data.DataSet POSListDS = new DataSet();

		/// <summary>
		/// True only after a successful load. Load failures set it back to false, and so does the
		/// catch in GetUnaccountingDailyCollectID, which makes the next Load go back to its source.
		/// </summary>
		public System.Boolean Loaded = false;
        /// <summary>
        /// Guards LoadPOSPrinterList the way Loaded guards Load, but with no state key: once true,
        /// the printer list is not fetched again until something sets it back to false.
        /// </summary>
        public System.Boolean POSPrinterLoaded = false;

		/// <summary>
		/// Filled only by LoadPOSPrinterList and read by FillPOSPrinterComboBox from table 0,
		/// column 打印机型号.
		/// </summary>
		public System.Data.DataSet POSPrinterListDS = new DataSet();

		/// <summary>
		/// The State of the last successful load. Load compares it with the requested State to
		/// decide whether the cache can be reused; Add, Update, Delete and UpdatePOSID leave it
		/// unchanged.
		/// </summary>
		public System.String ActiveState = "";

		/// <summary>
		/// Copies the two strings out of the parameter object, so later changes to SystemParameter
		/// do not reach this instance; SetServerAddress and SetUserInfoString change them
		/// afterwards.
		/// </summary>
		public ClassPOS(ClassSystemParameter SystemParameter)
		{
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
		}

		/// <summary>
		/// Loads the till list for one State from the web service into POSListDS. Example:
		/// Load("是") fetches; a second Load("是") returns true at once with no network call;
		/// Load("否") then clears the list and fetches again. It returns true on a cache hit or when
		/// the service leaves ErrorMessage empty.
		/// </summary>
		public System.Boolean Load(System.String State, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			// The cache counts as valid only for the same State. Asking for a different state
			// reloads the list and replaces POSListDS.
			if(Loaded && ActiveState == State)
			{
				returnboolean = true;
			}
			else
			{
				try
				{
					// A new proxy is built for each call; nothing from it outlives the method.
					WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
					System.String StrWebServiceAddr = WebServicePOS.Url;
					// The proxy's built-in Url and ServerAddress go through ClassData.SetUrl by
					// ref, and whatever it leaves in StrWebServiceAddr becomes the address used
					// below.
					ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
					WebServicePOS.Url = StrWebServiceAddr;
					// DefaultCredentials sends the security context of the running process. Only
					// some methods in this class set it; the others leave Credentials as the proxy
					// has it.
					WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

					// Clear empties the rows of every table but keeps the tables themselves, so
					// Merge below adds into the existing schema.
					POSListDS.Clear();
					// Reset together with the Clear above so that the count and the table agree
					// even if the call below throws.
					RowCount = 0;
					// Clear then Merge keeps the same DataSet instance, so controls bound to
					// POSListDS see the new rows. If the call fails after Clear, the list stays
					// empty.
					POSListDS.Merge(WebServicePOS.GetPOSList(UserInfoString, State, ref ErrorMessage));

					// The service signals failure by filling ErrorMessage, not by its return
					// value. So the caller must pass in an empty string, or every load will look
					// failed.
					if(ErrorMessage == "")
					{
						// RowCount caches the row count of table 0. Delete, Update, POSIDExist and
						// FillComboBox loop over it instead of Rows.Count, so every change to the
						// rows must refresh it.
						RowCount = POSListDS.Tables[0].Rows.Count;
						// Loaded and ActiveState are set only on success, which is what turns the
						// next call with the same State into a cache hit.
						Loaded = true;
						ActiveState = State;

						returnboolean = true;
					}
					else
					{
                        // ActiveState keeps its old value here, but with Loaded false the next
                        // call reloads whatever State it asks for.
                        Loaded = false;
                        // The service's own text stays at the front and the error code follows it.
                        ErrorMessage = ErrorMessage + "错误代码：0504061026。装载收款机信息失败。\n";
                    }
				}
				catch(System.Exception Ex)
				{
					// Ex.Message is appended, not the whole exception, unlike the Delete, Add and
					// Update paths, which append Ex and so include the stack trace.
					Loaded = false;
                    ErrorMessage = ErrorMessage + Ex.Message + "错误代码：0504061027。装载收款机信息失败。\n";
                }
			}

			return returnboolean;
		}
		/// <summary>
		/// Shorthand for the web Load; its caching follows the State it passes on, so it shares a
		/// cache hit with Load("是", ...).
		/// </summary>
		public System.Boolean Load(ref System.String ErrorMessage)
		{
            // This uses the default State value "是", which the query matches against the 有效
            // column.
            return Load("是", ref ErrorMessage);
		}

		/// <summary>
		/// Loads the same till list from a local OLE DB database instead of the web service. It
		/// shares POSListDS, Loaded and ActiveState with the web Load, so after a successful web
		/// load for a State this returns the web data without touching the local database, and the
		/// reverse holds as well.
		/// </summary>
		public System.Boolean Load(System.String LocalConnectionString, System.String State, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			if(Loaded && ActiveState == State)
			{
				returnboolean = true;
			}
			else
			{

				try
				{
					// UserInfoString is parsed to get the UserID that restricts the query to this
					// user's tills.
					ClassLibraryUserInfo.ClassUserInfo ClassUserInfoTemp = new ClassUserInfo(UserInfoString);
					// The connection is not opened here; Fill below opens and closes it on its
					// own.
					System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
							
					// The parameters are positional, so the user ID must be added before the state
					// to match the two ? marks.
					System.Data.OleDb.OleDbDataAdapter OleDbDataAdapterTemp = new System.Data.OleDb.OleDbDataAdapter(@"SELECT * FROM POS机基本信息 WHERE 用户编号 = ? AND 有效 = ?", OleDbConnectionTemp);
					// A null UserID or State becomes an empty string, so the query then matches
					// only rows whose column holds an empty string.
					OleDbDataAdapterTemp.SelectCommand.Parameters.AddWithValue("@UserID", ClassUserInfoTemp.UserID ?? "");
					OleDbDataAdapterTemp.SelectCommand.Parameters.AddWithValue("@State", State ?? "");
					// Cleared before Fill, because Fill adds to whatever table 0 already holds.
					POSListDS.Clear();
					RowCount = 0;
					// Fill creates table 0 on first use, so table 0 exists after a successful call
					// even when no row matched.
					OleDbDataAdapterTemp.Fill(POSListDS);

					// OleDbDataAdapter.Fill opens and closes the connection itself. Non-OleDb
					// exceptions are not caught and go to the caller.
					RowCount = POSListDS.Tables[0].Rows.Count;

					// Unlike the web Load, success here does not depend on ErrorMessage, so text
					// already in it does not turn a good load into a failure.
					returnboolean = true;
					Loaded = true;
					ActiveState = State;
				}
				catch (System.Data.OleDb.OleDbException Ex)
				{
					// Each driver error is appended with its index, message and source, then one
					// error-code line follows.
					for(int i =0;i<Ex.Errors.Count;i++)
					{
						ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
							"Message: " + Ex.Errors[i].Message + "\n" +
							"Source: " + Ex.Errors[i].Source + "\n";
					}
					// Reached only for OleDbException; POSListDS may already be cleared by then,
					// with RowCount at 0.
					Loaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：06291100。本地数据库操作失败。\n";
                }
			}

			return returnboolean;
		}

        /// <summary>
        /// Deletes one sales bill on the server by its ID. Neither POSListDS nor the local database
        /// is touched. The result is the service's own answer, with an error code appended when it
        /// answers false.
        /// </summary>
        public System.Boolean DeletePOSSellBill(System.String POSSellID, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                if (WebServicePOS.DeletePOSSellBill(UserInfoString, POSSellID, ref ErrorMessage))
                {
                    returnboolean = true;
                }
                else
                {
                    // Reached when the service answers false; its own text, if any, comes first.
                    ErrorMessage = ErrorMessage + "错误代码：0804032301。删除销售单失败。\n";
                }

            }
            catch (System.Exception Ex)
            {
                // Concatenating Ex calls its ToString, so the type name and stack trace go into
                // ErrorMessage, not just the message.
                ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0804032302。连接服务器失败。\n";
            }

            return returnboolean;
        }

		/// <summary>
		/// Asks the service whether a till can be deleted. A false answer with ErrorMessage left
		/// empty is a plain no; a false answer with error text gets an error code appended; a throw
		/// appends the exception.
		/// </summary>
		public System.Boolean CanDelete(System.String POSID, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;

				if(WebServicePOS.CanDeletePOSInfo(UserInfoString, POSID, ref ErrorMessage))
				{
					returnboolean = true;
				}
				else
				{
					// No error code is added when the service simply says no, so an empty
					// ErrorMessage lets the caller tell a refusal from a failure.
					if(ErrorMessage != "")
					{
                        ErrorMessage = ErrorMessage + "错误代码：0808201145。检查是否可以删除收款机基本信息失败。\n";
                    }
				}
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0808201145。连接服务器失败。\n";
            }

			return returnboolean;
		}

		/// <summary>
		/// Deletes a till on the server and removes its row from the cache. The till must already
		/// be in POSListDS; an ID missing from the loaded list is reported as not existing and no
		/// server call is made.
		/// </summary>
		public System.Boolean Delete(System.String POSID, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			// RowIndex stays -1 unless a row matches; it is used only when Finded is true.
			System.Int32 RowIndex = -1;
			System.Boolean Finded = false;

			// Matching here is exact and case-sensitive, unlike UpdatePOSID, which trims and
			// ignores case.
			for(int i=0;i< RowCount;i++)
			{
				// ToString turns a DBNull cell into an empty string, so an empty POSID would match
				// such a row.
				if( POSListDS.Tables[0].Rows[i]["POS机编号"].ToString() == POSID )
				{
					RowIndex = i;
					Finded = true;
					break;
				}
			}

			if(Finded)
			{
				try
				{
					WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
					System.String StrWebServiceAddr = WebServicePOS.Url;
					ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
					WebServicePOS.Url = StrWebServiceAddr;

					// The row is removed only on a true answer from the service; a false answer or
					// a throw leaves the cache as it was.
					if(WebServicePOS.DeletePOSInfo(UserInfoString, POSID, ref ErrorMessage))
					{
						// The cached row is removed only after the server confirms the delete, so
						// the cache never loses a till that still exists on the server.
						POSListDS.Tables[0].Rows.RemoveAt(RowIndex);
						// RowCount is read back from the table rather than decremented, so it
						// stays right whichever row was removed.
						RowCount = POSListDS.Tables[0].Rows.Count;
								
						returnboolean = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0504061214。删除收款机基本信息失败。\n";
					}
				}
				catch (System.Exception Ex)
				{
					ErrorMessage = ErrorMessage + Ex;
                    ErrorMessage = ErrorMessage + "错误代码：0504061215。连接服务器失败。\n";
                }
			}
			else
			{
				// Reached without any network call when the ID is not in the cache, including when
				// Load was never called and RowCount is 0.
				ErrorMessage = ErrorMessage + "错误代码：0504061216。该收款机基本信息不存在。\n";
			}

			return returnboolean;
		}

		/// <summary>
		/// Inserts a till on the server and, if that succeeds, appends a matching row to the cached
		/// list. The 31 values go to InsertPOSInfo in the same order as this method's parameters,
		/// and the same values are then copied into the new row by column name, all as strings.
		/// </summary>
		public System.Boolean Add(System.String POSID, System.String Warehouse, System.String allowOnCredit, System.String allowModiyPrice, System.String autoPrint, System.String onlinePOS, System.String showSummary, System.String accountName, System.String changeFocus, System.String sumAmount, System.String Staff, System.String printer, System.String printerPort, System.String customMonitorPort, System.String Memo, System.String h1, System.String h2, System.String h3, System.String h4, System.String t1, System.String t2,System.String lowPricePassword, System.String POSBillMode,System.String sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			// Built before the try, so UserID is ready for the 用户编号 column of the cached row.
			ClassLibraryUserInfo.ClassUserInfo ClassUserInfoTemp = new ClassUserInfo(UserInfoString);

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;

				if(WebServicePOS.InsertPOSInfo(UserInfoString, POSID, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort,customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines,ref ErrorMessage))
				{
					// The new row is added to the cache only after the server insert succeeds.
					// Table 0 must already exist, so Load has to run before Add.
					System.Data.DataRow NewRow = POSListDS.Tables[0].NewRow();
					// Filling 用户编号 from UserID makes the new row look like the rows a local Load
					// selects for this user.
					NewRow["用户编号"] = ClassUserInfoTemp.UserID;
					NewRow["POS机编号"] = POSID;
					NewRow["仓库"] = Warehouse;
					NewRow["负责人"] = Staff;
					NewRow["打印机型号"] = printer;
					NewRow["打印机端口"] = printerPort;
					NewRow["顾显端口"] = customMonitorPort;
					NewRow["说明"] = Memo;
					NewRow["H1"] = h1;
					NewRow["H2"] = h2;
					NewRow["H3"] = h3;
					NewRow["H4"] = h4;
					NewRow["T1"] = t1;
					NewRow["T2"] = t2;
					NewRow["允许赊账"] = allowOnCredit;
					NewRow["允许修改零售价"] = allowModiyPrice;
					NewRow["自动打印小票"] = autoPrint;
					NewRow["在线模式"] = onlinePOS;
					NewRow["允许显示销售汇总"] = showSummary;
					NewRow["对应资金账户"] = accountName;
					NewRow["不转焦点"] = changeFocus;
					NewRow["合并数量"] = sumAmount;
					NewRow["低价密码"] = lowPricePassword;
					NewRow["票据格式"] = POSBillMode;
					NewRow["查看消费历史需要密码"] = sellHistoryNeedPassword;
					NewRow["消费历史查看密码"] = sellHistoryPassword;
					NewRow["进入练习模式需要密码"] = PRANeedPassword;
					NewRow["练习模式进入密码"] = PRAPassword;
					NewRow["打印小数位"] = dotPosition;
					NewRow["允许选择营业员"] = inputSales;
					NewRow["允许使用客服在线聊"] = openMessager;
					NewRow["打印小票后走纸"] = printedPOSBillFeedLines;
					// Rows.Add puts the new row at the end of table 0, so FillComboBox lists it
					// last.
					POSListDS.Tables[0].Rows.Add(NewRow);

					// RowCount is refreshed so the loops that stop at RowCount include the new
					// row.
					RowCount = POSListDS.Tables[0].Rows.Count;

					returnboolean = true;
				}
				else
				{
					// On a false answer nothing is added to the cache.
					ErrorMessage = ErrorMessage + "错误代码：0504061222。新增收款机基本信息失败。\n";
				}
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0504061223。连接服务器失败。\n";
            }

			return returnboolean;
		}

		/// <summary>
		/// Updates one till's settings in the cached list and on the server. The till is found in
		/// POSListDS by exact ID; its row is edited first, then UpdatePOSInfo receives the same 31
		/// values in parameter order. An ID missing from the cache is reported as not existing
		/// without any server call.
		/// </summary>
		public System.Boolean Update(System.String POSID, System.String Warehouse, System.String allowOnCredit, System.String allowModiyPrice, System.String autoPrint, System.String onlinePOS, System.String showSummary, System.String accountName, System.String changeFocus, System.String sumAmount, string Staff, System.String printer, System.String printerPort, System.String customMonitorPort, System.String Memo, System.String h1, System.String h2, System.String h3, System.String h4, System.String t1, System.String t2, System.String lowPricePassword, System.String POSBillMode, System.String sellHistoryNeedPassword, System.String sellHistoryPassword, System.String PRANeedPassword, System.String PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref string ErrorMessage)
		{
			System.Boolean returnboolean = false;

			System.Boolean Finded = false;

			// The cached row is changed before the server call. If the server update fails, the
			// cache keeps the new values until the next reload.
			for(int i=0;i< RowCount;i++)
			{
				if( POSListDS.Tables[0].Rows[i]["POS机编号"].ToString() == POSID )
				{
					// Every setting column is overwritten; 用户编号 and POS机编号 are left as they are,
					// so the till's ID is not changed here. UpdatePOSID does that.
					POSListDS.Tables[0].Rows[i]["仓库"] = Warehouse;
					POSListDS.Tables[0].Rows[i]["负责人"] = Staff;
					POSListDS.Tables[0].Rows[i]["打印机型号"] = printer;
					POSListDS.Tables[0].Rows[i]["打印机端口"] = printerPort;
					POSListDS.Tables[0].Rows[i]["顾显端口"] = customMonitorPort;
					POSListDS.Tables[0].Rows[i]["说明"] = Memo;
					POSListDS.Tables[0].Rows[i]["H1"] = h1;
					POSListDS.Tables[0].Rows[i]["H2"] = h2;
					POSListDS.Tables[0].Rows[i]["H3"] = h3;
					POSListDS.Tables[0].Rows[i]["H4"] = h4;
					POSListDS.Tables[0].Rows[i]["T1"] = t1;
					POSListDS.Tables[0].Rows[i]["T2"] = t2;
					POSListDS.Tables[0].Rows[i]["允许赊账"] = allowOnCredit;
					POSListDS.Tables[0].Rows[i]["允许修改零售价"] = allowModiyPrice;
					POSListDS.Tables[0].Rows[i]["自动打印小票"] = autoPrint;
					POSListDS.Tables[0].Rows[i]["在线模式"] = onlinePOS;
					POSListDS.Tables[0].Rows[i]["允许显示销售汇总"] = showSummary;
					POSListDS.Tables[0].Rows[i]["对应资金账户"] = accountName;
					POSListDS.Tables[0].Rows[i]["不转焦点"] = changeFocus;
					POSListDS.Tables[0].Rows[i]["合并数量"] = sumAmount;
					POSListDS.Tables[0].Rows[i]["低价密码"] = lowPricePassword;
					POSListDS.Tables[0].Rows[i]["票据格式"] = POSBillMode;
					POSListDS.Tables[0].Rows[i]["查看消费历史需要密码"] = sellHistoryNeedPassword;
					POSListDS.Tables[0].Rows[i]["消费历史查看密码"] = sellHistoryPassword;
					POSListDS.Tables[0].Rows[i]["进入练习模式需要密码"] = PRANeedPassword;
					POSListDS.Tables[0].Rows[i]["练习模式进入密码"] = PRAPassword;
					POSListDS.Tables[0].Rows[i]["打印小数位"] = dotPosition;
					POSListDS.Tables[0].Rows[i]["允许选择营业员"] = inputSales;
					POSListDS.Tables[0].Rows[i]["允许使用客服在线聊"] = openMessager;
					POSListDS.Tables[0].Rows[i]["打印小票后走纸"] = printedPOSBillFeedLines;

					// The loop stops at the first match, so with duplicate IDs in the cache only
					// the first row is edited.
					Finded = true;
					break;
				}
			}

			if(Finded)
			{
				try
				{
					WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
					System.String StrWebServiceAddr = WebServicePOS.Url;
					ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
					WebServicePOS.Url = StrWebServiceAddr;

					// The server receives POSID exactly as passed, the same string that matched
					// the cache row.
					if(WebServicePOS.UpdatePOSInfo(UserInfoString, POSID, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines, ref ErrorMessage))
					{
						returnboolean = true;
					}
					else
					{
						// Loaded and ActiveState stay as they were, so a plain Load with the same
						// State still returns the edited cache rather than the server's values.
						ErrorMessage = ErrorMessage + "错误代码：0504061227。更新收款机基本信息失败。\n";
					}
				}
				catch (System.Exception Ex)
				{
					ErrorMessage = ErrorMessage + Ex;
                    ErrorMessage = ErrorMessage + "错误代码：0504061228。连接服务器失败。\n";
                }
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码：0504061229。该收款机基本信息不存在。\n";
			}

			return returnboolean;
		}

		/// <summary>
		/// Checks whether a till ID is taken, first in the cache and then on the server. Example:
		/// an ID in POSListDS returns "在用" with no network call; an ID missing from it but known to
		/// the server returns "失效"; anything else returns an empty string.
		/// </summary>
		public System.String POSIDExist(System.String POSID, ref System.String ErrorMessage)
		{
			System.String POSIDState = "";

			// "在用" means the ID is in the loaded list. "失效" means the server knows it but it is
			// not in this list. An empty string means it is not found, or the server lookup
			// failed.
			for(int i=0;i<RowCount;i++)
			{
				// Exact, case-sensitive comparison, the same as Delete and Update.
				if(POSListDS.Tables[0].Rows[i]["POS机编号"].ToString() == POSID)
				{
					POSIDState = "在用";
					break;
				}
			}

			// The server is asked only when the cache has no match; with an empty cache every
			// lookup goes to the server.
			if(POSIDState == "")
			{
				try
				{
					WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
					System.String StrWebServiceAddr = WebServicePOS.Url;
					ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
					WebServicePOS.Url = StrWebServiceAddr;

					if(WebServicePOS.POSIDExist(UserInfoString, POSID, ref ErrorMessage))
					{
						// A true result counts only if the service left ErrorMessage empty, so the
						// caller's ErrorMessage must start empty.
						if(ErrorMessage == "")
						{
							POSIDState = "失效";
						}
					}
				}
				catch (System.Exception Ex)
				{
					// A throw leaves POSIDState empty, which looks the same as "not found" unless
					// the caller checks ErrorMessage.
					ErrorMessage = ErrorMessage + Ex;
                    ErrorMessage = ErrorMessage + "错误代码：0611202324。连接服务器失败。\n";
                }
			}

			return POSIDState;
		}

		/// <summary>
		/// Checks the local database rather than the web service. ClassDatabase.LocalDataExist
		/// receives the table name and two column/value pairs, the user's ID and the till ID, and
		/// its answer and any error text pass straight through.
		/// </summary>
		public System.Boolean POSIDExistInLocal(System.String LocalConnectionString, System.String POSID, ref System.String ErrorMessage)
		{
			ClassLibraryUserInfo.ClassUserInfo ClassUserInfoTemp = new ClassUserInfo(UserInfoString);

			return ClassDatabase.LocalDataExist(LocalConnectionString, "POS机基本信息", "用户编号", ClassUserInfoTemp.UserID, "POS机编号", POSID, ref ErrorMessage);
		}

		/// <summary>
		/// Builds the next sales bill number for a till from the largest number already in the
		/// local POS销售单基本信息 table for today. UserID comes from the caller here, not from
		/// UserInfoString. On failure it returns an empty string with an error code appended.
		/// </summary>
		public System.String GetNewSellID(System.String LocalConnectionString, System.String UserID, System.String POSID, ref System.String ErrorMessage)
		{
			System.String returnstring = "";

			// DateTime.Now is read once, so the search pattern and the returned number use the
			// same date even if the call runs across midnight.
			System.DateTime SystemDateTime = DateTime.Now;
			// The bill number is the till ID, then yyyyMMdd, then a four-digit sequence. The
			// trailing % makes this a LIKE pattern for today's bills on this till.
			System.String CurrentDateID = POSID + SystemDateTime.ToString("yyyyMMdd") + "%";

			// LocalSelectMaxID is given the table, the user column and value, the bill-number
			// column and the LIKE pattern, and its result is used as text.
			System.String MaxID = ClassDatabase.LocalSelectMaxID(LocalConnectionString, "POS销售单基本信息", "用户编号", UserID, "销售单编号", CurrentDateID, ref ErrorMessage);

			// Success is judged only by ErrorMessage, so the caller must pass it in empty; any
			// earlier text sends the method down the failure branch even if the lookup worked.
			if(ErrorMessage == "")
			{
				// A MaxID under 12 characters counts as "no bill yet today", so numbering starts
				// at 0001. Example: the max "P120240131 0007" without the space gives sequence
				// 0007, so the next number ends in 0008. Int32.Parse throws if the last four
				// characters are not digits. After 9999 the sequence widens to five digits.
				if(MaxID.Length>=12)
				{
					// The sequence is read from the last four characters, so this stays right
					// however long the till ID is.
					System.Int32 IDNumber = System.Int32.Parse(MaxID.Substring(MaxID.Length-4, 4));
					IDNumber++;
					// The "0000" format pads the sequence to at least four digits, so 8 becomes
					// "0008".
					returnstring = POSID + SystemDateTime.ToString("yyyyMMdd") + IDNumber.ToString("0000");
				}
				else
				{
					returnstring = POSID + SystemDateTime.ToString("yyyyMMdd") + "0001";
				}
			}
			else
			{
				// The returned string stays empty on this path, which the caller can test instead
				// of parsing ErrorMessage.
				ErrorMessage = ErrorMessage + "错误代码：0504071733。获得新销售单号失败。\n";
			}

			return returnstring;
		}

		#region   //上传本地销售数据并整理相关信息

		/// <summary>
		/// Asks the web service whether Value appears in ColumnName of TableName. The answer is
		/// returned as is; an error code is appended whenever ErrorMessage is non-empty after the
		/// call, including text the caller passed in.
		/// </summary>
		public System.Boolean DataExist(System.String TableName, System.String ColumnName, System.String Value, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;
				returnboolean = WebServicePOS.DataExist(UserInfoString, TableName, ColumnName, Value, ref ErrorMessage);
				if(ErrorMessage != "")
				{
					ErrorMessage = ErrorMessage + "错误代码：0505042238。检查网络数据库状态失败。\n";
				}
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505042239。检查网络数库状态失败。\n";
            }
	
			return returnboolean;
		}

		/// <summary>
		/// Sends a whole DataSet for one table to the backup web service, which uses its own proxy
		/// type but the same ServerAddress. Nothing in the local database is marked as uploaded
		/// here.
		/// </summary>
		public System.Boolean UploadLocalData(System.String TableName, System.Data.DataSet LocalDS, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			try
			{
				WebServiceBackup.WebServiceBackup webServiceBackup = new WebServiceBackup.WebServiceBackup();
				System.String StrWebServiceAddr = webServiceBackup.Url;
				ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
				webServiceBackup.Url = StrWebServiceAddr;

				if(webServiceBackup.UploadLocalData(UserInfoString, TableName, LocalDS, ref ErrorMessage))
				{
					returnboolean = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0505042313。上传数据失败。\n";
				}
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505042314。上传数据失败。\n";
            }

			return returnboolean;
		}

		/// <summary>
		/// Loads the unbooked rows of one local table into LocalDS and hands back the adapter
		/// through LocalDA, with insert, update and delete commands from an OleDbCommandBuilder, so
		/// the caller can edit the rows and save them with LocalDA.Update. TableName is joined into
		/// the SQL text.
		/// </summary>
		public System.Boolean LoadLocalDS(System.String TableName, System.String LocalConnectionString, ref System.Data.OleDb.OleDbDataAdapter LocalDA, ref System.Data.DataSet LocalDS, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;
			try
			{
				System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);

				if (TableName =="POS销售单基本信息")
				{
					// The OleDbCommandBuilder below needs a key column in the select, so that
					// LocalDA can build update commands.
					LocalDA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName +" WHERE 是否已记账='否' AND 结账状态<>'未结账'", OleDbConnectionTemp);
				}
				else
				{
					LocalDA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName + " WHERE 是否已记账='否'", OleDbConnectionTemp);
				}

				// The builder attaches itself to LocalDA and makes its insert, update and delete
				// commands, so no reference to it needs to be kept.
				new System.Data.OleDb.OleDbCommandBuilder(LocalDA);
				// Fill does not clear LocalDS first; reusing a DataSet that already holds this
				// table adds the new rows to it, or updates matching rows where the table has a
				// primary key.
				LocalDA.Fill(LocalDS);

				returnboolean = true;
			}
			catch (System.Data.OleDb.OleDbException Ex)
			{
				for (int i = 0; i < Ex.Errors.Count; i++ )
				{
					ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
						"Message: " + Ex.Errors[i].Message + "\n" +
						"Source: " + Ex.Errors[i].Source + "\n";
				}
				ErrorMessage = ErrorMessage + "错误代码：0505042330。装载本地数据集失败。\n";
			}

			return returnboolean;
		}

        /// <summary>
        /// Like the overload above but also filters on one column equal to columnValue. POS销售单基本信息
        /// drops 未结账 bills without checking 是否已记账, POS日结账记录 keeps only unbooked rows, and any other
        /// table gets only the column filter.
        /// </summary>
        public System.Boolean LoadLocalDS(System.String TableName, System.String columnName, System.String columnValue, System.String LocalConnectionString, ref System.Data.OleDb.OleDbDataAdapter LocalDA, ref System.Data.DataSet LocalDS, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;
            try
            {
                System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);

                if (TableName == "POS销售单基本信息")
                {
                    // The column name is joined into the SQL text. Only the value is a parameter.
                    LocalDA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName + " WHERE 结账状态<>'未结账' and " + columnName + "=?", OleDbConnectionTemp);
                }
                else if (TableName == "POS日结账记录")
                {
                    LocalDA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName + " WHERE 是否已记账='否' and " + columnName + "=?", OleDbConnectionTemp);
                }
                else
                {
                    LocalDA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName + " WHERE " + columnName + "=?", OleDbConnectionTemp);
                }
                // Each of the three SQL texts ends in its single ?, so this one parameter serves
                // whichever branch ran; a null value is sent as an empty string.
                LocalDA.SelectCommand.Parameters.AddWithValue("@Value", columnValue ?? "");

                new System.Data.OleDb.OleDbCommandBuilder(LocalDA);
                LocalDA.Fill(LocalDS);

                returnboolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0505042330。装载本地数据集失败。\n";
            }

            return returnboolean;
        }

        /// <summary>
        /// Sets one column to UpdateValue in the rows that match three key columns at once. All
        /// three keys must be given; the WHERE clause ANDs them and has no way to drop one. The row
        /// count from ExecuteNonQuery is ignored, so true means the statement ran, even if it
        /// matched nothing.
        /// </summary>
        public System.Boolean LocalUpdate(System.String LocalConnectionString, System.String TableName,
    System.String KeyColumnName1, System.String KeyData1,
    System.String KeyColumnName2, System.String KeyData2,
    System.String KeyColumnName3, System.String KeyData3,
    System.String UpdateColumnName, System.String UpdateValue,
    ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;
            System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);

            // The table and column names are joined in as text. The values bind in order: the
            // update value, then the three keys.
            System.Data.OleDb.OleDbCommand OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                "UPDATE " + TableName + " SET " + UpdateColumnName + "=? WHERE " +
                KeyColumnName1 + "=? AND " +
                KeyColumnName2 + "=? AND " +
                KeyColumnName3 + "=?",
                OleDbConnectionTemp);
            // Null values are sent as empty strings, which compare against stored empty strings
            // rather than NULL.
            OleDbCommandTemp.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            OleDbCommandTemp.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            OleDbCommandTemp.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            OleDbCommandTemp.Parameters.AddWithValue("@KeyData3", KeyData3 ?? "");

            try
            {
                // The connection is opened just for this one statement and closed straight after
                // it.
                OleDbCommandTemp.Connection.Open();
                OleDbCommandTemp.ExecuteNonQuery();
                OleDbCommandTemp.Connection.Close();   //返回值为true表示执行成功
                returnboolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                // Only the driver errors are appended here; no error-code line follows, unlike
                // most other local methods. Exceptions other than OleDbException reach the caller.
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
            }

            return returnboolean;
        }


		/// <summary>
		/// Fetches the daily-collect list for a date range into the caller's DataSet. Clear empties
		/// its tables but keeps the DataSet object, so anything bound to it sees the new rows.
		/// </summary>
		public System.Boolean LoadDailyCollectList(System.DateTime StartDate, System.DateTime EndDate, ref System.Data.DataSet DailyCollectDS, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;
				WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

				DailyCollectDS.Clear();
				DailyCollectDS.Merge(WebServicePOS.GetDailyCollectList(UserInfoString, StartDate, EndDate, ref ErrorMessage));
				
				// As with Load, success means ErrorMessage is empty after the call, so the caller
				// must pass it in empty.
				if(ErrorMessage == "")
				{
					returnboolean = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0505101829。装载未整理的日结账列表失败。\n";
				}
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505101830。装载未整理的日结账列表失败。\n";
            }

			return returnboolean;
		}

		/// <summary>
		/// Fetches one daily-collect record by ID. The date, till, warehouse, staff and the seven
		/// money figures all come back through the ref parameters, which the service fills; the
		/// method only adds an error code when the service returns false.
		/// </summary>
		public System.Boolean GetDailyCollectDetail(System.String DailyCollectID, ref System.DateTime DailyCollectDate, ref System.String POSID, ref System.String Warehouse, ref System.String Staff, ref System.Decimal TotalMoney, ref System.Decimal DiscountMoney, ref System.Decimal CheckOutMoney, ref System.Decimal ReturnMoney, ref System.Decimal DueMoney, ref System.Decimal GatherMoney, ref System.Decimal ReceivableIncomeMoney, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;

				if(WebServicePOS.GetDailyCollectDetail(UserInfoString, DailyCollectID, ref DailyCollectDate, ref POSID, ref Warehouse,  ref Staff, ref TotalMoney, ref DiscountMoney, ref CheckOutMoney, ref ReturnMoney, ref DueMoney, ref GatherMoney, ref ReceivableIncomeMoney, ref ErrorMessage))
				{
					returnboolean = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0505110913。获得POS日结账单详细信息失败。\n";
				}
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505110914。获得POS日结账单详细信息失败。\n";
            }

			return returnboolean;
		}

		/// <summary>
		/// Asks the server to post the uploaded sales of one till and warehouse. Nothing local is
		/// touched.
		/// </summary>
		public System.Boolean POSSellAccounting(System.String POSID, System.String warehouse, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;

				if(WebServicePOS.POSSellAccounting(UserInfoString, POSID, warehouse, ref ErrorMessage))
				{
					returnboolean = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0711131124。整理POS销售数据失败。\n";
				}
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0711131125。整理POS销售数据失败。\n";
            }

			return returnboolean;
		}


		#endregion

        /// <summary>
        /// Replaces the string sent with later calls. Loaded, ActiveState and POSListDS are left as
        /// they are, so a Load with the same State still returns the list fetched under the
        /// previous string.
        /// </summary>
        public void SetUserInfoString(System.String UIS)
        {
            UserInfoString = UIS;
        }

		/// <summary>
		/// Takes effect on the next web call, since each call builds its proxy afresh; the cached
		/// lists are kept.
		/// </summary>
		public void SetServerAddress(System.String SA)
		{
			ServerAddress = SA;
		}

		/// <summary>
		/// Fills a combo box from the cached till list without loading it; if Load has not
		/// succeeded, RowCount is 0 and only the placeholder is added. Item i+1 in the box holds
		/// cached row i.
		/// </summary>
		public void FillComboBox(ref ComboBox CB)
		{
			CB.Items.Clear();
			CB.BeginUpdate();

			// Item 0 is a placeholder prompt, so till IDs start at index 1.
			CB.Items.Add("- 请选择 -");

			for(int i=0;i<RowCount;i++)
			{
				System.String GroupName = POSListDS.Tables[0].Rows[i]["POS机编号"].ToString();
				CB.Items.Add(GroupName);
			}

			CB.EndUpdate();
		}

		/// <summary>
		/// Asks the service whether a till is in use. The service's answer replaces the starting
		/// value; a throw keeps it and appends the exception.
		/// </summary>
		public System.Boolean POSUsed(System.String POSID, ref System.String ErrorMessage)
		{
			// This starts as true, so if the server call throws, the till is treated as in use.
			System.Boolean returnboolean = true;

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;

				returnboolean = WebServicePOS.POSUsed(UserInfoString, POSID, ref ErrorMessage);
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0508030122。连接服务器失败。\n";
            }

			return returnboolean;
		}

		#region   //修改收款机编号
		/// <summary>
		/// Renames a till on the server and then in the cache. The cache is searched with both
		/// sides trimmed and upper-cased, so " p01" finds a cached "P01", while the server receives
		/// OperatingPOSID exactly as passed. A till missing from the cache is reported as not
		/// existing with no server call.
		/// </summary>
		public System.Boolean UpdatePOSID(System.String OperatingPOSID, System.String NewPOSID, ref System.String ErrorMessage)
		{
			System.Boolean returnboolean = false;

			System.Boolean Finded = false;

			System.Int32 i = 0;

			// The loop index is declared outside the loop, so after the break it still points at
			// the matched row for the rename below.
			for( i=0;i< RowCount;i++)
			{
				if( POSListDS.Tables[0].Rows[i]["POS机编号"].ToString().Trim().ToUpper() == OperatingPOSID.Trim().ToUpper() )
				{
					Finded = true;
					break;
				}
			}

			if(Finded)
			{
				try
				{
					WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
					System.String StrWebServiceAddr = WebServicePOS.Url;
					ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
					WebServicePOS.Url = StrWebServiceAddr;

					// NewPOSID is passed as is; it is not compared with the cached IDs before the
					// server call.
					if(WebServicePOS.UpdatePOSID(UserInfoString, OperatingPOSID, NewPOSID, ref ErrorMessage))
					{
						// The cached ID changes only after the server accepts the rename.
						POSListDS.Tables[0].Rows[i]["POS机编号"] = NewPOSID;

						returnboolean = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0508030150。更新收款机基本信息失败。\n";
					}
				}
				catch (System.Exception Ex)
				{
					ErrorMessage = ErrorMessage + Ex;
                    ErrorMessage = ErrorMessage + "错误代码：0508030151。连接服务器失败。\n";
                }
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码：0508021731。该仓库基本信息不存在。\n";
			}
			return returnboolean;
		}
		#endregion

        /// <summary>
        /// Asks the service to activate a till and returns its answer. The cached list, Loaded and
        /// ActiveState are not changed, so a list already loaded for some State does not reflect
        /// the change until it is reloaded.
        /// </summary>
        public System.Boolean ActivePOS(System.String POSID, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                returnboolean = WebServicePOS.ActivePOS(UserInfoString, POSID, ref ErrorMessage);
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0511230538。连接服务器失败。\n";
            }

            return returnboolean;
        }

        #region   //与合并支付当天结账业务有关

        /// <summary>
        /// Collects the IDs of a till's daily-collect records that are not yet posted. The IDs are
        /// appended to the caller's list, which is not cleared first, so calling twice with the
        /// same list repeats them.
        /// </summary>
        public System.Boolean GetUnaccountingDailyCollectID(System.String POSID, ref System.Collections.ArrayList DailyCollectIDList, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // A local DataSet receives the service's result, so nothing in this object's
                // caches is touched on the normal path.
                DataSet DailyCollectDS = new DataSet();
                DailyCollectDS.Merge(WebServicePOS.GetUnaccountingDailyCollectID(UserInfoString, POSID, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    returnboolean = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0607281450。装载日结账单列表失败。\n";
                }

                // The IDs are collected even when ErrorMessage is set. If the service gives no
                // table, Tables[0] throws and the catch handles it.
                for (int i = 0; i < DailyCollectDS.Tables[0].Rows.Count; i++)
                {
                    // Each ID is read from the POS日结账单编号 column and added as a string; DBNull
                    // cells become empty strings.
                    System.String DailyCollectIDTemp = DailyCollectDS.Tables[0].Rows[i]["POS日结账单编号"].ToString();
                    DailyCollectIDList.Add(DailyCollectIDTemp);
                }
                
            }
            catch (System.Exception Ex)
            {
                // This clears Loaded, so the till list will reload on the next Load call.
                Loaded = false;
                ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0607281451。装载日结账单列表失败。\n";
            }

            return returnboolean;
        }

        #endregion

        #region    //当天结账时需要统计某段时间统计销售明细

        /// <summary>
        /// Fetches all sales-bill data between FromDate and BeforeDate into the caller's DataSet,
        /// clearing it first; both dates are passed to the service unchanged.
        /// </summary>
        public System.Boolean LoadPOSSellAllData(System.DateTime FromDate, System.DateTime BeforeDate, ref System.Data.DataSet DS, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;
            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                DS.Clear();
                DS.Merge(WebServicePOS.GetPOSSellAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    returnboolean = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0512131810。装载销售单基本信息失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0512131811。装载销售单基本信息失败。\n";
            }

            return returnboolean;
        }

        #endregion

        #region    //绑定POS机编号和本机MAC地址

        /// <summary>
        /// Binds a till ID to a computer identifier on the server and returns the service's answer;
        /// a false answer gets an error code appended.
        /// </summary>
        public System.Boolean BindingPOSID(System.String POSID, System.String computerID, ref System.String errorMessage)
        {
            System.Boolean returnBoolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                if (WebServicePOS.BindingPOSID(UserInfoString, POSID, computerID, ref errorMessage))
                {
                    returnBoolean = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0706041100。绑定收款机编号失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0706041101。绑定收款机编号失败。\n";
            }

            return returnBoolean;
        }

        #endregion

        #region
        /// <summary>
        /// Looks up which till is bound to computerID and returns its settings through the ref
        /// parameters, as the service fills them. Flags arrive as Boolean here, while Add and
        /// Update send the same settings as strings.
        /// </summary>
        public System.Boolean GetPOSID(System.String computerID, ref System.String POSID,
            ref System.String warehouseName,
            ref System.String printerMode, ref System.String printerPort,
            ref System.String customMonitorPort, ref string openBoxCommandString,
            ref System.String POSBillHeader1, ref System.String POSBillHeader2, ref System.String POSBillHeader3, ref System.String POSBillHeader4,
            ref System.String POSBillTail1, ref System.String POSBillTail2,
            ref System.Boolean AllowOnCredit, ref System.Boolean AllowModifyPrice,
            ref System.Boolean AutoPrintList, ref System.Boolean POSOnline,
            ref System.Boolean POSShowSummary, ref System.String POSSellToAccount,
            ref System.Boolean POSNotChangeFocus, ref System.Boolean sumAmount, ref System.String lowPricePassword,
            ref System.String POSBillMode, ref System.String sellHistoryPassword, ref System.String PRAPassword, ref string dotPosition,
            ref string inputSales, ref string openMessager, ref string feedLines,
            ref System.String errorMessage)
        {
            System.Boolean returnBoolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                if (WebServicePOS.GetPOSID(UserInfoString, computerID, 
                        ref POSID, ref warehouseName,
                        ref printerMode, ref printerPort, ref customMonitorPort, ref openBoxCommandString,
                        ref POSBillHeader1, ref POSBillHeader2, ref POSBillHeader3, ref POSBillHeader4, ref POSBillTail1, ref POSBillTail2,
                        ref AllowOnCredit, ref AllowModifyPrice, 
                        ref AutoPrintList, ref POSOnline, ref POSShowSummary, ref POSSellToAccount,
                        ref POSNotChangeFocus, ref sumAmount, ref lowPricePassword, ref POSBillMode, ref sellHistoryPassword, ref PRAPassword, ref dotPosition,
                        ref inputSales, ref openMessager, ref feedLines, ref errorMessage))
                {
                    returnBoolean = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0706041203。获得收款机编号失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0706041204。获得收款机编号失败。\n";
            }

            return returnBoolean;
        }
        #endregion

        #region
        /// <summary>
        /// Returns the computer identifier bound to a till, or an empty string if the call throws;
        /// an error code is appended whenever errorMessage is non-empty afterwards.
        /// </summary>
        public System.String GetPOSComputerSN(System.String POSID, ref System.String errorMessage)
        {
            System.String returnstring = "";

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                returnstring = WebServicePOS.GetPOSComputerSN(UserInfoString, POSID, ref errorMessage);

                if (errorMessage != "")
                {
                    errorMessage = errorMessage + "错误代码：0706041653。获得收款机标识失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0706041654。获得收款机标识失败。\n";
            }

            return returnstring;
        }

        #endregion

        #region    //生成日结账单

        /// <summary>
        /// Sums this till's and cashier's local sales not yet in a daily collect. Five queries,
        /// each on a new command over the same connection, give total sales, checked-out sales,
        /// refunds, waived amounts and receivable collections; due and gathered money are derived
        /// from them. Every ref total is overwritten on success.
        /// </summary>
        public System.Boolean GetUnuploadSummary(System.String localConnectionString, System.String POSID, System.String staffName,
            ref System.Decimal TotalMoney, ref System.Decimal DiscountMoney, ref System.Decimal CheckOutMoney, ref System.Decimal ReturnMoney, ref System.Decimal DueMoney,
            ref System.Decimal GatherMoney, ref System.Decimal ReceivableIncomeMoney, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            try
            {
                // The connection is opened and closed around each query below rather than held
                // open for all five.
                System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(localConnectionString);

                // Each bill number starts with the till ID, as GetNewSellID builds it, so LIKE
                // POSID% selects this till's bills. This query leaves out receivable collections
                // (收应收款), which are summed apart below.
                System.Data.OleDb.OleDbCommand OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                    "SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ? AND 是否已日结账='否' AND 结账状态<>'收应收款' AND 收款员=?", OleDbConnectionTemp);
                // Every query here binds the same two values in the same order: the bill-number
                // prefix, then the cashier. There is no 用户编号 filter, unlike SetDailyCollectState.
                OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID + "%");
                OleDbCommandTemp.Parameters.AddWithValue("@Staff", staffName ?? "");

                OleDbCommandTemp.Connection.Open();

                // SUM over no matching rows gives DBNull, which the check below turns into 0.
                System.Object objectfortemp = OleDbCommandTemp.ExecuteScalar();

                OleDbCommandTemp.Connection.Close();

                if (objectfortemp != null && (!System.Convert.IsDBNull(objectfortemp)))
                {
                    // The scalar goes through its string form into Decimal.Parse; both steps use
                    // the current culture.
                    TotalMoney = System.Decimal.Parse(objectfortemp.ToString());
                }
                else
                {
                    TotalMoney = 0;
                }

                // The 销售收入>0 and 销售收入<0 queries split settled bills into sales and refunds. A bill
                // with 销售收入 = 0 lands in neither, and it adds nothing to the total either.
                OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                    "SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ? AND 是否已日结账='否' AND 结账状态='已结账' AND 销售收入>0 AND 收款员=?", OleDbConnectionTemp);
                // A new command starts with an empty parameter list, so both parameters are added
                // again.
                OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID + "%");
                OleDbCommandTemp.Parameters.AddWithValue("@Staff", staffName ?? "");

                OleDbCommandTemp.Connection.Open();

                objectfortemp = OleDbCommandTemp.ExecuteScalar();

                OleDbCommandTemp.Connection.Close();

                if (objectfortemp != null && (!System.Convert.IsDBNull(objectfortemp)))
                {
                    CheckOutMoney = System.Decimal.Parse(objectfortemp.ToString());
                }
                else
                {
                    CheckOutMoney = 0;
                }

                OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                    "SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ? AND 是否已日结账='否' AND 结账状态='已结账' AND 销售收入<0 AND 收款员=?", OleDbConnectionTemp);
                // Only rows with 销售收入<0 are summed, so ReturnMoney ends up zero or negative.
                OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID + "%");
                OleDbCommandTemp.Parameters.AddWithValue("@Staff", staffName ?? "");

                OleDbCommandTemp.Connection.Open();

                objectfortemp = OleDbCommandTemp.ExecuteScalar();

                OleDbCommandTemp.Connection.Close();

                if (objectfortemp != null && (!System.Convert.IsDBNull(objectfortemp)))
                {
                    ReturnMoney = System.Decimal.Parse(objectfortemp.ToString());
                }

                else
                {
                    ReturnMoney = 0;
                }

                OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                    "SELECT SUM(免收金额) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ? AND 是否已日结账='否' AND (结账状态='已结账' OR 结账状态='已赊账') AND 收款员=?", OleDbConnectionTemp);
                // 免收金额 is summed over 已结账 and 已赊账 bills; the result is stored but takes no part in
                // DueMoney or GatherMoney.
                OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID + "%");
                OleDbCommandTemp.Parameters.AddWithValue("@Staff", staffName ?? "");

                OleDbCommandTemp.Connection.Open();

                objectfortemp = OleDbCommandTemp.ExecuteScalar();

                OleDbCommandTemp.Connection.Close();

                if (objectfortemp != null && (!System.Convert.IsDBNull(objectfortemp)))
                {
                    DiscountMoney = System.Decimal.Parse(objectfortemp.ToString());
                }
                else
                {
                    DiscountMoney = 0;
                }

                // Due is what was sold but not settled in cash. The total excludes 收应收款 rows, so
                // it covers 已结账, 已赊账 and any other non-收应收款 state. Subtracting the positive and
                // negative 已结账 sums leaves the rest. Example: total 500, checked-out sales 420,
                // refunds -30, so due = 500 - 420 - (-30) = 110.
                DueMoney = TotalMoney - CheckOutMoney - ReturnMoney;

                // Receivable collections are exactly the rows the first query left out, so they
                // are counted only here.
                OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                    "SELECT SUM(销售收入) FROM POS销售单基本信息 WHERE 销售单编号 LIKE ? AND 是否已日结账='否' AND 结账状态='收应收款' AND 收款员=?", OleDbConnectionTemp);
                OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID + "%");
                OleDbCommandTemp.Parameters.AddWithValue("@Staff", staffName ?? "");

                OleDbCommandTemp.Connection.Open();

                objectfortemp = OleDbCommandTemp.ExecuteScalar();

                OleDbCommandTemp.Connection.Close();

                if (objectfortemp != null && (!System.Convert.IsDBNull(objectfortemp)))
                {
                    ReceivableIncomeMoney = System.Decimal.Parse(objectfortemp.ToString());
                }
                else
                {
                    ReceivableIncomeMoney = 0;
                }

                // ReturnMoney is a sum of negative 销售收入, so adding it lowers the takings. Example:
                // 420 checked out + 50 receivables collected + (-30) refunds = 440 gathered.
                GatherMoney = CheckOutMoney + ReceivableIncomeMoney + ReturnMoney;

                // Reached only after all five queries ran; a failure partway leaves the earlier
                // ref totals already overwritten.
                returnboolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                // Only OleDbException is caught; a FormatException from Decimal.Parse or any other
                // exception goes to the caller.
                ErrorMessage = ErrorMessage + "错误代码：0706191100。获得销售汇总信息失败。\n";
            }

            return returnboolean;
        }

        /// <summary>
        /// Returns the largest daily-collect ID for a user and till from the local POS日结账记录 table.
        /// MAX compares the IDs as text, so the result is the numeric maximum only while every ID
        /// has the same length.
        /// </summary>
        public System.String GetMaxDailyCollectID(System.String localConnectionString, System.String userID, System.String POSID, ref System.String errorMessage)
        {
            System.String returnstring = "";

            try
            {
                System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(localConnectionString);

                System.Data.OleDb.OleDbCommand OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                    "SELECT MAX(POS日结账单编号) FROM POS日结账记录 WHERE 用户编号=? AND POS日结账单编号 LIKE ?", OleDbConnectionTemp);
                OleDbCommandTemp.Parameters.AddWithValue("@UserID", userID ?? "");
                // POSID followed by % matches every ID that starts with the till ID.
                OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID + "%");

                OleDbCommandTemp.Connection.Open();

                System.Object objectfortemp = OleDbCommandTemp.ExecuteScalar();
                OleDbCommandTemp.Connection.Close();

                if (objectfortemp != null && (!System.Convert.IsDBNull(objectfortemp)))
                {
                    returnstring = objectfortemp.ToString();
                }
                else
                {
                    // With no earlier daily-collect record, this returns the till ID followed by
                    // six zeros as the base. The caller is expected to increment from it.
                    returnstring = POSID + "000000";
                }
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                // On this path the return value stays empty, and the no-record path always returns
                // at least six characters, so an empty string means the lookup failed.
                errorMessage = errorMessage + "错误代码：0706191134。获得最大日结账单编号失败。\n";
            }

            return returnstring;
        }

        /// <summary>
        /// Inserts one daily-collect row into the local POS日结账记录 table with 是否已记账='否'. The money
        /// columns are filled in this order: 总销售额 = TotalMoney, 结账销售额 = CheckOutMoney, 免收金额 =
        /// DiscountMoney, 赊账销售额 = DueMoney, 收应收款 = ReceivableIncomeMoney, 退款额 = ReturnMoney, 实收总额 =
        /// GatherMoney, which is not the order of the parameters.
        /// </summary>
        public System.Boolean AddDailyCollectInfo(System.String localConnectionString, System.String UserID, System.String DailyCollectID, System.String POSID, System.DateTime DailyCollectDate, System.String DailyCollectStaff,
            System.Decimal TotalMoney, System.Decimal DiscountMoney, System.Decimal CheckOutMoney, System.Decimal ReturnMoney, System.Decimal DueMoney, System.Decimal GatherMoney, decimal ReceivableIncomeMoney,
            System.String Memo, ref System.String ErrorMessage)
        {
            System.Boolean returnBoolean = false;

            try
            {
                System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(localConnectionString);

                // The money values are joined into the SQL text through Decimal.ToString, which
                // follows the current culture. Only the string fields are passed as ? parameters,
                // in the same order as the columns they fill.
                System.Data.OleDb.OleDbCommand OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                    "INSERT INTO POS日结账记录 ( 用户编号, POS日结账单编号, POS机编号, 日结账日期, 日结账员工, 总销售额, 结账销售额, 免收金额, 赊账销售额, 收应收款, 退款额, 实收总额, 备注, 是否已记账 ) VALUES ( ?,?,?,?,?," +
                    TotalMoney.ToString() + "," + CheckOutMoney.ToString() + "," + DiscountMoney.ToString() + "," + DueMoney.ToString() + "," +
                    ReceivableIncomeMoney.ToString() + "," + ReturnMoney.ToString() + "," + GatherMoney.ToString() + ",?,'否' )", OleDbConnectionTemp);
                // The five leading ? marks take user, ID, till, date and staff in this order, and
                // the last ? takes the memo, matching the column list.
                OleDbCommandTemp.Parameters.AddWithValue("@UserID", UserID ?? "");
                OleDbCommandTemp.Parameters.AddWithValue("@DailyCollectID", DailyCollectID ?? "");
                OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID ?? "");
                // The date is passed as text from DateTime.ToString, so the local database must
                // parse it in the current culture's format.
                OleDbCommandTemp.Parameters.AddWithValue("@DailyCollectDate", DailyCollectDate.ToString());
                OleDbCommandTemp.Parameters.AddWithValue("@DailyCollectStaff", DailyCollectStaff ?? "");
                OleDbCommandTemp.Parameters.AddWithValue("@Memo", Memo ?? "");

                OleDbCommandTemp.Connection.Open();

                OleDbCommandTemp.ExecuteNonQuery();

                OleDbCommandTemp.Connection.Close();

                // True means the INSERT ran; the inserted-row count is not checked.
                returnBoolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0706191135。新增日结账记录失败。\n";
            }

            return returnBoolean;
        }

        /// <summary>
        /// Marks this cashier's bills on one till as included in a daily collect by setting 是否已日结账
        /// to '是'. GetUnuploadSummary selects only rows where that column is '否', so the summary
        /// has to be taken before this runs or it comes back as zeros.
        /// </summary>
        public System.Boolean SetDailyCollectState(System.String localConnectionString, System.String userID, System.String POSID, System.String staffName,
            ref System.String ErrorMessage)
        {
            System.Boolean returnBoolean = false;

            System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(localConnectionString);

            // Unlike GetUnuploadSummary, this matches by the POS机编号 column rather than by the bill
            // number prefix. So rows with the 收应收款 state are marked too.
            System.Data.OleDb.OleDbCommand OleDbCommandTemp = new System.Data.OleDb.OleDbCommand(
                "UPDATE POS销售单基本信息 SET 是否已日结账 ='是' WHERE 用户编号=? AND POS机编号=? AND 收款员=? AND 结账状态<>'未结账'", OleDbConnectionTemp);
            OleDbCommandTemp.Parameters.AddWithValue("@UserID", userID ?? "");
            OleDbCommandTemp.Parameters.AddWithValue("@POSID", POSID ?? "");
            OleDbCommandTemp.Parameters.AddWithValue("@Staff", staffName ?? "");

            try
            {
                OleDbCommandTemp.Connection.Open();
                OleDbCommandTemp.ExecuteNonQuery();
                OleDbCommandTemp.Connection.Close();        //返回值为true表示执行成功
                // The UPDATE count is not checked, so true also covers the case where no bill
                // matched.
                returnBoolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                // Only driver errors are appended on failure, with no error-code line after them.
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
            }

            return returnBoolean;
        }

        #endregion

        /// <summary>
        /// This is a private alias of DataExist. It adds no behaviour of its own.
        /// </summary>
        System.Boolean DataExistInNetwork(System.String TableName, System.String ColumnName, System.String Value, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = DataExist(TableName, ColumnName, Value, ref ErrorMessage);
            return returnboolean;
        }

        /// <summary>
        /// Returns a new DataSet with the bills of one till for the date range. The DataSet is
        /// returned even on failure, possibly empty, so the caller has to look at ErrorMessage to
        /// tell an empty result from an error.
        /// </summary>
        public System.Data.DataSet GetPOSBillList(System.String POSID, System.DateTime startDate, System.DateTime endDate, ref System.String ErrorMessage)
        {
            System.Data.DataSet returnDS = new DataSet();

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returnDS.Merge(WebServicePOS.GetPOSBillList(UserInfoString, POSID, startDate, endDate, ref ErrorMessage));

                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804031558。装载POS销售单列表失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804031559。装载POS销售单列表失败。\n";
            }

            return returnDS;
        }

        #region    //POS打印机
        /// <summary>
        /// Loads the printer list from the web service once per instance; later calls return true
        /// straight away without any network call.
        /// </summary>
        public System.Boolean LoadPOSPrinterList(ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            // The printer list is loaded once per instance. Set POSPrinterLoaded to false to force
            // a reload.
            if (POSPrinterLoaded)
            {
                returnboolean = true;
            }
            else
            {
                try
                {
                    WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                    System.String StrWebServiceAddr = WebServicePOS.Url;
                    ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                    WebServicePOS.Url = StrWebServiceAddr;
                    WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Clear keeps the DataSet object, so anything bound to it sees the reload.
                    POSPrinterListDS.Clear();
                    POSPrinterListDS.Merge(WebServicePOS.GetPOSPrinterList(UserInfoString, ref ErrorMessage));

                    if (ErrorMessage == "")
                    {
                        POSPrinterLoaded = true;
                        returnboolean = true;
                    }
                    else
                    {
                        // On a reported error the flag stays false, so the next call tries again.
                        POSPrinterLoaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0707242007。装载POS打印机列表失败。\n";
                    }
                }
                catch (System.Exception Ex)
                {
                    POSPrinterLoaded = false;
                    ErrorMessage = ErrorMessage + Ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0707242008。装载POS打印机列表失败。\n";
                }
            }

            return returnboolean;
        }

        /// <summary>
        /// Fills a combo box from POSPrinterListDS, with the fixed first item ahead of the printer
        /// names. It needs a successful LoadPOSPrinterList first: with no table in the DataSet,
        /// Tables[0] throws.
        /// </summary>
        public void FillPOSPrinterComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            // Item 0 is the "无小票打印机" (no receipt printer) choice, so printer rows start at index
            // 1.
            CB.Items.Add("无小票打印机");

            // Loops on Rows.Count directly; the printer list has no cached count like RowCount.
            for (int i = 0; i < POSPrinterListDS.Tables[0].Rows.Count; i++)
            {
                System.String GroupName = POSPrinterListDS.Tables[0].Rows[i]["打印机型号"].ToString();

                CB.Items.Add(GroupName);
            }

            CB.EndUpdate();
        }
        #endregion

        /// <summary>
        /// Fetches a bill's item lines and payment lines into the two ref DataSets, as the service
        /// fills them.
        /// </summary>
        public System.Boolean GetPOSBillDetailInfo(System.String POSBillID, ref System.Data.DataSet MerchandiseDS, ref System.Data.DataSet AccountDS, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (WebServicePOS.GetPOSBillDetailInfo(UserInfoString, POSBillID, ref MerchandiseDS, ref AccountDS, ref ErrorMessage))
                {
                    returnboolean = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804061021。装载指定POS销售单的商品明细列表和付款信息列表失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804061022。装载指定POS销售单的商品明细列表和付款信息列表失败。\n";
            }

            return returnboolean;
        }


        #region    //结款
        /// <summary>
        /// 收款机上次结款后的现金余额
        /// </summary>
        public System.Decimal GETscjkhxjye(System.String POSID, ref System.String errorMessage)
        {
            // 0 is also the result when the service call throws, so a zero balance and a failure
            // look alike unless errorMessage is checked.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // When the service returns normally its errorMessage text is passed on with no
                // error code added; codes are added only on a throw.
                returndecimal = WebServicePOS.GETscjkhxjye(UserInfoString, POSID, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161455。获取上次结款后的现金余额失败。\n";
            }

            return returndecimal;
        }

		public System.Decimal GETscjkhxjye(System.String POSID, System.DateTime dtTo, ref System.String errorMessage)
		{
			// Same pattern as the overload above, but it calls GETscjkhxjyeByHandOverID with dtTo
			// as a third argument and uses a different failure code.
			System.Decimal returndecimal = 0;

			try
			{
				WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
				System.String StrWebServiceAddr = WebServicePOS.Url;
				ClassData.SetUrl(ref StrWebServiceAddr , ServerAddress);
				WebServicePOS.Url = StrWebServiceAddr;
				WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

				returndecimal = WebServicePOS.GETscjkhxjyeByHandOverID(UserInfoString, POSID, dtTo, ref errorMessage);                
			}
			catch (System.Exception Ex)
			{
				errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807241056。获取上次结款后的现金余额失败。\n";
            }

			return returndecimal;
		}

        /// <summary>
        /// 获取指定时间范围内销售金额
        /// </summary>
        public System.Decimal GETxsje_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Returns 0 with an error code on a throw; otherwise the service's figure and its
            // errorMessage text pass through unchanged. The range bounds are passed as given, so
            // whether dtTo is inclusive is up to the service.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETxsje_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161627。获取销售金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// Returns the time of a till's last cash handover as the service reports it.
        /// </summary>
        public System.DateTime GetLastHandOverCashDatetime(System.String POSID,  ref System.String errorMessage)
        {
            // 1900-1-1 is the value returned when the service call throws.
            System.DateTime lastHandOverCashDatetime = System.DateTime.Parse("1900-1-1");

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The service's value replaces the default on a normal return, even if the service
                // also put text in errorMessage.
                lastHandOverCashDatetime = WebServicePOS.GetLastHandOverCashDatetime(UserInfoString, POSID, ref errorMessage);
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161634。获取上次结款时间失败。\n";
            }

            return lastHandOverCashDatetime;
        }

        /// <summary>
        /// 获取指定时间范围内退货金额
        /// </summary>
        public System.Decimal GETthje_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Same shape as GETxsje_je with a different service call: 0 on a throw, otherwise the
            // service's value as is.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETthje_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161704。获取退货金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取指定时间范围内会员卡消费金额
        /// </summary>
        public System.Decimal GEThykczxf_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Like the other range totals, this adds an error code only when the call throws.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GEThykczxf_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161711。获取会员卡消费金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取指定时间范围内未收售货款金额
        /// </summary>
        public System.Decimal GETwsshk_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Gives 0 plus an error code on a throw, else the service's figure unchanged.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETwsshk_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);               
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161723。获取未收售货款金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取指定时间范围内收应收款金额
        /// </summary>
        public System.Decimal GETsysk_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // The two dates go to the service untouched; only a throw adds this method's error
            // code.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETsysk_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161733。获取收应收款金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取指定时间范围内会员卡储值金额
        /// </summary>
        public System.Decimal GEThyczje_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Returns 0 on a throw; a normal return passes the service's value and text straight
            // through.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GEThyczje_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161739。获取会员储值金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取指定时间范围内管理端支出金额
        /// </summary>
        public System.Decimal GETgldzcje_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Same range-total pattern: the service's decimal on success, 0 and an error code on a
            // throw.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETgldzcje_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807161745。获取管理端支出金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取指定时间范围内管理端收入金额
        /// </summary>
        public System.Decimal GETgldsrje_je(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Same range-total pattern as the method above, with its own service call and error
            // code.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETgldsrje_je(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807171050。获取管理端收入金额失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取销售金额（现金）
        /// </summary>
        public System.Decimal GETxsje_xjje(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Cash-only counterpart in the same pattern: 0 and an error code on a throw, else the
            // service's figure.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETxsje_xjje(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807171114。获取销售金额（现金）失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取退货金额（现金）
        /// </summary>
        public System.Decimal GETthje_xjje(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Same pattern; a normal return never adds an error code here, whatever errorMessage
            // holds.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETthje_xjje(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807171126。获取退货金额（现金）失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取收应收款金额（现金）
        /// </summary>
        public System.Decimal GETsysk_xjje(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Same pattern; 0 from this method means either a real zero or a throw, which
            // errorMessage tells apart.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GETsysk_xjje(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);                
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807171131。获取收应收款（现金）失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取会员卡储值金额（现金）
        /// </summary>
        public System.Decimal GEThyczje_xjje(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Same pattern as the other cash totals, with its own service call and error code.
            System.Decimal returndecimal = 0;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returndecimal = WebServicePOS.GEThyczje_xjje(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage);
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807171135。获取会员卡储值金额（现金）失败。\n";
            }

            return returndecimal;
        }

        /// <summary>
        /// 获取各种结算方式汇总金额
        /// </summary>
        public System.Data.DataSet GetAllPayMethodMoneyList(System.String POSID, System.DateTime dtFrom, System.DateTime dtTo, ref System.String errorMessage)
        {
            // Returns a new DataSet with the totals per payment method for one till and range. No
            // error code is added when the service reports an error without throwing, unlike
            // GetPOSBillList.
            System.Data.DataSet returnDS = new DataSet();

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returnDS.Merge(WebServicePOS.GetAllPayMethodMoneyList(UserInfoString, POSID, dtFrom, dtTo, ref errorMessage));
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807171443。获取各种结算方式汇总金额失败。\n";
            }

            return returnDS;
        }

        /// <summary>
        /// Returns the next cash-handover ID from the server for a till, or an empty string if the
        /// call throws.
        /// </summary>
        public System.String GetNewHandOverID(System.String POSID, ref System.String errorMessage)
        {
            System.String returnstring = "";

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returnstring = WebServicePOS.GetNewHandOverID(UserInfoString, POSID, ref errorMessage);
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807172035。获得新结款单编号失败。\n";
            }

            return returnstring;
        }

        /// <summary>
        /// Asks the server whether a cash-handover ID already exists; the service's answer replaces
        /// the starting value on a normal return.
        /// </summary>
        public System.Boolean HandOverIDExist(System.String handOverID, ref System.String errorMessage)
        {
            // This starts as true, so if the server call fails, the ID is treated as already
            // taken.
            System.Boolean returnboolean = true;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returnboolean = WebServicePOS.HandOverIDExist(UserInfoString, handOverID, ref errorMessage);
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807172052。检查指定的结款单编号是否有效失败。\n";
            }

            return returnboolean;
        }

        /// <summary>
        /// Records a cash handover for one till and period on the server, passing autoAccount on
        /// unchanged. A false answer adds no error code, so any text comes from the service alone;
        /// only a throw adds a code.
        /// </summary>
        public System.Boolean HandOverCash(System.String handOverID, System.String POSID, System.DateTime dtFrom, System.DateTime dtTo,
            System.Decimal handOverCashMoney, System.String moneyAccountName, System.String fromStaff, System.String toStaff, System.String memo, 
            System.Boolean autoAccount,
            ref System.String errorMessage)
        {
            System.Boolean returnboolean = false;
            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (WebServicePOS.HandOverCash(UserInfoString, handOverID, POSID, dtFrom, dtTo, handOverCashMoney, moneyAccountName, fromStaff, toStaff, memo, autoAccount, ref errorMessage))
                {
                    returnboolean = true;
                }          
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807171729。新增POS结款单（结营业款）失败。\n";
            }

            return returnboolean;
        }

        /// <summary>
        /// Returns a new DataSet with all cash handovers in the date range, empty on a throw; an
        /// error code is appended whenever ErrorMessage is non-empty after the call.
        /// </summary>
        public System.Data.DataSet GetPOSHandOverList(System.DateTime startDate, System.DateTime endDate, ref System.String ErrorMessage)
        {
            System.Data.DataSet returnDS = new DataSet();

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                returnDS.Merge(WebServicePOS.GetPOSHandOverList(UserInfoString, startDate, endDate, ref ErrorMessage));

                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：080718181440。装载POS结款单列表失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：080718181441。装载POS结款单列表失败。\n";
            }

            return returnDS;
        }

        /// <summary>
        /// Asks the server to post a cash handover to the named money account; like HandOverCash, a
        /// false answer adds no code of its own.
        /// </summary>
        public System.Boolean HandOverAccount(System.String handOverID, System.String POSID, System.DateTime dtTo,
            System.Decimal handOverCashMoney, System.String moneyAccountName, System.String fromStaffName, System.String toStaffName,
            ref System.String errorMessage)
        {
            System.Boolean returnboolean = false;
            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;
                WebServicePOS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (WebServicePOS.HandOverAccount(UserInfoString, handOverID, POSID, dtTo, handOverCashMoney, moneyAccountName, fromStaffName, toStaffName, ref errorMessage))
                {
                    returnboolean = true;
                }
            }
            catch (System.Exception Ex)
            {
                errorMessage = errorMessage + Ex.Message;
                errorMessage = errorMessage + "错误代码：0807181540。结款单记账失败。\n";
            }

            return returnboolean;
        }

        #endregion

        #region   //合并上次结账以来所有数据

        /// <summary>
        /// Uploads every unbooked, settled local sale in three DataSets (headers, lines, payments)
        /// and has the server post them, then marks the local rows booked. Marking comes last, so
        /// rows the server rejects stay unbooked locally and are sent again next time; if the
        /// marking fails after the server accepted them, the next run sends the same rows again.
        /// </summary>
        public System.Boolean UploadLocalDataAndAccounting(System.String LocalConnectionString, System.String UserID, System.String POSID, System.String warehouse, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            System.Boolean error = false;

            try
            {
                // These instances are replaced, since LoadLocalDS assigns new DataSets to all
                // three out parameters.
                System.Data.DataSet LocalSellBaseDS = new DataSet();
                System.Data.DataSet LocalSellDetailDS = new DataSet();
                System.Data.DataSet LocalSellPayDS = new DataSet();

                //加载本地数据集
                error = !LoadLocalDS(LocalConnectionString, out LocalSellBaseDS, out LocalSellDetailDS, out LocalSellPayDS, ref ErrorMessage);

                // Each stage runs only if the one before it succeeded; error carries that result
                // from one stage to the next.
                if (!error)
                {
                    //上传数据并整理数据
                    WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                    System.String StrWebServiceAddr = WebServicePOS.Url;
                    ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                    WebServicePOS.Url = StrWebServiceAddr;
                    // The three DataSets are sent in the order headers, lines, payments, with
                    // POSID and warehouse; no credentials are set on this proxy.
                    if (WebServicePOS.UploadLocalDataAndAccounting(UserInfoString, POSID, warehouse, LocalSellBaseDS, LocalSellDetailDS, LocalSellPayDS, ref ErrorMessage))
                    {
                        //更新本地数据的记账状态
                        error = !UpdateUploadState(LocalConnectionString, UserID, ref ErrorMessage);

                        // Reaching this branch means the server has already posted the data.
                        if (error)
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0808201320。更新本地数据记账状态失败。\n";
                        }
                        else
                        {
                            returnboolean = true;
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0808201311。整理POS销售数据失败。\n";
                    }
                }
                else
                {
                    // Nothing is sent to the server when the local load fails.
                    ErrorMessage = ErrorMessage + "错误代码：0808201310。加载本地需要上传的数据失败。\n";
                }

            }
            catch (System.Exception Ex)
            {
                // A throw from the proxy and any non-OleDb exception from the local helpers land
                // here.
                ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808201312。整理POS销售数据失败。\n";
            }

            return returnboolean;
        }

        /// <summary>
        /// Reads the three local sales tables over one open connection. Headers exclude 未结账 bills,
        /// lines exclude rows whose bill number belongs to a 未结账 header, and payment rows have no
        /// status filter. None of the queries filter on 用户编号, while UpdateUploadState does.
        /// </summary>
        private System.Boolean LoadLocalDS(System.String LocalConnectionString, out System.Data.DataSet LocalSellBaseDS, out System.Data.DataSet LocalSellDetailDS, out System.Data.DataSet LocalSellPayDS, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            LocalSellBaseDS = new DataSet();
            LocalSellDetailDS = new DataSet();
            LocalSellPayDS = new DataSet();

            System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);

            try
            {
                // Opened once and shared by the three Fills; Fill leaves an already-open
                // connection open, and finally closes it.
                OleDbConnectionTemp.Open();

                System.Data.OleDb.OleDbDataAdapter OleDbDataAdapterTemp = new System.Data.OleDb.OleDbDataAdapter(@"SELECT * FROM POS销售单基本信息 WHERE 是否已记账='否' AND 结账状态<>'未结账'", OleDbConnectionTemp);

                OleDbDataAdapterTemp.Fill(LocalSellBaseDS);

                // The subquery looks at headers in any booking state, so a line is skipped
                // whenever its bill is still 未结账.
                OleDbDataAdapterTemp = new System.Data.OleDb.OleDbDataAdapter(@"SELECT * FROM POS销售单详细信息 WHERE 是否已记账='否' AND 销售单编号 NOT IN (SELECT 销售单编号 FROM POS销售单基本信息 WHERE 结账状态='未结账')", OleDbConnectionTemp);

                OleDbDataAdapterTemp.Fill(LocalSellDetailDS);

                OleDbDataAdapterTemp = new System.Data.OleDb.OleDbDataAdapter(@"SELECT * FROM POS销售单付款信息 WHERE 是否已记账='否'", OleDbConnectionTemp);

                OleDbDataAdapterTemp.Fill(LocalSellPayDS);

                returnboolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0808201332。装载本地数据集失败。\n";
            }
            finally
            {
                // The connection is closed in finally, so a failed Fill does not leave it open.
                // Non-OleDb exceptions still go to the caller.
                OleDbConnectionTemp.Close();
            }

            return returnboolean;
        }

        /// <summary>
        /// This marks booked every unbooked row for the user in all three tables, except the header
        /// and detail rows of 未结账 bills (which have no payment rows yet), which LoadLocalDS leaves
        /// out too. The three UPDATEs run without a transaction, so a failure partway leaves the
        /// tables out of step.
        /// </summary>
        private System.Boolean UpdateUploadState(System.String LocalConnectionString, System.String UserID, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);

            try
            {

                OleDbConnectionTemp.Open();

                System.Data.OleDb.OleDbCommand OleDbCommandTemp = new System.Data.OleDb.OleDbCommand();
                OleDbCommandTemp.Connection = OleDbConnectionTemp;
                // One parameter collection is reused for all three statements. Each statement must
                // keep exactly one ? placeholder.
                OleDbCommandTemp.Parameters.AddWithValue("@UserID", UserID ?? "");

                // This UPDATE changes only 是否已记账, not 结账状态, so the subquery in the next one sees
                // the same 未结账 bills whichever order the statements run in.
                OleDbCommandTemp.CommandText = @"update POS销售单基本信息 set 是否已记账='是' where 用户编号=? and 是否已记账='否' and 结账状态<>'未结账'";
                OleDbCommandTemp.ExecuteNonQuery();

                OleDbCommandTemp.CommandText = @"update POS销售单详细信息 set 是否已记账='是' where 用户编号=? and 是否已记账='否' and 销售单编号 not in (select 销售单编号 from POS销售单基本信息 where 结账状态='未结账')";
                OleDbCommandTemp.ExecuteNonQuery();

                OleDbCommandTemp.CommandText = @"update POS销售单付款信息 set 是否已记账='是' where 用户编号=? and 是否已记账='否'";
                // Payment rows are marked with no status filter, the same way they were selected.
                OleDbCommandTemp.ExecuteNonQuery();

                // True only once all three statements have run; the number of rows changed is not
                // checked.
                returnboolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0808201332。装载本地数据集失败。\n";
            }
            finally
            {
                OleDbConnectionTemp.Close();
            }

            return returnboolean;
        }

        #endregion   

        #region   //合并指定编号的销售数据

        /// <summary>
        /// Same flow as the overload above, restricted to one bill number: load its rows, send them
        /// with POSID and warehouse, and on acceptance mark that bill's rows booked.
        /// </summary>
        public System.Boolean UploadLocalDataAndAccounting(System.String LocalConnectionString, System.String UserID, System.String POSID, System.String warehouse, System.String SellID, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            System.Boolean error = false;

            try
            {
                System.Data.DataSet LocalSellBaseDS = new DataSet();
                System.Data.DataSet LocalSellDetailDS = new DataSet();
                System.Data.DataSet LocalSellPayDS = new DataSet();

                //加载本地数据集
                error = !LoadLocalDS(LocalConnectionString, SellID, out LocalSellBaseDS, out LocalSellDetailDS, out LocalSellPayDS, ref ErrorMessage);

                if (!error)
                {
                    //上传数据并整理数据
                    WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                    System.String StrWebServiceAddr = WebServicePOS.Url;
                    ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                    WebServicePOS.Url = StrWebServiceAddr;
                    if (WebServicePOS.UploadLocalDataAndAccounting(UserInfoString, POSID, warehouse, LocalSellBaseDS, LocalSellDetailDS, LocalSellPayDS, ref ErrorMessage))
                    {
                        //更新本地数据的记账状态
                        error = !UpdateUploadState(LocalConnectionString, UserID, SellID, ref ErrorMessage);

                        if (error)
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0808201320。更新本地数据记账状态失败。\n";
                        }
                        else
                        {
                            returnboolean = true;
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0808201311。整理POS销售数据失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808201310。加载本地需要上传的数据失败。\n";
                }

            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808201312。整理POS销售数据失败。\n";
            }

            return returnboolean;
        }

        /// <summary>
        /// Loads one bill's unbooked header, lines and payments. Only the header query excludes
        /// 未结账, so for a 未结账 bill the header set is empty while its lines and payments are still
        /// returned.
        /// </summary>
        private System.Boolean LoadLocalDS(System.String LocalConnectionString, System.String SellID, out System.Data.DataSet LocalSellBaseDS, out System.Data.DataSet LocalSellDetailDS, out System.Data.DataSet LocalSellPayDS, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            LocalSellBaseDS = new DataSet();
            LocalSellDetailDS = new DataSet();
            LocalSellPayDS = new DataSet();

            System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);

            try
            {
                OleDbConnectionTemp.Open();

                // Each of the three queries gets its own SellID parameter, since OLE DB binds
                // parameters per command.
                System.Data.OleDb.OleDbDataAdapter OleDbDataAdapterTemp = new System.Data.OleDb.OleDbDataAdapter(@"SELECT * FROM POS销售单基本信息 WHERE 是否已记账='否' AND 结账状态<>'未结账' and 销售单编号=?", OleDbConnectionTemp);
                OleDbDataAdapterTemp.SelectCommand.Parameters.AddWithValue("@SellID", SellID ?? "");

                OleDbDataAdapterTemp.Fill(LocalSellBaseDS);

                OleDbDataAdapterTemp = new System.Data.OleDb.OleDbDataAdapter(@"SELECT * FROM POS销售单详细信息 WHERE 是否已记账='否' and 销售单编号=?", OleDbConnectionTemp);
                OleDbDataAdapterTemp.SelectCommand.Parameters.AddWithValue("@SellID", SellID ?? "");

                OleDbDataAdapterTemp.Fill(LocalSellDetailDS);

                OleDbDataAdapterTemp = new System.Data.OleDb.OleDbDataAdapter(@"SELECT * FROM POS销售单付款信息 WHERE 是否已记账='否' and 销售单编号=?", OleDbConnectionTemp);
                OleDbDataAdapterTemp.SelectCommand.Parameters.AddWithValue("@SellID", SellID ?? "");

                OleDbDataAdapterTemp.Fill(LocalSellPayDS);

                returnboolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0808201332。装载本地数据集失败。\n";
            }
            finally
            {
                OleDbConnectionTemp.Close();
            }

            return returnboolean;
        }

        /// <summary>
        /// Marks one bill's rows booked in all three tables for the given user. Unlike the
        /// all-bills version, no 结账状态 condition is applied, so the bill's rows are marked whatever
        /// its status.
        /// </summary>
        private System.Boolean UpdateUploadState(System.String LocalConnectionString, System.String UserID, System.String SellID, ref System.String ErrorMessage)
        {
            System.Boolean returnboolean = false;

            System.Data.OleDb.OleDbConnection OleDbConnectionTemp = new System.Data.OleDb.OleDbConnection(LocalConnectionString);

            try
            {

                OleDbConnectionTemp.Open();

                System.Data.OleDb.OleDbCommand OleDbCommandTemp = new System.Data.OleDb.OleDbCommand();
                OleDbCommandTemp.Connection = OleDbConnectionTemp;
                OleDbCommandTemp.Parameters.AddWithValue("@UserID", UserID ?? "");
                // The parameters bind by position: the user ID goes to the first ?, then the sell
                // ID to the second. Every statement below must keep that order.
                OleDbCommandTemp.Parameters.AddWithValue("@SellID", SellID ?? "");

                OleDbCommandTemp.CommandText = @"update POS销售单基本信息 set 是否已记账='是' where 用户编号=? and 是否已记账='否'and 销售单编号=?";
                OleDbCommandTemp.ExecuteNonQuery();

                OleDbCommandTemp.CommandText = @"update POS销售单详细信息 set 是否已记账='是' where 用户编号=? and 是否已记账='否'and 销售单编号=?";
                OleDbCommandTemp.ExecuteNonQuery();

                OleDbCommandTemp.CommandText = @"update POS销售单付款信息 set 是否已记账='是' where 用户编号=? and 是否已记账='否'and 销售单编号=?";
                OleDbCommandTemp.ExecuteNonQuery();

                // Set after all three UPDATEs; a failure partway leaves the earlier tables marked
                // and the later ones not.
                returnboolean = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0808201332。装载本地数据集失败。\n";
            }
            finally
            {
                OleDbConnectionTemp.Close();
            }

            return returnboolean;
        }

        #endregion

        #region    //通知所有POS机重新获得基本信息

        //通知下载基本信息
        public System.Boolean NotifyDownloadBaseInfo(ref System.String ErrorMessage)
        {
            // Takes no till ID, unlike CheckBaseInfoDownloadNotice and UpdateBaseInfoDownloadTime
            // below, which act for one POSID.
            System.Boolean returnboolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                if (WebServicePOS.NotifyDownloadBaseInfo(UserInfoString, ref ErrorMessage))
                {
                    returnboolean = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0809031011。通知所有收款机(POS)尽快下载基本信息失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0809031012。连接服务器失败。\n";
            }

            return returnboolean;
        }

        //设置本POS机已完成基本信息下载
        public System.Boolean UpdateBaseInfoDownloadTime(System.String POSID, ref System.String ErrorMessage)
        {
            // Reports one till's download to the server; a false answer gets an error code, and a
            // throw gets the exception and another code.
            System.Boolean returnboolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                if (WebServicePOS.UpdateBaseInfoDownloadTime(UserInfoString, POSID, ref ErrorMessage))
                {
                    returnboolean = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0809031034。更新本POS机最后下载所有基本信息的时间失败。\n";
                }
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0809031035。连接服务器失败。\n";
            }

            return returnboolean;
        }

        //检查是否需要下载基本信息
        public System.Boolean CheckBaseInfoDownloadNotice(System.String POSID, ref System.String ErrorMessage)
        {
            // Returns the service's answer for one till. False is also the result when the call
            // throws, so a failure reads as no download needed unless ErrorMessage is checked.
            System.Boolean returnboolean = false;

            try
            {
                WebServicePOS.WebServicePOS WebServicePOS = new WebServicePOS.WebServicePOS();
                System.String StrWebServiceAddr = WebServicePOS.Url;
                ClassData.SetUrl(ref StrWebServiceAddr, ServerAddress);
                WebServicePOS.Url = StrWebServiceAddr;

                returnboolean = WebServicePOS.CheckBaseInfoDownloadNotice(UserInfoString, POSID, ref ErrorMessage);
            }
            catch (System.Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex;
                ErrorMessage = ErrorMessage + "错误代码：0809031124。连接服务器失败。\n";
            }

            return returnboolean;
        }

        #endregion 

        
    }
}
