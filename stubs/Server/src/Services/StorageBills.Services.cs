using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Transfers between warehouses (WebServiceRedeploy.asmx). The client has no web method that
    /// writes a transfer's lines (the all-in-one trading service makes whole transfers); a service
    /// that does writes them to 调拨单详细信息 and calls StorageBills.Redeploy.Post, as the
    /// test-only InsertRedeployDetailForTest does.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceRedeploy : WebService
    {
        static readonly StockBill Bill = StorageBills.Redeploy;

        [WebMethod]
        public DataSet GetRedeployList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.List(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetRedeployAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.AllData(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet LoadRedeployInfo(string UserInfoString, string RedeployID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.One(UserInfoString, RedeployID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetRedeployDetailList(string UserInfoString, string RedeployID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.LineList(UserInfoString, RedeployID);
        }

        [WebMethod]
        public bool InsertRedeployBaseInfo(string UserInfoString, string RedeployID, DateTime RedeployDate, string FromWarehouse, string ToWarehouse, decimal Money, string Staff, string memo, ref string errorMessage)
        {
            if (SameWarehouse(FromWarehouse, ToWarehouse, ref errorMessage))
                return false;
            lock (Store.Sync) return Bill.Insert(UserInfoString, RedeployID, ref errorMessage, r => Fill(r, RedeployDate, FromWarehouse, ToWarehouse, Money, Staff, memo));
        }

        [WebMethod]
        public bool UpdateRedeployBaseInfo(string UserInfoString, string RedeployID, DateTime RedeployDate, string FromWarehouse, string ToWarehouse, decimal Money, string Staff, string memo, ref string errorMessage)
        {
            if (SameWarehouse(FromWarehouse, ToWarehouse, ref errorMessage))
                return false;
            lock (Store.Sync) return Bill.Update(UserInfoString, RedeployID, ref errorMessage, r => Fill(r, RedeployDate, FromWarehouse, ToWarehouse, Money, Staff, memo));
        }

        [WebMethod]
        public string NewRedeployID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool RedeployIDExist(string UserInfoString, string RedeployID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, RedeployID);
        }

        [WebMethod]
        public bool DeleteRedeploy(string UserInfoString, string RedeployID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, RedeployID, ref errorMessage);
        }

        /// <summary>For tests only (the client never calls it): adds a line to a transfer and posts it.</summary>
        [WebMethod]
        public bool InsertRedeployDetailForTest(string UserInfoString, string RedeployID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.InsertLine(UserInfoString, RedeployID, "单内序号 = " + Number, "第" + Number + "行", ref errorMessage, r =>
                {
                    r["单内序号"] = Number;
                    r["商品内码"] = merchandiseID;
                    r["商品名称"] = merchandiseName;
                    r["计量单位"] = Unit;
                    r["调拨数量"] = Amount;
                });
        }

        internal static bool SameWarehouse(string from, string to, ref string errorMessage)
        {
            if (!string.Equals(from, to, StringComparison.OrdinalIgnoreCase))
                return false;
            errorMessage = "调出仓库与调入仓库不能相同。";
            return true;
        }

        static void Fill(DataRow r, DateTime date, string from, string to, decimal money, string staff, string memo)
        {
            r["调拨日期"] = date;
            r["调出仓库"] = from;
            r["调入仓库"] = to;
            r["调拨总金额"] = money;
            r["经手人"] = staff;
            r["备注"] = memo;
        }
    }

    /// <summary>Gain/loss bills and their lines (WebServicePAL.asmx), also made from a stock count's differences.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServicePAL : WebService
    {
        static readonly StockBill Bill = StorageBills.PAL;

        [WebMethod]
        public DataSet GetPALList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.List(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetPALAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.AllData(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertPALBaseInfo(string UserInfoString, string PALID, DateTime PALDate, string Warehouse, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, PALID, ref errorMessage, r => Fill(r, PALDate, Warehouse, Staff, Memo));
        }

        [WebMethod]
        public bool UpdatePALBaseInfo(string UserInfoString, string PALID, DateTime PALDate, string Warehouse, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, PALID, ref errorMessage, r => Fill(r, PALDate, Warehouse, Staff, Memo));
        }

        [WebMethod]
        public string NewPALID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool PALIDExist(string UserInfoString, string PALID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, PALID);
        }

        [WebMethod]
        public bool DeletePAL(string UserInfoString, string PALID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, PALID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetPALDetailList(string UserInfoString, string PALID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.LineList(UserInfoString, PALID);
        }

        [WebMethod]
        public bool InsertPALDetail(string UserInfoString, string PALID, int Number, string Category, string merchandiseID, string merchandiseName, string Unit, decimal ProfitAmount, decimal LostAmount, string Reason, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.InsertLine(UserInfoString, PALID, "单内序号 = " + Number, "第" + Number + "行", ref errorMessage,
                    r => FillLine(r, Number, Category, merchandiseID, merchandiseName, Unit, ProfitAmount, LostAmount, Reason));
        }

        [WebMethod]
        public bool UpdatePALDetail(string UserInfoString, string PALID, int Number, string Category, string merchandiseID, string merchandiseName, string Unit, decimal ProfitAmount, decimal LostAmount, string Reason, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.UpdateLine(UserInfoString, PALID, "单内序号 = " + Number, "第" + Number + "行", ref errorMessage,
                    r => FillLine(r, Number, Category, merchandiseID, merchandiseName, Unit, ProfitAmount, LostAmount, Reason));
        }

        [WebMethod]
        public bool DeletePALDetail(string UserInfoString, string PALID, int Number, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.DeleteLine(UserInfoString, PALID, "单内序号 = " + Number, "第" + Number + "行", ref errorMessage);
        }

        /// <summary>
        /// Makes a new gain/loss bill (its ID in PALID) from the stock count's lines of the given
        /// items (IDs and names joined with backslashes): a gain for a 盈亏数量 above 0, a loss
        /// for one below (items without a difference give no line), dated, placed and handled as
        /// the count; those count lines become posted (记账状态 是).
        /// </summary>
        [WebMethod]
        public bool AddFromCheckStorage(string UserInfoString, string AutoGenerateFromCheckStorageID, string TempMerchandiseIDs, string TempMerchandiseNames, ref string PALID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                StockBill counts = StorageBills.CheckStorage;
                DataRow count = counts.Find(userID, AutoGenerateFromCheckStorageID);
                if (count == null)
                {
                    errorMessage = counts.NotFound(AutoGenerateFromCheckStorageID);
                    return false;
                }
                string[] ids = TempMerchandiseIDs.Split('\\'), names = TempMerchandiseNames.Split('\\');
                DataRow[] lines = ids.Select(item => counts.LinesOf(userID, AutoGenerateFromCheckStorageID, "商品内码 = " + Store.Quote(item.Trim())).FirstOrDefault()).ToArray();
                int missing = Array.IndexOf(lines, null);
                if (missing >= 0)
                {
                    errorMessage = "盘点表“" + AutoGenerateFromCheckStorageID + "”中没有商品“" + ids[missing] + "”。";
                    return false;
                }
                if (lines.All(l => (decimal)l["盈亏数量"] == 0))
                {
                    errorMessage = "所选商品没有盘点盈亏。";
                    return false;
                }
                string id = Bill.NewID(UserInfoString);
                if (!Bill.Insert(UserInfoString, id, ref errorMessage, r =>
                {
                    Fill(r, (DateTime)count["盘点日期"], count["仓库"].ToString(), count["经手人"].ToString(), "由盘点表“" + count["盘点表编号"] + "”生成");
                    r["盘点表编号"] = count["盘点表编号"];
                }))
                    return false;
                int number = 0;
                for (int i = 0; i < lines.Length; i++)
                {
                    decimal difference = (decimal)lines[i]["盈亏数量"];
                    lines[i]["记账状态"] = "是";
                    if (difference != 0)
                        Bill.InsertLine(UserInfoString, id, "单内序号 = " + ++number, "", ref errorMessage, r => FillLine(r, number, "盘点",
                            lines[i]["商品内码"].ToString(), i < names.Length ? names[i] : lines[i]["商品名称"].ToString(), lines[i]["计量单位"].ToString(),
                            Math.Max(difference, 0), Math.Max(-difference, 0), "盘点盈亏"));
                }
                Store.Save(userID);
                PALID = id;
                return true;
            }
        }

        /// <summary>
        /// Takes one line (number Number, of the item) out of a gain/loss bill made from the stock
        /// count, numbers the rest again and posts the bill again; the count's line of that item is
        /// no longer posted (记账状态 否).
        /// </summary>
        [WebMethod]
        public bool ClearPALDetailFromCheckStorage(string UserInfoString, string Warehouse, string CheckStorageID, string merchandiseID, string PALID, int Number, DateTime PALDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (!Bill.DeleteLine(UserInfoString, PALID, "单内序号 = " + Number + " AND 商品内码 = " + Store.Quote(merchandiseID), "第" + Number + "行商品“" + merchandiseID + "”", ref errorMessage))
                    return false;
                foreach (DataRow line in StorageBills.CheckStorage.LinesOf(userID, CheckStorageID, "商品内码 = " + Store.Quote(merchandiseID)))
                    line["记账状态"] = "否";
                Store.Save(userID);
                return true;
            }
        }

        static void Fill(DataRow r, DateTime date, string warehouse, string staff, string memo)
        {
            r["日期"] = date;
            r["仓库"] = warehouse;
            r["经手人"] = staff;
            r["说明"] = memo;
        }

        static void FillLine(DataRow r, int number, string category, string merchandiseID, string merchandiseName, string unit, decimal profit, decimal lost, string reason)
        {
            r["单内序号"] = number;
            r["盈亏种类"] = category;
            r["商品内码"] = merchandiseID;
            r["商品名称"] = merchandiseName;
            r["计量单位"] = unit;
            r["报盈数量"] = profit;
            r["报亏数量"] = lost;
            r["盈亏原因"] = reason;
        }
    }

    /// <summary>
    /// Stock counts (ServiceCheckStorage.asmx): sheets with one line per item (book quantity,
    /// counted quantity, difference, count and posting states). A count posts no stock itself;
    /// see WebServicePAL.AddFromCheckStorage.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceCheckStorage : WebService
    {
        static readonly StockBill Bill = StorageBills.CheckStorage;

        [WebMethod]
        public DataSet GetCheckStorageList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.List(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetCheckStorageAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.AllData(UserInfoString, FromDate, BeforeDate);
        }

        /// <summary>A new sheet is not posted (记账状态 否).</summary>
        [WebMethod]
        public bool InsertCheckStorageBaseInfo(string UserInfoString, string CheckStorageID, DateTime CheckStorageDate, string Catagory, string Warehouse, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.Insert(UserInfoString, CheckStorageID, ref errorMessage, r =>
                {
                    r["盘点日期"] = CheckStorageDate;
                    r["业务类型"] = Catagory;
                    r["仓库"] = Warehouse;
                    r["经手人"] = Staff;
                    r["记账状态"] = "否";
                });
        }

        [WebMethod]
        public bool UpdateCheckStorageBaseInfo(string UserInfoString, string CheckStorageID, DateTime CheckStorageDate, string Type, string Vendor, decimal Money, string State, decimal PaiedMoney, string Account, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.Update(UserInfoString, CheckStorageID, ref errorMessage, r =>
                {
                    r["盘点日期"] = CheckStorageDate;
                    r["业务类型"] = Type;
                    r["供货商"] = Vendor;
                    r["总金额"] = Money;
                    r["结算状态"] = State;
                    r["付款金额"] = PaiedMoney;
                    r["货款支出账户"] = Account;
                    r["经手人"] = Staff;
                });
        }

        [WebMethod]
        public string NewCheckStorageID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool CheckStorageIDExist(string UserInfoString, string CheckStorageID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, CheckStorageID);
        }

        [WebMethod]
        public bool DeleteCheckStorage(string UserInfoString, string CheckStorageID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, CheckStorageID, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateCheckStorageAccountState(string UserInfoString, string CheckStorageID, string State, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, CheckStorageID, ref errorMessage, r => r["记账状态"] = State);
        }

        [WebMethod]
        public DataSet GetCheckStorageDetailList(string UserInfoString, string checkStorageID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.LineList(UserInfoString, checkStorageID);
        }

        [WebMethod]
        public bool AddCheckStorageDetail(string UserInfoString, string CheckStorageID, string WarehouseName, string merchandiseID, string merchandiseName, string Unit, decimal Balance, decimal Amount, decimal DiffAmount, string CheckState, string AccountState, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.InsertLine(UserInfoString, CheckStorageID, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage, r =>
                {
                    r["仓库"] = WarehouseName;
                    r["商品内码"] = merchandiseID;
                    Fill(r, merchandiseName, Balance, Amount, DiffAmount, CheckState, AccountState);
                    r["计量单位"] = Unit;
                });
        }

        [WebMethod]
        public bool UpdateCheckStorageDetail(string UserInfoString, string CheckStorageID, string merchandiseID, string merchandiseName, decimal countAmount, decimal Amount, decimal DiffAmount, string CheckState, string AccountState, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.UpdateLine(UserInfoString, CheckStorageID, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage,
                    r => Fill(r, merchandiseName, countAmount, Amount, DiffAmount, CheckState, AccountState));
        }

        /// <summary>Adds to the counted quantity, and so to the difference.</summary>
        [WebMethod]
        public bool UpdateCheckStorageDetailAddAmount(string UserInfoString, string CheckStorageID, string merchandiseID, decimal addAmount, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.UpdateLine(UserInfoString, CheckStorageID, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage, r =>
                {
                    r["盘点数量"] = (decimal)r["盘点数量"] + addAmount;
                    r["盈亏数量"] = (decimal)r["盈亏数量"] + addAmount;
                });
        }

        [WebMethod]
        public bool UpdateDetailAccounttingState(string UserInfoString, string CheckStorageID, string merchandiseID, string State, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.UpdateLine(UserInfoString, CheckStorageID, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage, r => r["记账状态"] = State);
        }

        [WebMethod]
        public bool DeleteCheckStorageDetail(string UserInfoString, string CheckStorageID, string merchandiseID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.DeleteLine(UserInfoString, CheckStorageID, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage);
        }

        // Items as the client matches them: trimmed (and, as DataTable filters are, case-free).
        static string Item(string merchandiseID)
        {
            return "商品内码 = " + Store.Quote((merchandiseID ?? "").Trim());
        }

        static void Fill(DataRow r, string name, decimal balance, decimal amount, decimal difference, string checkState, string accountState)
        {
            r["商品名称"] = name;
            r["账面数量"] = balance;
            r["盘点数量"] = amount;
            r["盈亏数量"] = difference;
            r["盘点状态"] = checkState;
            r["记账状态"] = accountState;
        }
    }

    /// <summary>
    /// Opening stock (WebServiceInitStorageBalance.asmx): one table per warehouse and its item
    /// lines; a line goes into stock (期初) once it is posted (InitStorageBalanceDetailAccountting,
    /// 记账状态 是), and follows every later change of it.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceInitStorageBalance : WebService
    {
        static readonly StockBill Bill = StorageBills.Opening;

        [WebMethod]
        public DataSet GetInitStorageBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.All(UserInfoString);
        }

        [WebMethod]
        public bool InsertInitStorageBalanceBaseInfo(string UserInfoString, string WarehouseName, DateTime InitStorageBalanceDate, string Staff, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, WarehouseName, ref errorMessage, r => Fill(r, InitStorageBalanceDate, Staff));
        }

        [WebMethod]
        public bool UpdateInitStorageBalanceBaseInfo(string UserInfoString, string WarehouseName, DateTime InitStorageBalanceDate, string Staff, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, WarehouseName, ref errorMessage, r => Fill(r, InitStorageBalanceDate, Staff));
        }

        [WebMethod]
        public bool WarehouseNameExist(string UserInfoString, string WarehouseName, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, WarehouseName);
        }

        [WebMethod]
        public bool DeleteInitStorageBalance(string UserInfoString, string WarehouseName, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, WarehouseName, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetInitStorageBalanceDetailList(string UserInfoString, string warehouseName, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.LineList(UserInfoString, warehouseName);
        }

        /// <summary>A new line is not posted (记账状态 否).</summary>
        [WebMethod]
        public bool InsertMerchandiseInit(string UserInfoString, string WarehouseName, DateTime InitDate, string merchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.InsertLine(UserInfoString, WarehouseName, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage, r =>
                {
                    r["商品内码"] = merchandiseID;
                    r["记账状态"] = "否";
                    FillLine(r, InitDate, MerchandiseName, Unit, Price, Amount);
                });
        }

        [WebMethod]
        public bool UpdateMerchandiseInit(string UserInfoString, string WarehouseName, DateTime InitDate, string merchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.UpdateLine(UserInfoString, WarehouseName, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage,
                    r => FillLine(r, InitDate, MerchandiseName, Unit, Price, Amount));
        }

        [WebMethod]
        public bool DeleteMerchandiseInit(string UserInfoString, string WarehouseName, string merchandiseID, string MerchandiseName, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.DeleteLine(UserInfoString, WarehouseName, Item(merchandiseID), "商品“" + merchandiseID + "”", ref errorMessage);
        }

        [WebMethod]
        public bool DeleteInitStorageBalanceDetail(string UserInfoString, string WarehouseName, string merchandiseID, string merchandiseName, ref string errorMessage)
        {
            return DeleteMerchandiseInit(UserInfoString, WarehouseName, merchandiseID, merchandiseName, ref errorMessage);
        }

        /// <summary>Posts the item's opening stock with these figures (adding its line when it has none).</summary>
        [WebMethod]
        public bool InitStorageBalanceDetailAccountting(string UserInfoString, string WarehouseName, DateTime InitDate, string merchandiseID, string MerchandiseName, decimal Price, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                Action<DataRow> post = r =>
                {
                    r["记账状态"] = "是";
                    FillLine(r, InitDate, MerchandiseName, r["计量单位"].ToString(), Price, Amount);
                };
                if (Bill.LinesOf(Store.UserID(UserInfoString), WarehouseName, Item(merchandiseID)).Length > 0)
                    return Bill.UpdateLine(UserInfoString, WarehouseName, Item(merchandiseID), "", ref errorMessage, post);
                return Bill.InsertLine(UserInfoString, WarehouseName, Item(merchandiseID), "", ref errorMessage, r =>
                {
                    r["商品内码"] = merchandiseID;
                    post(r);
                });
            }
        }

        static string Item(string merchandiseID)
        {
            return "商品内码 = " + Store.Quote((merchandiseID ?? "").Trim());
        }

        static void Fill(DataRow r, DateTime date, string staff)
        {
            r["初始化日期"] = date;
            r["经手人"] = staff;
        }

        static void FillLine(DataRow r, DateTime date, string name, string unit, decimal price, decimal amount)
        {
            r["初始化日期"] = date;
            r["商品名称"] = name;
            r["计量单位"] = unit;
            r["单价"] = price;
            r["数量"] = amount;
        }
    }

    /// <summary>Consumable requisitions (WebServiceExpendable.asmx): their lines go out of the bill's warehouse.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceExpendable : WebService
    {
        static readonly StockBill Bill = StorageBills.Expendable;

        [WebMethod]
        public DataSet GetExpendableList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.List(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetExpendableAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.AllData(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertExpendableBaseInfo(string UserInfoString, string ExpendableID, DateTime ExpendableDate, string Warehouse, string Staff, string memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, ExpendableID, ref errorMessage, r => Fill(r, ExpendableDate, Warehouse, Staff, memo));
        }

        [WebMethod]
        public bool UpdateExpendableBaseInfo(string UserInfoString, string ExpendableID, DateTime ExpendableDate, string Warehouse, string Staff, string memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, ExpendableID, ref errorMessage, r => Fill(r, ExpendableDate, Warehouse, Staff, memo));
        }

        [WebMethod]
        public string NewExpendableID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool ExpendableIDExist(string UserInfoString, string ExpendableID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, ExpendableID);
        }

        [WebMethod]
        public bool DeleteExpendable(string UserInfoString, string ExpendableID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, ExpendableID, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetExpendableDetailList(string UserInfoString, string ExpendableID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.LineList(UserInfoString, ExpendableID);
        }

        [WebMethod]
        public bool InsertExpendableDetail(string UserInfoString, string ExpendableID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.InsertLine(UserInfoString, ExpendableID, "单内序号 = " + Number, "第" + Number + "行", ref errorMessage,
                    r => FillLine(r, Number, merchandiseID, merchandiseName, Unit, Amount));
        }

        [WebMethod]
        public bool UpdateExpendableDetail(string UserInfoString, string ExpendableID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
                return Bill.UpdateLine(UserInfoString, ExpendableID, "单内序号 = " + Number, "第" + Number + "行", ref errorMessage,
                    r => FillLine(r, Number, merchandiseID, merchandiseName, Unit, Amount));
        }

        [WebMethod]
        public bool DeleteExpendableDetail(string UserInfoString, string ExpendableID, int Number, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.DeleteLine(UserInfoString, ExpendableID, "单内序号 = " + Number, "第" + Number + "行", ref errorMessage);
        }

        static void Fill(DataRow r, DateTime date, string warehouse, string staff, string memo)
        {
            r["领用日期"] = date;
            r["仓库"] = warehouse;
            r["领用人"] = staff;
            r["备注"] = memo;
        }

        static void FillLine(DataRow r, int number, string merchandiseID, string merchandiseName, string unit, decimal amount)
        {
            r["单内序号"] = number;
            r["商品内码"] = merchandiseID;
            r["商品名称"] = merchandiseName;
            r["计量单位"] = unit;
            r["领用数量"] = amount;
        }
    }
}
