/*
 * Pulls sales, purchasing, point-of-sale, funds, stock and member report data from a remote report
 * service proxy into public DataSets that callers read after a load. Each loader builds a fresh
 * proxy and points it at the server address captured by the constructor. It then clears its target
 * DataSet, merges in the service's result, and reports the outcome through a bool plus a ref error
 * string. Most loaders write into DS, so loading one report there discards the previous one.
 * DSDetail, DSGHSGH and DSGHSGHReport are each filled by a single loader and are untouched by
 * loads into DS. Loaded describes the most recent call, while RowCount changes only when a call
 * succeeds, and the operator string can be swapped between calls with SetUserInfoString.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation
{
    /// <summary>
    /// 销售业务报表类。
    /// </summary>	
    public class ClassReport
    {
        /// <summary>
        /// 表示存储物理连接字符串。
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// 表示用户信息连接字符串。
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// 表示是否已装入数据集。
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// 表示实体集数据记录行数。
        /// </summary>
        public int RowCount;
        /// <summary>
        /// 进销存数据集。
        /// </summary>
		public DataSet DS = new DataSet();
        /// <summary>
        /// 进销存数据集。装单据明细。
        /// </summary>
		public DataSet DSDetail = new DataSet();
        /// <summary>
        /// 供货商供货数据集。
        /// </summary>
        public DataSet DSGHSGH = new DataSet();
        /// <summary>
        /// 供货商供货数据集报表用。
        /// </summary>
        public DataSet DSGHSGHReport = new DataSet();

        /// <summary>
        /// 销售业务报表类构造函数。
        /// </summary>
        /// <param name="SystemParameter">服务器连接信息实体。</param>
        public ClassReport(ClassLibraryOperation.ClassSystemParameter SystemParameter)
		{
            // Both values are read once here. Later changes to the SystemParameter object do not
            // reach this instance, except through SetUserInfoString.
            ServerAddress = SystemParameter.ServerAddress;
            // UserInfoString goes out as an argument on each service request, alongside the date
            // range where a loader has one. The class keeps no other per-operator state.
            UserInfoString = SystemParameter.UserInfoString;
		}

        #region 销售业务报表

        //供货商供货汇总及明细表
        public bool LoadGHSGHHZJMXB(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // The Flag, Loaded and ErrorMessage handling below is the same in every loader of this
            // class. The caller gets true only on the success branch.
            bool Flag = false;
            // Everything from building the proxy to reading the row count sits inside this one
            // try. A failure at any of those steps ends in the catch below, so the caller gets a
            // bool back rather than an exception.
            try
            {
                // A new proxy is built per call, so URL and credential settings never carry over
                // between loaders.
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                // SetUrl works on a copy of the proxy's built-in URL. The result must be written
                // back to d.Url before the service method is invoked, or the request goes to the
                // default address.
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                // Sends the Windows identity of the running process for integrated authentication
                // on the service.
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Clear removes rows but keeps any tables and columns already in DS. Merge then
                // adds the service's tables and rows, so stale rows from an earlier report never
                // mix with the new ones.
                DS.Clear();
                // The service writes its own error text into ErrorMessage through the ref
                // parameter. An empty string after the call is the only success signal this method
                // checks.
                DS.Merge(d.GetGHSGHHZJMXB(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                // Success depends on ErrorMessage being empty. A caller must pass "" in. Any text
                // left from an earlier call makes even a good fetch take the failure branch.
                if (ErrorMessage == "")
                {
                    // If the returned data contains no table, Tables[0] throws. The catch below
                    // then reports that as a connection failure.
                    RowCount = DS.Tables[0].Rows.Count;
                    // Loaded is a public field shared by every loader here, so true now means only
                    // that this call succeeded. It says nothing about DSDetail, DSGHSGH or
                    // DSGHSGHReport.
                    Loaded = true;
                    // Flag is assigned only on this line, so both failure paths return the false
                    // it was initialised with.
                    Flag = true;
                }
                else
                {
                    // RowCount is left alone on this path and keeps the count from whichever load
                    // last succeeded, possibly another report's. Read it only after a true return.
                    Loaded = false;
                    // Appends rather than replaces, so the service's message stays first and the
                    // local code follows it. Each part ends with a newline so messages can be
                    // chained across calls.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。供货商供货汇总及明细表失败。\n";
                }
            }
            catch (Exception ee)
            {
                // Whether DS is empty here depends on where the exception came from. If it was
                // thrown before DS.Clear, such as while building the proxy or setting its URL, DS
                // still holds the previous report. If it was thrown later, DS has already lost its
                // rows.
                Loaded = false;
                // The exception text is written directly before the code with no separator. For
                // example, "Timeout" becomes "Timeout错误代码：…".
                ErrorMessage = ErrorMessage + ee.Message;
                // Reached for network faults and for any exception inside the try, including
                // failures while merging or reading Tables[0]. All of them use the same code.
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            // Both failure paths append fixed text, so a false return always comes with a
            // non-empty ErrorMessage. A true return leaves it exactly as checked above, that is
            // "".
            return Flag;
        }

        //商品类别汇总（进货）
        public bool LoadSPLBJHHZB(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Same pattern as LoadGHSGHHZJMXB. The service call differs, and the failure text
            // names this report.
            bool Flag = false;
            // The structure matches LoadGHSGHHZJMXB step for step, so a change to the shared steps
            // has to be made here and in each sibling loader as well.
            try
            {
                // The proxy lives only for this call and is not stored in a field, so nothing
                // about it carries into the next load.
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The error code is the same one used by several other loaders in this region.
                // Only the following message text tells which report failed.
                DS.Merge(d.GetSPLBJHHZB(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // Worked case: the service returns one table holding 12 category rows.
                    // RowCount becomes 12, Loaded becomes true, and the method returns true with
                    // ErrorMessage still "".
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: if the service puts "no data" into ErrorMessage, the caller
                    // receives "no data错误代码：06091501。商品类别进货汇总表失败。\n", with the service's words and
                    // the fixed text joined without a space.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。商品类别进货汇总表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                // If the service had already written text into ErrorMessage before something
                // threw, the result reads service text, then the exception message, then the code,
                // in that order.
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }

        //未付款进货单列表
        public bool LoadWfkjhdlb(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Lists purchase orders not yet paid within the given range. The handling matches the
            // other loaders that fill DS.
            bool Flag = false;
            // The bool and ErrorMessage are the only outcome signals. DS is changed whether the
            // call succeeds or not.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Rows from any earlier report in DS are discarded before the request goes out, so
                // a failed request cannot leave another report's rows looking like this one's.
                DS.Clear();
                // The range and the operator string are passed straight through. This method does
                // not check that StartDateTime is before EndDateTime.
                DS.Merge(d.GetWfkjhdlb(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // If ErrorMessage comes back null, the comparison above is false and this line
                    // runs. Concatenating null gives just the fixed text, so the caller sees
                    // "错误代码：06091501。未付款进货单列表失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：06091501。未付款进货单列表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                // Only ee.Message reaches the caller. The exception type, inner exception and
                // stack trace are dropped here.
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }


        //客户销售汇总及明细表
        public bool LoadCustomerSaleSumDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Same service call as LoadCustomerSaleDetailReport. Only the failure codes and texts
            // differ.
            bool Flag = false;
            // Loaded and RowCount keep their old values until the service call finishes, because
            // they are written only once the outcome is known.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // A null result from the service makes DS.Merge throw, which also ends in the
                // catch below with the connection-failure code.
                DS.Merge(d.GetCustomerSaleSumDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // LoadCustomerSaleDetailReport calls the same service method, so one and the
                    // same service error shows up as 06091501 from here and as 0503130921 from
                    // there.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。客户销售汇总及明细表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                // Here the exception path and the service-failure path share 06091501. Only the
                // text after the code, 客户销售汇总及明细表失败 versus 连接服务器失败, tells them apart.
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }

        //商品类别销售汇总表
        public bool LoadGoodsTypeSaleSum(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Fills DS with the category sales summary. It overwrites whatever report DS held
            // before.
            bool Flag = false;
            try
            {
                // A new proxy is created even when the same report is requested twice in a row
                // with the same range. Nothing is cached, so each repeat goes back to the server.
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                DS.Merge(d.GetGoodsTypeSaleSum(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                // The service's ErrorMessage output decides the branch. Row count zero still
                // counts as success.
                if (ErrorMessage == "")
                {
                    // Tables[0] is read only after the empty-message check, so a service that
                    // reports an error without returning any table never reaches this index.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: a service message "denied" becomes
                    // "denied错误代码：06091501。商品类别销售汇总表失败。\n", and Loaded is reset to false even if
                    // the previous load succeeded.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。商品类别销售汇总表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                // ErrorMessage is appended to, never reset. Text the caller passed in stays at the
                // front of the final message.
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }


        //商品销售汇总及明细表
        public bool LoadGoodsSaleSumDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Same pattern. RowCount reflects only the first table, even if the service returns
            // more tables.
            bool Flag = false;
            // Both dates go to the service as given, including their time-of-day parts. Any
            // trimming to whole days has to happen before this call.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // After this Clear, DS holds no rows from whichever report was loaded before, even
                // if this call later fails.
                DS.Clear();
                DS.Merge(d.GetGoodsSaleSumDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // With two tables returned, for example 8 summary rows in the first and 40
                    // detail rows in the second, RowCount is 8.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The fixed text names the goods sales summary and detail report, so the
                    // caller can tell it apart from the other 06091501 loaders, which use the same
                    // code.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。商品销售汇总及明细表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                // An exception thrown by Tables[0] or by Merge lands here too, so the 连接服务器失败 text
                // can appear even when the server answered.
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }


        //销售员销售汇总及明细表
        public bool LoadSalerSaleSumDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Same pattern as the other DS loaders. It uses the shared 06091501 code.
            bool Flag = false;
            // Until this method returns, Loaded and RowCount may still describe a different report
            // loaded earlier into DS or into one of the other datasets.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The same UserInfoString is sent here as on every other request. Changing
                // operator between loads requires SetUserInfoString before this call.
                DS.Merge(d.GetSalerSaleSumDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount is a single shared field, so after this line it no longer reflects
                    // any earlier report's size.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // This is the last step on the service-failure path. Flag stays false, so the
                    // method returns false with the service text followed by this fixed line.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。销售员销售汇总及明细表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                // Example: with "" passed in and an exception message "Server unavailable",
                // ErrorMessage ends as "Server unavailable错误代码：06091501。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }

        //查询进货单接口
        public bool LoadStock(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Unlike the 06091501 loaders above, this one reports a service failure with
            // 0503130921 and an exception with 0503130922, so the code alone shows which path ran.
            bool Flag = false;
            try
            {

                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Loading into DS here replaces any report there. LoadStockDetailOne writes to
                // DSDetail instead, so rows loaded by this method stay in DS after that call.
                DS.Clear();
                DS.Merge(d.GetStock(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount here counts rows of DS's first table, the purchase order list, and
                    // nothing from DSDetail.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The same fixed text appears in LoadStockDetail and LoadStockDetailOne. When
                    // diagnosing from a message, the service text in front of it is what differs.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载进货单详细信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Timeout" from the exception becomes
                // "Timeout错误代码：0503130922。连接服务器失败。\n", while a service-reported failure would have
                // carried 0503130921.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }
        //查询进货单接口
        public bool LoadStockDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // The codes and failure text are identical to LoadStock's; only the service method,
            // GetStockDetail, differs.
            bool Flag = false;
            try
            {

                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // This load and LoadStock share DS, so only the one called last has its rows
                // there.
                DS.Clear();
                DS.Merge(d.GetStockDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // If the first table holds, for example, 30 detail rows, RowCount is 30 and
                    // the method returns true.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Because the text is shared with LoadStock, a caller logging failures should
                    // record which loader it invoked alongside the message.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载进货单详细信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Exceptions from any step of this method, proxy creation included, are reported
                // with 0503130922.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }
        //查询进货单接口
        public bool LoadStockDetailOne(string PName, DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // PName narrows the request beyond the date range and is passed to the service
            // unchanged, including when it is null or empty.
            bool Flag = false;
            try
            {

                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Only DSDetail is cleared, so a report already in DS remains available next to
                // these rows.
                DSDetail.Clear();
                // PName goes first in the argument list, ahead of the dates, unlike the other
                // loaders' signatures.
                DSDetail.Merge(d.GetStockDetailOne(PName, StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount now counts DSDetail rows, replacing a count that may have described
                    // DS a moment earlier.
                    RowCount = DSDetail.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // A failure here leaves DS untouched. A report loaded there earlier is still
                    // readable even though Loaded is now false.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载进货单详细信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // If the exception came after DSDetail.Clear, DSDetail is empty while DS keeps its
                // rows.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }

        //查询供货商供货
        public bool LoadGHSGH(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // This is the one loader that fills DSGHSGH, so that dataset changes only when this
            // method runs.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Only DSGHSGH is cleared. DS, DSDetail and DSGHSGHReport keep whatever they held.
                DSGHSGH.Clear();
                DSGHSGH.Merge(d.GetGHSGH(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount counts rows of DSGHSGH's first table, overwriting any count left by
                    // a DS loader.
                    RowCount = DSGHSGH.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The same text appears in LoadGHSGHReport, LoadGHSGHMXReport and
                    // LoadJSRHZReport, all with code 0503130921.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载供货商供货信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception here leaves DS untouched, but Loaded false now applies to this call
                // even if the DS report loaded before was fine.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }
        //查询供货商供货报表
        public bool LoadGHSGHReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // This is the one loader that fills DSGHSGHReport, kept apart so it can coexist with
            // DSGHSGH and DS.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Clearing DSGHSGHReport does not affect DSGHSGH, so both supplier datasets can be
                // loaded and read side by side.
                DSGHSGHReport.Clear();
                DSGHSGHReport.Merge(d.GetGHSGHReport(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount reflects DSGHSGHReport's first table after this line. Read it
                    // before calling another loader.
                    RowCount = DSGHSGHReport.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: a service message "no rights" gives "no
                    // rights错误代码：0503130921。装载供货商供货信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载供货商供货信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Exceptions thrown before the Clear leave the previous DSGHSGHReport rows in
                // place. Those thrown after leave it empty.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }
        //查询供货商供货明细报表
        public bool LoadGHSGHMXReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Despite the supplier detail name, this loader writes to DS, not to DSGHSGH or
            // DSGHSGHReport.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Any DS report from another loader is discarded here, while the two supplier
                // datasets are left as they were.
                DS.Clear();
                DS.Merge(d.GetGHSGHMXReport(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // For example, 25 detail rows returned in the first table give RowCount 25.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The text matches the other supplier loaders, so 0503130921 with this text
                    // does not by itself identify which supplier report failed.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载供货商供货信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // All exceptions in this method report 0503130922, whatever step raised them.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }
        //查询经手人进货汇总报表
        public bool LoadJSRHZReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // The date range and operator string are the only inputs. The report is not filtered
            // by a specific person on this side.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // DS is emptied here, so the detail version loaded by LoadJSRMXReport is gone
                // after this call.
                DS.Clear();
                DS.Merge(d.GetJSRHZReport(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount now gives the number of summary rows in DS's first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // This loader uses the supplier supply failure text with code 0503130921, the
                    // same pair as LoadGHSGH.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载供货商供货信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // A connection failure appends 0503130922 after the exception message, with no
                // separator between them.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }
        //查询经手人进货明细报表
        public bool LoadJSRMXReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // This is the detail counterpart of LoadJSRHZReport. Both fill DS, so only one of them
            // can be held there at a time.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The summary rows from LoadJSRHZReport, if loaded, are removed here before the
                // detail request goes out.
                DS.Clear();
                DS.Merge(d.GetJSRMXReport(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // With one row per detail line returned, RowCount equals the number of detail
                    // lines in the range.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // This text names the handler purchase information and differs from the
                    // summary loader's, so the two can be told apart by message.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载经手人进货信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Unable to connect" becomes "Unable to
                // connect错误代码：0503130922。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }


        //查询客户销售汇总
        public bool LoadCustomerSaleSumReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // This loader returns only the summary. LoadCustomerSaleDetailReport provides summary
            // and detail through a different service method.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Any detail rows left in DS from a previous customer report are removed before
                // the summary arrives.
                DS.Clear();
                DS.Merge(d.GetCustomerSaleSumReport(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount here is the number of customer summary rows in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "empty" yields "empty错误代码：0503130921。装载客户销售汇总信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载客户销售汇总信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception here is reported under 0503130922, the same code as every other
                // loader in this group.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }

        //查询客户销售汇总及明细
        public bool LoadCustomerSaleDetailReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Calls GetCustomerSaleSumDetail, the same service method as
            // LoadCustomerSaleSumDetail. It reports failures with codes 0503130921 and 0503130922
            // instead.
            bool Flag = false;
            // ErrorMessage must be "" on entry for a good fetch to return true, as with every
            // loader here.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The result replaces DS contents. A caller holding a DataTable from a previous
                // report sees it emptied by the Clear above.
                DS.Merge(d.GetCustomerSaleSumDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // Because the data comes from the same service method as
                    // LoadCustomerSaleSumDetail, the same range gives the same RowCount from
                    // either loader.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "denied" gives
                    // "denied错误代码：0503130921。装载客户销售汇总及明细信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载客户销售汇总及明细信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Here the exception code differs from the service-failure code, unlike
                // LoadCustomerSaleSumDetail, where both are 06091501.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }

        //查询经手人销售汇总
        public bool LoadManSaleSumReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // This is the handler sales summary for the range, loaded into DS like most reports.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Clearing DS removes any detail rows from LoadManSaleDetailReport before the
                // summary is requested.
                DS.Clear();
                DS.Merge(d.GetManSaleSumReport(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount gives the number of summary rows in the first table, one count for
                    // the whole load.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // LoadManSaleDetailReport uses the same code and text, so an error string
                    // alone does not say which of the two failed.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载经手人销售汇总信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception before DS.Clear leaves the previous DS rows in place. One after it
                // leaves DS empty.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }

        //查询经手人销售汇总及明细
        public bool LoadManSaleDetailReport(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // This calls GetManSaleDetailReport, the detail counterpart of LoadManSaleSumReport.
            bool Flag = false;
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The summary from LoadManSaleSumReport, if it was in DS, is no longer there after
                // this merge.
                DS.Merge(d.GetManSaleDetailReport(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // A detail report usually has more rows than its summary, but RowCount counts
                    // only the first table whatever it holds.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // This text repeats LoadManSaleSumReport's word for word, codes included.
                    ErrorMessage = ErrorMessage + "错误代码：0503130921。装载经手人销售汇总信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The caller receives the exception message followed by code 0503130922 and the
                // connection-failure text.
                ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";
            }
            return Flag;
        }

        #endregion

        #region 重设操作员连接信息
        /// <summary>
        /// Replaces the operator string sent with every later request. Requests already completed
        /// are not affected.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            // UIS is stored as given, with no check for null or empty, and goes out unchanged on
            // the next request from any loader.
            UserInfoString = UIS;
        }
        #endregion


        #region POS机报表

        //收入明细表
        public bool LoadShouRuMingXi(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Income detail for the point-of-sale region. The codes 0609231601 and 0609231602
            // separate a service-reported failure from an exception.
            bool Flag = false;
            // This is the first of the point-of-sale loaders. They differ from the sales ones only
            // in the service method and the error codes.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // DS loses the previous report's rows here, before the income request is sent.
                DS.Clear();
                // ErrorMessage is both input and output here. Text already in it is kept and
                // compared, so pass an empty string.
                DS.Merge(d.GetShouRuMingXi(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount is the number of income detail rows in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "no data" gives "no data错误代码：0609231601。装载收入明细表失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0609231601。装载收入明细表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: an exception message "Timeout" gives
                // "Timeout错误代码：0609231602。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0609231602。连接服务器失败。\n";
            }
            return Flag;
        }

        //店铺（仓库）销售汇总表
        public bool LoadWareHouseSaleSum(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Store or warehouse sales summary. It shares code 06091501 with both of its failure
            // paths.
            bool Flag = false;
            // Sales per store or warehouse for the range. The grouping is done by the service, not
            // here.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // A null result from the service makes DS.Merge throw and sends control to the
                // catch below.
                DS.Merge(d.GetWareHouseSaleSum(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // Example: three stores returned as three rows give RowCount 3.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The fixed text names the store or warehouse report, which is what separates
                    // it from other 06091501 failures.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。店铺（仓库）销售汇总表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Whether the failure came from the service or from an exception, the code is
                // 06091501. Check the text that follows it.
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }


        //销售毛利汇总及明细表
        public bool LoadSaleProfitSumDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Gross profit summary and detail. Failure handling matches the other DS loaders.
            bool Flag = false;
            // Gross profit figures come from the service as returned. No totals are computed on
            // this side.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // DS receives whatever tables the service sends. Summary and detail may arrive as
                // separate tables, but only the first is counted below.
                DS.Merge(d.GetSaleProfitSumDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts rows of the first table only, here the first of the profit
                    // tables.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "no rights" becomes "no
                    // rights错误代码：06091501。销售毛利汇总及明细表失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：06091501。销售毛利汇总及明细表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception text comes before the code, so its message is readable first in
                // the combined string.
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }

        //未收款销售单列表
        public bool LoadNoPayMoneySale(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Unpaid sales orders. Compare LoadNoPayMoneySalePOS, which calls a separate service
            // method with its own error codes.
            bool Flag = false;
            // This calls GetNoPayMoneySale, reporting both failure kinds with 06091501.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Emptying DS first means a failure here leaves no older list looking current.
                DS.Clear();
                DS.Merge(d.GetNoPayMoneySale(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // Example: 7 unpaid sales orders in the range give RowCount 7.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "empty" yields "empty错误代码：06091501。未收款销售单列表失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：06091501。未收款销售单列表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception anywhere in the try, including the Tables[0] read, reports 06091501
                // with the connection text.
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }

        //查询未收款销售单列表
        public bool LoadNoPayMoneySalePOS(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // The POS variant of the unpaid sales list. It has distinct error codes for a service
            // failure and for an exception.
            bool Flag = false;
            // This calls GetNoPayMoneySalePOS and uses codes 0610180259 and 0610180300 rather than
            // 06091501.
            try
            {

                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Loading this list replaces the non-POS unpaid list from LoadNoPayMoneySale,
                // since both use DS.
                DS.Merge(d.GetNoPayMoneySalePOS(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount gives the number of unpaid POS orders in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The fixed text is not the same as LoadNoPayMoneySale's, so both the code and
                    // the wording identify this loader.
                    ErrorMessage = ErrorMessage + "错误代码：0610180259。装载未收款销售单列表失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Timeout" becomes "Timeout错误代码：0610180300。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0610180300。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载POS机销售单汇总及明细
        public bool LoadPOSSellDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Calls GetPOSSellDetailByBill. LoadPOSSellDetailAll and LoadPOSSellBaseInfo use
            // different service methods but the same failure text, so only the codes tell them
            // apart.
            bool Flag = false;
            // Codes 0610181000 and 0610181001 identify this loader among the three that share its
            // failure text.
            try
            {

                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // GetPOSSellDetailByBill is the service method here, while LoadPOSSellDetailAll
                // asks GetPOSSellDetailAll.
                DS.Merge(d.GetPOSSellDetailByBill(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount counts the first returned table only.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "denied" gives
                    // "denied错误代码：0610181000。装载收款机(POS)销售单汇总及明细失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610181000。装载收款机(POS)销售单汇总及明细失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception here reports 0610181001. The neighbouring POS loaders use different
                // exception codes.
                ErrorMessage = ErrorMessage + "错误代码：0610181001。连接服务器失败。\n";
            }
            return Flag;
        }


        //装载POS机销售单汇总及明细
        public bool LoadPOSSellDetailAll(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Calls GetPOSSellDetailAll with codes 0610181700 and 0610181701.
            bool Flag = false;
            // The dates and operator string go to GetPOSSellDetailAll unchanged.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Rows from LoadPOSSellDetail, if loaded earlier, are gone from DS by this point.
                DS.Merge(d.GetPOSSellDetailAll(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount counts the first returned table only, whatever the service puts
                    // there.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Same text as LoadPOSSellDetail, distinguished by code 0610181700.
                    ErrorMessage = ErrorMessage + "错误代码：0610181700。装载收款机(POS)销售单汇总及明细失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Unable to connect" gives "Unable to
                // connect错误代码：0610181701。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0610181701。连接服务器失败。\n";
            }
            return Flag;
        }

        //在线销售数量排行榜
        public bool LoadSaleAmountOrder(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Sales quantity ranking. RowCount gives the number of ranked rows in the first table.
            bool Flag = false;
            // The ranking order is whatever the service returns. Nothing here sorts or limits the
            // rows.
            try
            {

                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The range decides which sales count toward the ranking. It is passed to the
                // service without change.
                DS.Merge(d.GetSaleAmountOrder(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // Example: ten ranked goods in the first table give RowCount 10.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Both failure kinds use 06091501. The text after the code separates a service
                    // failure from a connection failure.
                    ErrorMessage = ErrorMessage + "错误代码：06091501。在线销售数量排行榜失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // DS may already be empty here if the exception came after DS.Clear.
                ErrorMessage = ErrorMessage + "错误代码：06091501。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载商品盈亏
        public bool LoadPALDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Merchandise profit and loss for the range.
            bool Flag = false;
            // Codes 0610182310 and 0610182311 separate a service failure from an exception.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Profit and loss figures are taken as the service computes them. This method only
                // stores and counts them.
                DS.Merge(d.GetPALDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts profit and loss rows in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "no data" gives "no
                    // data错误代码：0610182310。装载商品盈亏信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610182310。装载商品盈亏信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception path reports 0610182311 after the exception message.
                ErrorMessage = ErrorMessage + "错误代码：0610182311。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载付款信息
        public bool LoadPayout(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Payment records. Codes 0610201010 and 0610201011.
            bool Flag = false;
            // Calls GetPayout. LoadIncome is its counterpart for money received and fills the same
            // DS.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Any income rows from LoadIncome are cleared before these payment rows are merged
                // in.
                DS.Merge(d.GetPayout(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount now reflects payment rows in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // This text also appears in LoadIncome and LoadMerchandiseSSS, so use code
                    // 0610201010 to identify this loader.
                    ErrorMessage = ErrorMessage + "错误代码：0610201010。装载付款信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Timeout" becomes "Timeout错误代码：0610201011。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0610201011。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载打款信息
        public bool LoadIncome(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Calls GetIncome. Its failure text matches LoadPayout's, so codes 0610201110 and
            // 0610201111 are what separate the two.
            bool Flag = false;
            // Income and payout reports share DS, so only one of them is held at a time.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The date range decides which money movements the service returns.
                DS.Merge(d.GetIncome(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // Example: 15 receipt records in the first table give RowCount 15.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "denied" yields "denied错误代码：0610201110。装载付款信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610201110。装载付款信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception code here, 0610201111, is also used by LoadStorageBalance's
                // exception path.
                ErrorMessage = ErrorMessage + "错误代码：0610201111。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载商品库存信息
        public bool LoadStorageBalance(ref string ErrorMessage)
        {
            // Takes no date range. The service is asked only with the operator string, so the
            // result reflects balances at request time.
            bool Flag = false;
            // This is one of the three loaders that take only ErrorMessage. The others are
            // LoadAccountBalanceSummary and LoadDebtSummary.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // DS is still cleared first. A failed stock request leaves DS empty rather than
                // showing the previous report.
                DS.Merge(d.GetStorageBalance(UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount gives the number of stock balance rows in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "no rights" gives "no
                    // rights错误代码：0610201908。装载商品库存信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610201908。装载商品库存信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // This exception code is the same one LoadIncome uses, so a connection failure
                // here cannot be told apart from one there by code alone.
                ErrorMessage = ErrorMessage + "错误代码：0610201111。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载商品进销存
        public bool LoadMerchandiseSSS(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Merchandise purchase, sales and stock summary for the range. The failure text
            // matches the payment loaders', so rely on code 0610201903.
            bool Flag = false;
            // Purchase, sales and stock figures come back together from GetMerchandiseSSS for the
            // range.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Rows from the stock balance report or any other DS report are gone before these
                // arrive.
                DS.Merge(d.GetMerchandiseSSS(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts the first table only, one row per entry the service returns
                    // there.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "empty" gives "empty错误代码：0610201903。装载付款信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610201903。装载付款信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception path reports 0610201904, one above the service-failure code.
                ErrorMessage = ErrorMessage + "错误代码：0610201904。连接服务器失败。\n";
            }
            return Flag;
        }


        //装载商品库存明细账
        public bool LoadMerchandiseStorageBook(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Stock ledger detail for the range. Codes 0610211038 and 0610211039.
            bool Flag = false;
            // Unlike LoadStorageBalance, this takes a date range, so the ledger covers movements
            // within it.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // DS holds only this ledger after the merge. Earlier reports there are gone.
                DS.Merge(d.GetMerchandiseStorageBook(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // Example: 120 ledger lines in the first table give RowCount 120.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "denied" becomes
                    // "denied错误代码：0610211038。装载商品库存明细账失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610211038。装载商品库存明细账失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception reports 0610211039 after the exception message.
                ErrorMessage = ErrorMessage + "错误代码：0610211039。连接服务器失败。\n";
            }
            return Flag;
        }


        //装载商品销售汇总信息
        public bool LoadMerchandiseSellSummary(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Merchandise sales summary. Codes 0610211410 and 0610211411.
            bool Flag = false;
            // The merchandise sales summary uses codes 0610211410 and 0610211411.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The summary replaces DS's rows, including any from LoadStaffSellSummary.
                DS.Merge(d.GetMerchandiseSellSummary(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts summary rows in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "no data" gives "no
                    // data错误代码：0610211410。装载商品销售汇总信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610211410。装载商品销售汇总信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception code 0610211411 is used only by this loader.
                ErrorMessage = ErrorMessage + "错误代码：0610211411。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载销售员销售汇总汇总信息
        public bool LoadStaffSellSummary(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Salesperson sales summary. The text matches LoadMerchandiseSellSummary, so the codes
            // 0610211600 and 0610211601 identify it.
            bool Flag = false;
            // This calls GetStaffSellSummary for the range, filling DS like most loaders.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Loading this removes the merchandise sales summary from DS if it was loaded
                // earlier.
                DS.Merge(d.GetStaffSellSummary(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // Example: four salespeople returned as four rows give RowCount 4.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The text repeats the merchandise summary message, so record the code
                    // 0610211600 when logging.
                    ErrorMessage = ErrorMessage + "错误代码：0610211600。装载商品销售汇总信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Timeout" gives "Timeout错误代码：0610211601。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0610211601。连接服务器失败。\n";
            }
            return Flag;
        }


        //装载资金收入支出汇总信息
        public bool LoadIncomePayoutSummary(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Income and expense totals for the range.
            bool Flag = false;
            // Codes 0610220451 and 0610220452 identify this loader.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The service returns the income and expense totals. This method does no
                // arithmetic on them.
                DS.Merge(d.GetIncomePayoutSummary(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts rows in the first table, for example one row per income or
                    // expense category.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "denied" gives
                    // "denied错误代码：0610220451。装载资金收支汇总信息失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610220451。装载资金收支汇总信息失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception reports 0610220452 after its message.
                ErrorMessage = ErrorMessage + "错误代码：0610220452。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载各账户余额信息
        public bool LoadAccountBalanceSummary(ref string ErrorMessage)
        {
            // Takes no date range. It returns per-account balances as the service computes them at
            // request time.
            bool Flag = false;
            // Only the operator string and ErrorMessage are sent, so repeated calls can return
            // different balances as the data changes.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // A null result makes DS.Merge throw, ending in the catch with code 0610220529.
                DS.Merge(d.GetAccountBalanceSummary(UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // Example: three accounts returned as three rows give RowCount 3.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // The text omits the word for failure, unlike most loaders. Callers matching
                    // on text rather than code should account for that.
                    ErrorMessage = ErrorMessage + "错误代码：0610220528。装载各账户资金汇总信息。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Timeout" becomes "Timeout错误代码：0610220529。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0610220529。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载债务汇总信息
        public bool LoadDebtSummary(ref string ErrorMessage)
        {
            // Takes no date range. It returns the debt summary for the operator given in
            // UserInfoString.
            bool Flag = false;
            // Like LoadAccountBalanceSummary, this sends no dates, so the result is not limited to
            // a range.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // DS is filled from GetDebtSummary after the earlier report's rows were cleared
                // above.
                DS.Merge(d.GetDebtSummary(UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts rows of the first table only.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Like LoadAccountBalanceSummary, this text has no word for failure. The code
                    // 0610220558 marks it as an error.
                    ErrorMessage = ErrorMessage + "错误代码：0610220558。装载债务汇总信息。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception path reports 0610220559 with the connection-failure text.
                ErrorMessage = ErrorMessage + "错误代码：0610220559。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载POS机销售单汇总及明细(基本信息)
        public bool LoadPOSSellBaseInfo(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Basic POS sales information. It has its own codes, 0610241920 and 0610241921, while
            // sharing the failure text of the other POS sales loaders.
            bool Flag = false;
            // This calls GetPOSSellBaseInfo, the third POS sales loader besides LoadPOSSellDetail
            // and LoadPOSSellDetailAll.
            try
            {

                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Any earlier POS detail rows in DS are already cleared, so only this base
                // information remains.
                DS.Merge(d.GetPOSSellBaseInfo(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount counts the first returned table only.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "no data" gives "no
                    // data错误代码：0610241920。装载收款机(POS)销售单汇总及明细失败。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0610241920。装载收款机(POS)销售单汇总及明细失败。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception path reports 0610241921.
                ErrorMessage = ErrorMessage + "错误代码：0610241921。连接服务器失败。\n";
            }
            return Flag;
        }

        #endregion

        #region 会员报表

        //装载客户消费汇总信息
        public bool LoadConsumeSummary(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Member consumption summary for the range. Result and counters follow the same rules
            // as every DS loader.
            bool Flag = false;
            // This is the first of the member report loaders. Codes 0612061600 and 0612061601.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Summary rows replace whatever DS held, including member detail from
                // LoadConsumeDetail.
                DS.Merge(d.GetConsumeSummary(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // Example: 50 member summary rows give RowCount 50.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // This text, like the other member loaders' texts, omits a word for failure.
                    // The code marks it as an error.
                    ErrorMessage = ErrorMessage + "错误代码：0612061600。装载客户消费汇总信息。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // The exception message comes first, then 0612061601 and the connection text.
                ErrorMessage = ErrorMessage + "错误代码：0612061601。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载客户消费明细信息
        public bool LoadConsumeDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Member consumption detail. Codes 0612061658 and 0612061659.
            bool Flag = false;
            // Member consumption detail for the range, loaded into DS.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // The range goes to the service unchanged. An empty result still returns true if
                // ErrorMessage stays "".
                DS.Merge(d.GetConsumeDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts detail rows in the first table.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "denied" gives "denied错误代码：0612061658。装载客户消费明细信息。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0612061658。装载客户消费明细信息。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // An exception reports 0612061659.
                ErrorMessage = ErrorMessage + "错误代码：0612061659。连接服务器失败。\n";
            }
            return Flag;
        }

        //装载客户赠品明细信息
        public bool LoadPresentIntegralDetail(DateTime StartDateTime, DateTime EndDateTime, ref string ErrorMessage)
        {
            // Member gift and points detail. Codes 0612061806 and 0612061807.
            bool Flag = false;
            // Member gift and points detail for the range, loaded into DS like the other member
            // reports.
            try
            {
                ClassLibraryOperation.Report.ServiceReport d = new ClassLibraryOperation.Report.ServiceReport();
                string result = d.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref result, ServerAddress);
                d.Url = result;
                d.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                // Loading this replaces the consumption summary or detail if either was in DS.
                DS.Merge(d.GetPresentIntegralDetail(StartDateTime, EndDateTime, UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    // RowCount counts rows in the first table only.
                    RowCount = DS.Tables[0].Rows.Count;
                    Loaded = true;
                    Flag = true;
                }
                else
                {
                    Loaded = false;
                    // Example: service text "no data" gives "no
                    // data错误代码：0612061806。装载客户赠品明细信息。\n".
                    ErrorMessage = ErrorMessage + "错误代码：0612061806。装载客户赠品明细信息。\n";
                }
            }
            catch (Exception ee)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + ee.Message;
                // Example: "Timeout" becomes "Timeout错误代码：0612061807。连接服务器失败。\n".
                ErrorMessage = ErrorMessage + "错误代码：0612061807。连接服务器失败。\n";
            }
            return Flag;
        }
        #endregion
    }
}
