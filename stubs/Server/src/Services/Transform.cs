using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the goods-transform service (WebServiceMerchandiseTransform.asmx): transform
    /// bills (变幻单基本信息) whose lines (变幻单明细信息) are materials going out (变幻类型 变出) and
    /// products coming in (变入), each side numbered 1, 2, … on its own; and templates
    /// (变幻单模板信息 with 变幻单模板明细信息) saved from a bill's lines. A bill takes its materials
    /// out of their warehouses at the moving average (变幻出库) and puts its products in (变幻入库)
    /// at what the materials cost, shared out by the products' amounts (by their quantities when
    /// the amounts are all 0).
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseTransform : WebService
    {
        const string Out = "变出", In = "变入";

        static readonly LinedGoodsBill Bill = new LinedGoodsBill("变幻单基本信息", "变幻单明细信息", "变幻单", "BHD",
            new[] { "变幻单编号", "变幻日期:DateTime", "经手人", "备注" },
            new[] { "变幻单编号", "单内序号:Int32", "变幻类型", "仓库", "商品内码", "商品名称", "计量单位", "单价:Decimal", "数量:Decimal", "金额:Decimal",
                "建议价:Decimal" });

        internal static readonly LinedGoodsBill Model = new LinedGoodsBill("变幻单模板信息", "变幻单模板明细信息", "变幻单模板", "BHMB",
            new[] { "模板编号", "模板名称", "备注" },
            new[] { "模板编号", "单内序号:Int32", "变幻类型", "仓库", "商品内码", "商品名称", "计量单位", "单价:Decimal", "数量:Decimal", "金额:Decimal" });

        static string Side(string type)
        {
            return "变幻类型 = " + Store.Quote(type ?? "");
        }

        static decimal Number(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0 : (decimal)row[column];
        }

        /// <summary>Rewrites the bill's journal lines: materials out, products in at the materials' cost.</summary>
        static void Post(string userID, DataRow bill)
        {
            string id = bill["变幻单编号"].ToString(), staff = bill["经手人"].ToString(), summary = bill["备注"].ToString();
            DateTime date = (DateTime)bill["变幻日期"];
            Ledger.Remove(userID, id);
            decimal cost = 0;
            foreach (DataRow line in Bill.LinesOf(userID, id, Side(Out)))
                cost += Ledger.StockOut(userID, id, line["商品内码"].ToString(), line["仓库"].ToString(), date, "变幻出库", summary, Number(line, "数量"), staff);
            DataRow[] products = Bill.LinesOf(userID, id, Side(In));
            string weight = products.Sum(l => Number(l, "金额")) != 0 ? "金额" : "数量";
            decimal total = products.Sum(l => Number(l, weight)), left = cost;
            for (int i = 0; i < products.Length; i++)
            {
                decimal share = i == products.Length - 1 ? left : total == 0 ? 0 : Math.Round(cost * Number(products[i], weight) / total, 2);
                left -= share;
                Ledger.StockIn(userID, id, products[i]["商品内码"].ToString(), products[i]["仓库"].ToString(), date, "变幻入库", summary,
                    Number(products[i], "数量"), share, staff);
            }
        }

        static bool Done(string userID, DataRow bill)
        {
            Post(userID, bill);
            Store.Save(userID);
            return true;
        }

        static string CheckType(string type)
        {
            return type == Out || type == In ? "" : "变幻类型只能是“变出”或“变入”。";
        }

        [WebMethod]
        public bool ChangeOriginalWithTarget(string UserInfoString, string TransformID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Bill.Existing(userID, TransformID, ref errorMessage);
                if (bill == null)
                    return false;
                foreach (DataRow line in Bill.LinesOf(userID, TransformID))
                    line["变幻类型"] = line["变幻类型"].ToString() == In ? Out : In;
                return Done(userID, bill);
            }
        }

        /// <summary>
        /// Replaces the bill's lines with the template's, their quantities and amounts times
        /// UseModelAmount; with UseType "反向" the template's sides are swapped (its products go
        /// out, its materials come in). An empty ModelID (the client's empty template) leaves the
        /// bill without lines.
        /// </summary>
        [WebMethod]
        public bool ChangeTransformDetialWithModel(string UserInfoString, string TransformID, string ModelID, string UseType, decimal UseModelAmount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Bill.Existing(userID, TransformID, ref errorMessage);
                if (bill == null)
                    return false;
                DataRow[] lines = new DataRow[0];
                if (!string.IsNullOrEmpty(ModelID))
                {
                    if (Model.Existing(userID, ModelID, ref errorMessage) == null)
                        return false;
                    if (UseModelAmount <= 0)
                    {
                        errorMessage = "模板的使用数量必须大于0。";
                        return false;
                    }
                    lines = Model.LinesOf(userID, ModelID);
                }
                foreach (DataRow line in Bill.LinesOf(userID, TransformID))
                    line.Table.Rows.Remove(line);
                int[] next = { 1, 1 };
                foreach (DataRow line in lines)
                {
                    string type = line["变幻类型"].ToString();
                    if (UseType == "反向")
                        type = type == In ? Out : In;
                    int side = type == Out ? 0 : 1;
                    Bill.InsertLine(userID, TransformID, next[side]++, Side(type), ref errorMessage, type, line["仓库"], line["商品内码"], line["商品名称"],
                        line["计量单位"], Number(line, "单价"), Number(line, "数量") * UseModelAmount, Math.Round(Number(line, "金额") * UseModelAmount, 2), 0m);
                }
                return Done(userID, bill);
            }
        }

        [WebMethod]
        public bool DeleteTransform(string UserInfoString, string TransformID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Bill.Existing(userID, TransformID, ref errorMessage);
                if (bill == null)
                    return false;
                Bill.Remove(userID, bill);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes a line; the later lines of its side move up, as the client renumbers them.</summary>
        [WebMethod]
        public bool DeleteTransformDetail(string UserInfoString, string TransformID, int Number, string TransformType, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = Bill.ExistingLine(userID, TransformID, Number, Side(TransformType), ref errorMessage);
                if (line == null)
                    return false;
                line.Table.Rows.Remove(line);
                Bill.Renumber(userID, TransformID, Side(TransformType), null);
                return Done(userID, Bill.Find(userID, TransformID));
            }
        }

        [WebMethod]
        public bool DeleteTransformModel(string UserInfoString, string ModelID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow model = Model.Existing(userID, ModelID, ref errorMessage);
                if (model == null)
                    return false;
                Model.Remove(userID, model);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public DataSet GetTransformAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.AllData(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        /// <summary>
        /// The bill's lines, materials first; 建议价 is what each item costs in its warehouse at the
        /// end of transformDate (the moving average, leaving this bill out).
        /// </summary>
        [WebMethod]
        public DataSet GetTransformDetailList(string UserInfoString, string TransformID, DateTime transformDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataSet result = Store.Result(Bill.Lines(userID), Bill.LinesOf(userID, TransformID, Side(Out)).Concat(Bill.LinesOf(userID, TransformID, Side(In))));
                foreach (DataRow line in result.Tables[0].Rows)
                    line["建议价"] = StorageFigures.UnitCost(userID, line["商品内码"].ToString(), line["仓库"].ToString(), transformDate, TransformID);
                return result;
            }
        }

        [WebMethod]
        public DataSet GetTransformList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.List(Store.UserID(UserInfoString), FromDate, BeforeDate);
        }

        [WebMethod]
        public DataSet GetTransformModelList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable models = Model.Rows(Store.UserID(UserInfoString));
                return Store.Result(models, models.Select("", "模板编号"));
            }
        }

        [WebMethod]
        public bool InsertTransformBaseInfo(string UserInfoString, string TransformID, DateTime TransformDate, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Bill.Insert(userID, TransformID, ref errorMessage, TransformDate, Staff, Memo);
                return bill != null && Done(userID, bill);
            }
        }

        [WebMethod]
        public bool InsertTransformDetail(string UserInfoString, string TransformID, int Number, string TransformType, string warehouse, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = CheckType(TransformType);
                if (errorMessage != "" || Bill.InsertLine(userID, TransformID, Number, Side(TransformType), ref errorMessage,
                    TransformType, warehouse, merchandiseID, merchandiseName, Unit, Price, Amount, Money, 0m) == null)
                    return false;
                return Done(userID, Bill.Find(userID, TransformID));
            }
        }

        [WebMethod]
        public string NewTransformID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(Store.UserID(UserInfoString));
        }

        /// <summary>Saves the bill's lines as a new template under a name no template has yet, and answers its ID.</summary>
        [WebMethod]
        public bool SaveAsTransformModel(string UserInfoString, string TransformID, string ModelName, string Memo, ref string ModelID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Bill.Existing(userID, TransformID, ref errorMessage) == null)
                    return false;
                DataRow[] lines = Bill.LinesOf(userID, TransformID);
                if (string.IsNullOrEmpty(ModelName))
                    errorMessage = "模板名称不能为空。";
                else if (Model.Rows(userID).Select("模板名称 = " + Store.Quote(ModelName)).Length > 0)
                    errorMessage = "模板“" + ModelName + "”已存在。";
                else if (lines.Length == 0)
                    errorMessage = "变幻单“" + TransformID + "”没有商品，不能保存为模板。";
                if (errorMessage != "")
                    return false;
                ModelID = Model.NewID(userID);
                Model.Insert(userID, ModelID, ref errorMessage, ModelName, Memo);
                foreach (DataRow line in lines)
                    Model.InsertLine(userID, ModelID, (int)line["单内序号"], Side(line["变幻类型"].ToString()), ref errorMessage, line["变幻类型"], line["仓库"],
                        line["商品内码"], line["商品名称"], line["计量单位"], line["单价"], line["数量"], line["金额"]);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool TransformIDExist(string UserInfoString, string TransformID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Find(Store.UserID(UserInfoString), TransformID) != null;
        }

        [WebMethod]
        public bool UpdateTransformBaseInfo(string UserInfoString, string TransformID, DateTime TransformDate, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow bill = Bill.Update(userID, TransformID, ref errorMessage, TransformDate, Staff, Memo);
                return bill != null && Done(userID, bill);
            }
        }

        [WebMethod]
        public bool UpdateTransformDetail(string UserInfoString, string TransformID, int Number, string TransformType, string warehouse, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = Bill.ExistingLine(userID, TransformID, Number, Side(TransformType), ref errorMessage);
                if (line == null)
                    return false;
                Bill.FillLine(line, new object[] { TransformType, warehouse, merchandiseID, merchandiseName, Unit, Price, Amount, Money, 0m });
                return Done(userID, Bill.Find(userID, TransformID));
            }
        }
    }
}
