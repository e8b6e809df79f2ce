using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// Stands in for the goods and goods-category service (WebServiceMerchandiseInfo.asmx).
    /// Goods live in 商品基本信息 (商品内码 is the server's number for a product; 商品类别 holds its
    /// category code), categories in 商品类别信息. A category code is its parent's code plus a
    /// 4-digit segment ("P0001", "P00010001"; top-level codes of a head store start with "P"), and
    /// its 分类全称 is the parent's full name, " - ", its own name.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseInfo : WebService
    {
        // 用户编号 comes first (Store.Table) and 商品内码 second: the client matches rows by column 1.
        internal static readonly string[] MerchandiseColumns = { "商品内码", "商品名称", "商品编号", "商品类别", "计量单位",
            "尺码", "颜色", "规格", "型号", "厂商", "品牌", "条形码", "店内码", "助记码", "销售状态", "零售价:Decimal",
            "最低售价:Decimal", "参考进价:Decimal", "积分单价:Decimal", "积分比率:Decimal", "是否积分", "是否为赠品",
            "抵扣积分:Decimal", "是否管理序列号", "是否称重", "PLU", "服务类商品", "图片位置", "可拆", "主子类别",
            "预警数量:Decimal", "是否预警库存数量", "是否正在经营", "总库存数量:Decimal", "说明" };

        // The tree's root node name, which the client may send as "no parent".
        private const string RootName = "商品分类";
        private const string NotSale = "暂不销售";

        internal static DataTable Merchandise(string userID)
        {
            return Store.Table(userID, "商品基本信息", MerchandiseColumns);
        }

        internal static DataTable Categories(string userID)
        {
            return Store.Table(userID, "商品类别信息", "类别编号", "商品类别", "分类全称", "说明");
        }

        private static DataRow ByID(DataTable goods, string merchandiseID)
        {
            return goods.Select("商品内码 = " + Store.Quote(merchandiseID ?? "")).FirstOrDefault();
        }

        // Name and code as the client compares them: case-free.
        private static DataRow ByNameCode(DataTable goods, string name, string code)
        {
            return goods.Select("商品名称 = " + Store.Quote(name ?? "") + " AND 商品编号 = " + Store.Quote(code ?? "")).FirstOrDefault();
        }

        private static DataRow CategoryByCode(DataTable categories, string code)
        {
            return categories.Select("类别编号 = " + Store.Quote(code ?? "")).FirstOrDefault();
        }

        private static bool IsRoot(string code)
        {
            return string.IsNullOrEmpty(code) || code == RootName;
        }

        private static string ParentCode(string code)
        {
            return code.Length > 5 ? code.Substring(0, code.Length - 4) : "";
        }

        /// <summary>The next free code under a parent ("" or the root name: top level), as the client makes it.</summary>
        private static string NewCategoryCode(DataTable categories, string parentCode, string userInfoString)
        {
            if (IsRoot(parentCode))
                parentCode = new ClassUserInfo(userInfoString).ChainStoreCategory == "总店" ? "P" : "";
            int max = 0;
            foreach (DataRow row in categories.Rows)
            {
                string code = row["类别编号"].ToString();
                int number;
                if (code.Length == parentCode.Length + 4 && code.StartsWith(parentCode, StringComparison.Ordinal)
                    && int.TryParse(code.Substring(parentCode.Length), out number))
                    max = Math.Max(max, number);
            }
            return parentCode + (max + 1).ToString("0000");
        }

        private static IEnumerable<DataRow> InSubtree(DataTable table, string column, string code)
        {
            return table.Select().Where(r => r[column].ToString().StartsWith(code, StringComparison.Ordinal));
        }

        /// <summary>
        /// Gives a category and everything under it a new code and full name, and moves its goods
        /// along with it.
        /// </summary>
        private static void Recode(string userID, DataRow category, string newCode, string newFullName)
        {
            string oldCode = category["类别编号"].ToString();
            string oldFullName = category["分类全称"].ToString();
            DataTable categories = Categories(userID);
            foreach (DataRow row in InSubtree(categories, "类别编号", oldCode).ToList())
            {
                string fullName = row["分类全称"].ToString();
                row["类别编号"] = newCode + row["类别编号"].ToString().Substring(oldCode.Length);
                row["分类全称"] = fullName.StartsWith(oldFullName, StringComparison.Ordinal) ? newFullName + fullName.Substring(oldFullName.Length) : fullName;
            }
            foreach (DataRow row in InSubtree(Merchandise(userID), "商品类别", oldCode).ToList())
                row["商品类别"] = newCode + row["商品类别"].ToString().Substring(oldCode.Length);
        }

        private static string FullNameUnder(DataTable categories, string parentCode, string name)
        {
            DataRow parent = IsRoot(parentCode) ? null : CategoryByCode(categories, parentCode);
            return parent == null ? name : parent["分类全称"] + " - " + name;
        }

        private static bool FullNameTaken(DataTable categories, string fullName, DataRow except)
        {
            return categories.Select("分类全称 = " + Store.Quote(fullName)).Any(r => r != except);
        }

        /// <summary>
        /// A product that bills or other records name (a 商品内码 in another table) or that has
        /// stock can only be disabled, not deleted.
        /// </summary>
        private static bool InUse(string userID, DataRow product)
        {
            if (product["总库存数量"] != DBNull.Value && (decimal)product["总库存数量"] != 0)
                return true;
            string id = product["商品内码"].ToString();
            foreach (DataTable table in Store.User(userID).Tables)
                if (table.TableName != "商品基本信息" && table.Columns.Contains("商品内码")
                    && table.Select("商品内码 = " + Store.Quote(id)).Length > 0)
                    return true;
            return false;
        }

        private static string NewMerchandiseID(DataTable goods)
        {
            int max = 0, number;
            foreach (DataRow row in goods.Rows)
                if (int.TryParse(row["商品内码"].ToString(), out number))
                    max = Math.Max(max, number);
            return (max + 1).ToString();
        }

        // The first table of the user's data holding all the given columns (lists other services keep).
        private static DataTable TableWith(string userID, params string[] columns)
        {
            return Store.User(userID).Tables.Cast<DataTable>().FirstOrDefault(t => columns.All(c => t.Columns.Contains(c)));
        }

        private static DataSet ListOf(string userID, string column)
        {
            DataTable table = TableWith(userID, column, "说明");
            if (table != null)
                return Store.Result(table, table.Select("", column));
            DataTable empty = new DataTable("Table");
            empty.Columns.Add("用户编号");
            empty.Columns.Add(column);
            empty.Columns.Add("说明");
            return Store.Result(empty, new DataRow[0]);
        }

        [WebMethod]
        public DataSet GetMerchandiseList(string UserInfoString, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable goods = Merchandise(Store.UserID(UserInfoString));
                return Store.Result(goods, goods.Select("是否正在经营 LIKE " + Store.Quote(State ?? "") + " AND 销售状态 <> '" + NotSale + "'",
                    "商品编号, 商品名称"));
            }
        }

        [WebMethod]
        public DataSet LoadNotSaleMerchandiseList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable goods = Merchandise(Store.UserID(UserInfoString));
                return Store.Result(goods, goods.Select("是否正在经营 = '是' AND 销售状态 = '" + NotSale + "'", "商品编号, 商品名称"));
            }
        }

        [WebMethod]
        public DataSet GetAllUnitFromMerchandiseList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable units = new DataTable("计量单位");
                units.Columns.Add("计量单位");
                foreach (string unit in Merchandise(Store.UserID(UserInfoString)).Select("是否正在经营 = '是'")
                    .Select(r => r["计量单位"].ToString()).Where(u => u != "").Distinct().OrderBy(u => u, StringComparer.Ordinal))
                    units.Rows.Add(unit);
                DataSet result = new DataSet();
                result.Tables.Add(units);
                return result;
            }
        }

        /// <summary>
        /// The goods with their lists: the return value holds every product (in operation or not),
        /// MerchandiseListDS those in operation and for sale, the attribute lists whatever the user's
        /// unit, colour, vendor, size, brand, model and specification lists hold.
        /// </summary>
        [WebMethod]
        public DataSet LoadAllMerchandiseInfo(string UserInfoString, ref DataSet MerchandiseListDS, ref DataSet CategoryListDS, ref DataSet MerchandiseUnitListDS, ref DataSet MerchandiseColorListDS, ref DataSet MerchandiseVendorListDS, ref DataSet MerchandiseSizeListDS, ref DataSet MerchandiseBandListDS, ref DataSet MerchandiseModelListDS, ref DataSet MerchandiseSpecificationListDS, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable goods = Merchandise(userID);
                MerchandiseListDS = GetMerchandiseList(UserInfoString, "是", ref errorMessage);
                CategoryListDS = GetMerchandiseCategory(UserInfoString, ref errorMessage);
                MerchandiseUnitListDS = ListOf(userID, "商品计量单位");
                MerchandiseColorListDS = ListOf(userID, "商品颜色");
                MerchandiseVendorListDS = ListOf(userID, "商品厂商");
                MerchandiseSizeListDS = ListOf(userID, "商品尺码");
                MerchandiseBandListDS = ListOf(userID, "商品品牌");
                MerchandiseModelListDS = ListOf(userID, "商品型号");
                MerchandiseSpecificationListDS = ListOf(userID, "商品规格");
                return Store.Result(goods, goods.Select("", "商品编号, 商品名称"));
            }
        }

        /// <summary>"是" or "否" (the product's 是否正在经营) when a product has this name and code, else "".</summary>
        [WebMethod]
        public string GetMerchandiseState(string UserInfoString, string merchandiseName, string merchandiseCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow product = ByNameCode(Merchandise(Store.UserID(UserInfoString)), merchandiseName, merchandiseCode);
                return product == null ? "" : product["是否正在经营"].ToString();
            }
        }

        /// <summary>
        /// The price this customer paid for the product on the latest sales bill that has it; with
        /// no such bill, 0 (the client then uses the member or retail price).
        /// </summary>
        [WebMethod]
        public decimal GetMerchandiseTrackPrice(string UserInfoString, string merchandiseID, string customer, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow product = ByID(Merchandise(userID), merchandiseID);
                if (product == null)
                {
                    errorMessage = "该商品不存在。";
                    return 0;
                }
                DataSet data = Store.User(userID);
                if (data.Tables.Contains("销售单基本信息") && data.Tables.Contains("销售单详细信息"))
                {
                    DataTable bills = data.Tables["销售单基本信息"], lines = data.Tables["销售单详细信息"];
                    if (new[] { "销售单编号", "顾客", "销售日期" }.All(bills.Columns.Contains)
                        && new[] { "销售单编号", "商品内码", "销售单价" }.All(lines.Columns.Contains))
                    {
                        // Returns (业务类型 退货) are not prices paid.
                        string notReturn = bills.Columns.Contains("业务类型") ? " AND 业务类型 <> '退货'" : "";
                        var paid = from bill in bills.Select("顾客 = " + Store.Quote(customer ?? "") + notReturn)
                                   from line in lines.Select("商品内码 = " + Store.Quote(merchandiseID) + " AND 销售单编号 = " + Store.Quote(bill["销售单编号"].ToString()))
                                   where line["销售单价"] != DBNull.Value
                                   orderby bill["销售日期"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(bill["销售日期"]) descending,
                                       bill["销售单编号"].ToString() descending
                                   select Convert.ToDecimal(line["销售单价"]);
                        foreach (decimal price in paid)
                            return price;
                    }
                }
                return 0;
            }
        }

        [WebMethod]
        public bool InsertMerchandiseInfo(string UserInfoString, string ShortName, string MerchandiseCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string AlertString, decimal AlertAmount, string AllowApart, string MainSubType, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, ref string MerchandiseID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable goods = Merchandise(userID);
                if (ByNameCode(goods, ShortName, MerchandiseCode) != null)
                {
                    errorMessage = "商品名称和商品编号与已有商品重复。";
                    return false;
                }
                DataRow row = goods.NewRow();
                row["用户编号"] = userID;
                row["商品内码"] = MerchandiseID = NewMerchandiseID(goods);
                row["商品名称"] = ShortName;
                row["商品编号"] = MerchandiseCode;
                row["商品类别"] = Category;
                row["计量单位"] = Unit;
                row["尺码"] = Size;
                row["颜色"] = Color;
                row["规格"] = Specification;
                row["型号"] = Model;
                row["厂商"] = Vendor;
                row["品牌"] = Band;
                row["是否预警库存数量"] = AlertString;
                row["预警数量"] = AlertAmount;
                row["可拆"] = AllowApart;
                row["主子类别"] = MainSubType;
                row["参考进价"] = RefCost;
                row["零售价"] = RetailPrice;
                row["最低售价"] = MinPrice;
                row["是否积分"] = IntegralStateString;
                row["积分单价"] = IntegralPrice;
                row["积分比率"] = IntegralRate;
                row["条形码"] = BarCode;
                row["店内码"] = StorageCode;
                row["助记码"] = AidCode;
                row["是否管理序列号"] = ManageSN;
                row["是否称重"] = weightSellMerchandise;
                row["PLU"] = PLU;
                row["服务类商品"] = serviceMerchandise;
                row["说明"] = Memo;
                row["图片位置"] = PicURL;
                row["销售状态"] = SaleState;
                row["是否正在经营"] = "是";
                row["是否为赠品"] = "否";
                row["抵扣积分"] = 0m;
                row["总库存数量"] = 0m;
                goods.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// Adds one imported product: paraDS's first row, by column name. Its 商品类别 is a category
        /// full name ("食品 - 饮料"); a missing category (and its missing parents) is created. Unless
        /// categoryCode already names an existing category, which then is used.
        /// </summary>
        [WebMethod]
        public bool ImportOneMerchandiseInfo(string UserInfoString, DataSet paraDS, string MerchandiseShowName, ref string MerchandiseID, ref string categoryCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable goods = Merchandise(userID), categories = Categories(userID);
                if (paraDS == null || paraDS.Tables.Count == 0 || paraDS.Tables[0].Rows.Count == 0)
                {
                    errorMessage = "没有要导入的商品。";
                    return false;
                }
                DataRow source = paraDS.Tables[0].Rows[0];
                Func<string, string> text = c => source.Table.Columns.Contains(c) ? source[c].ToString().Trim() : "";
                if (text("商品名称") == "" && text("商品编号") == "")
                {
                    errorMessage = "商品名称与商品编号不能同时为空。";
                    return false;
                }
                if (ByNameCode(goods, text("商品名称"), text("商品编号")) != null)
                {
                    errorMessage = "商品“" + MerchandiseShowName + "”已存在。";
                    return false;
                }
                if (string.IsNullOrEmpty(categoryCode) || CategoryByCode(categories, categoryCode) == null)
                {
                    string parentCode = "", fullName = "";
                    foreach (string part in text("商品类别").Split(new[] { " - " }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()))
                    {
                        fullName = fullName == "" ? part : fullName + " - " + part;
                        DataRow category = categories.Select("分类全称 = " + Store.Quote(fullName)).FirstOrDefault();
                        if (category == null)
                        {
                            category = categories.NewRow();
                            category["用户编号"] = userID;
                            category["类别编号"] = NewCategoryCode(categories, parentCode, UserInfoString);
                            category["商品类别"] = part;
                            category["分类全称"] = fullName;
                            categories.Rows.Add(category);
                        }
                        parentCode = category["类别编号"].ToString();
                    }
                    categoryCode = parentCode;
                }
                DataRow row = goods.NewRow();
                foreach (DataColumn column in goods.Columns)
                    if (source.Table.Columns.Contains(column.ColumnName) && source[column.ColumnName] != DBNull.Value && source[column.ColumnName].ToString() != "")
                        row[column] = column.DataType == typeof(decimal) ? (object)Convert.ToDecimal(source[column.ColumnName]) : source[column.ColumnName].ToString();
                foreach (DataColumn column in goods.Columns)
                    if (column.DataType == typeof(decimal) && row[column] == DBNull.Value)
                        row[column] = 0m;
                row["用户编号"] = userID;
                row["商品内码"] = MerchandiseID = NewMerchandiseID(goods);
                row["商品类别"] = categoryCode;
                row["是否正在经营"] = "是";
                foreach (var preset in new[] { new[] { "销售状态", "正在销售" }, new[] { "主子类别", "主" }, new[] { "是否为赠品", "否" } })
                    if (row[preset[0]].ToString() == "")
                        row[preset[0]] = preset[1];
                goods.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>True when every warehouse name given is one of the user's warehouses.</summary>
        [WebMethod]
        public bool IsExistImportMerchandiseWarehouseInfo(string UserInfoString, string[] arrWarehouseStringArray, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable warehouses = TableWith(Store.UserID(UserInfoString), "仓库简称", "仓库全称");
                string[] missing = (arrWarehouseStringArray ?? new string[0])
                    .Where(name => warehouses == null || warehouses.Select("仓库简称 = " + Store.Quote(name)).Length == 0).ToArray();
                if (missing.Length > 0)
                {
                    errorMessage = "店铺或仓库“" + string.Join("、", missing) + "”不存在。";
                    return false;
                }
                return true;
            }
        }

        [WebMethod]
        public bool UpdateMerchandiseInfo(string UserInfoString, string OldShortName, string ShortName, string OldCode, string newCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string Alertstring, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable goods = Merchandise(userID);
                DataRow row = ByNameCode(goods, OldShortName, OldCode);
                if (row == null)
                {
                    errorMessage = "该商品不存在。";
                    return false;
                }
                DataRow other = ByNameCode(goods, ShortName, newCode);
                if (other != null && other != row)
                {
                    errorMessage = "商品名称和商品编号与已有商品重复。";
                    return false;
                }
                row["商品名称"] = ShortName;
                row["商品编号"] = newCode;
                row["商品类别"] = Category;
                row["计量单位"] = Unit;
                row["尺码"] = Size;
                row["颜色"] = Color;
                row["规格"] = Specification;
                row["型号"] = Model;
                row["厂商"] = Vendor;
                row["品牌"] = Band;
                row["可拆"] = Apart;
                row["是否预警库存数量"] = Alertstring;
                row["预警数量"] = AlertAmount;
                row["参考进价"] = RefCost;
                row["零售价"] = RetailPrice;
                row["最低售价"] = MinPrice;
                row["是否积分"] = IntegralStateString;
                row["积分单价"] = IntegralPrice;
                row["积分比率"] = IntegralRate;
                row["条形码"] = BarCode;
                row["店内码"] = StorageCode;
                row["助记码"] = AidCode;
                row["是否管理序列号"] = ManageSN;
                row["是否称重"] = weightSellMerchandise;
                row["PLU"] = PLU;
                row["服务类商品"] = serviceMerchandise;
                row["说明"] = Memo;
                row["图片位置"] = PicURL;
                row["销售状态"] = SaleState;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Rewrites each product of dsTemp (by 商品内码) with the columns both tables have.</summary>
        [WebMethod]
        public bool UpdateMerchandiseInfoByDS(string UserInfoString, DataSet dsTemp, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable goods = Merchandise(userID);
                if (dsTemp == null || dsTemp.Tables.Count == 0 || !dsTemp.Tables[0].Columns.Contains("商品内码"))
                {
                    errorMessage = "没有要保存的商品信息。";
                    return false;
                }
                DataTable source = dsTemp.Tables[0];
                string missing = source.Rows.Cast<DataRow>().Select(r => r["商品内码"].ToString()).FirstOrDefault(id => ByID(goods, id) == null);
                if (missing != null)
                {
                    errorMessage = "商品（内码 " + missing + "）不存在。";
                    return false;
                }
                foreach (DataRow given in source.Rows)
                {
                    DataRow row = ByID(goods, given["商品内码"].ToString());
                    foreach (DataColumn column in goods.Columns)
                        if (column.ColumnName != "用户编号" && column.ColumnName != "商品内码" && source.Columns.Contains(column.ColumnName))
                        {
                            object value = given[column.ColumnName];
                            if (column.DataType == typeof(decimal))
                                row[column] = value == DBNull.Value || value.ToString() == "" ? (object)DBNull.Value : Convert.ToDecimal(value);
                            else
                                row[column] = value.ToString();
                        }
                }
                Store.Save(userID);
                return true;
            }
        }

        // The setters of single fields, by 商品内码.
        private static bool SetFields(string UserInfoString, string merchandiseID, ref string errorMessage, params object[] fieldValues)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow row = ByID(Merchandise(userID), merchandiseID);
            if (row == null)
            {
                errorMessage = "该商品不存在。";
                return false;
            }
            for (int i = 0; i < fieldValues.Length; i += 2)
                row[(string)fieldValues[i]] = fieldValues[i + 1];
            Store.Save(userID);
            return true;
        }

        [WebMethod]
        public bool UpdateMerchandisePriceInfo(string UserInfoString, string merchandiseID, decimal RetailPrice, decimal MinPrice, string IsIntegral, decimal IntegralPrice, ref string errorMessage)
        {
            lock (Store.Sync)
                return SetFields(UserInfoString, merchandiseID, ref errorMessage, "零售价", RetailPrice, "最低售价", MinPrice, "是否积分", IsIntegral, "积分单价", IntegralPrice);
        }

        [WebMethod]
        public bool UpdateRetailPriceByMerchandise(string UserInfoString, string merchandiseID, decimal RetailPrice, ref string errorMessage)
        {
            lock (Store.Sync)
                return SetFields(UserInfoString, merchandiseID, ref errorMessage, "零售价", RetailPrice);
        }

        [WebMethod]
        public bool UpdatePresentState(string UserInfoString, string merchandiseID, string State, ref string errorMessage)
        {
            lock (Store.Sync)
                return SetFields(UserInfoString, merchandiseID, ref errorMessage, "是否为赠品", State);
        }

        [WebMethod]
        public bool UpdatePresentRequireIntegral(string UserInfoString, string merchandiseID, decimal RequireIntegral, ref string errorMessage)
        {
            lock (Store.Sync)
                return SetFields(UserInfoString, merchandiseID, ref errorMessage, "抵扣积分", RequireIntegral);
        }

        /// <summary>Sets the sale state (正在销售 / 暂不销售).</summary>
        [WebMethod]
        public bool UpdateMerchandiseSaleSate(string UserInfoString, string MerchandiseID, string p2, ref string errorMessage)
        {
            lock (Store.Sync)
                return SetFields(UserInfoString, MerchandiseID, ref errorMessage, "销售状态", p2);
        }

        /// <summary>
        /// Disables ("否") or enables ("是") the product of this name and code and puts it into
        /// Category; a disabled product loses its code, as the client shows it.
        /// </summary>
        [WebMethod]
        public bool UpdateMerchandiseState(string UserInfoString, string ShortName, string MerchandiseCode, string Category, bool childMerchandise, string p5, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = ByNameCode(Merchandise(userID), ShortName, MerchandiseCode);
                if (row == null)
                {
                    errorMessage = "该商品不存在。";
                    return false;
                }
                row["是否正在经营"] = p5;
                row["商品类别"] = Category;
                if (p5 == "否")
                    row["商品编号"] = "";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// Deletes the product, or only disables it (DeletedOrDisabled false) when other records
        /// name it or it has stock.
        /// </summary>
        [WebMethod]
        public bool DeleteMerchandiseInfo(string UserInfoString, string MerchandiseID, ref bool DeletedOrDisabled, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = ByID(Merchandise(userID), MerchandiseID);
                if (row == null)
                {
                    errorMessage = "该商品不存在。";
                    return false;
                }
                DeletedOrDisabled = !InUse(userID, row);
                if (DeletedOrDisabled)
                    row.Table.Rows.Remove(row);
                else
                    row["是否正在经营"] = "否";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>True when the product can be deleted: nothing else names it and it has no stock.</summary>
        [WebMethod]
        public bool MerchandiseCanBeDeleted(string UserInfoString, string MerchandiseName, string MerchandiseCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = ByNameCode(Merchandise(userID), MerchandiseName, MerchandiseCode);
                if (row == null)
                {
                    errorMessage = "该商品不存在。";
                    return false;
                }
                return !InUse(userID, row);
            }
        }

        /// <summary>Gives products without a main/sub type the type "主".</summary>
        [WebMethod]
        public bool TidyUpMerchandiseAttribute(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                foreach (DataRow row in Merchandise(userID).Select("主子类别 = ''"))
                    row["主子类别"] = "主";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// Moves the products named by merchandiseNames (code and name alternating, joined by "\")
        /// into the category.
        /// </summary>
        [WebMethod]
        public bool UpdateMerchandiseCategory(string UserInfoString, string merchandiseNames, string categoryCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (CategoryByCode(Categories(userID), categoryCode) == null)
                {
                    errorMessage = "该商品分类不存在。";
                    return false;
                }
                DataTable goods = Merchandise(userID);
                string[] parts = (merchandiseNames ?? "").Split('\\');
                for (int i = 0; i + 1 < parts.Length; i += 2)
                {
                    DataRow row = ByNameCode(goods, parts[i + 1], parts[i]);
                    if (row != null)
                        row["商品类别"] = categoryCode;
                }
                Store.Save(userID);
                return true;
            }
        }

        // ---- categories ----

        [WebMethod]
        public DataSet GetMerchandiseCategory(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable categories = Categories(Store.UserID(UserInfoString));
                // Parents before children: the client's trees need that order.
                return Store.Result(categories, categories.Select("", "类别编号"));
            }
        }

        [WebMethod]
        public bool InsertCategory(string UserInfoString, string Category, string CategoryID, string Memo, string categoryFullName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                if (CategoryByCode(categories, CategoryID) != null)
                    errorMessage = "商品分类编号已存在。";
                else if (FullNameTaken(categories, categoryFullName, null))
                    errorMessage = "该商品分类已存在。";
                else if (ParentCode(CategoryID) != "" && CategoryByCode(categories, ParentCode(CategoryID)) == null)
                    errorMessage = "上级商品分类不存在。";
                if (errorMessage != "")
                    return false;
                categories.Rows.Add(userID, CategoryID, Category, categoryFullName, Memo);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Sets the memo (and the code, when changed) of the category of this name.</summary>
        [WebMethod]
        public bool UpdateCategory(string UserInfoString, string Category, string CategoryID, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                DataRow row = categories.Select("商品类别 = " + Store.Quote(Category ?? ""), "类别编号").FirstOrDefault();
                if (row == null)
                {
                    errorMessage = "该商品分类不存在。";
                    return false;
                }
                if (CategoryID != row["类别编号"].ToString())
                {
                    if (CategoryByCode(categories, CategoryID) != null)
                    {
                        errorMessage = "商品分类编号已存在。";
                        return false;
                    }
                    Recode(userID, row, CategoryID, row["分类全称"].ToString());
                }
                row["说明"] = Memo;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Renames the category; the full names under it follow.</summary>
        [WebMethod]
        public bool RenameCategory(string UserInfoString, string categoryCode, string newCategoryName, string categoryFullName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                DataRow row = CategoryByCode(categories, categoryCode);
                if (row == null)
                {
                    errorMessage = "该商品分类不存在。";
                    return false;
                }
                return Rename(userID, row, newCategoryName, categoryFullName, ref errorMessage);
            }
        }

        private static bool Rename(string userID, DataRow row, string newName, string newFullName, ref string errorMessage)
        {
            if (FullNameTaken(row.Table, newFullName, row))
            {
                errorMessage = "该商品分类已存在。";
                return false;
            }
            Recode(userID, row, row["类别编号"].ToString(), newFullName);
            row["商品类别"] = newName;
            Store.Save(userID);
            return true;
        }

        /// <summary>Gives the category named OperatingCategory the name NewCategory.</summary>
        [WebMethod]
        public bool TransCategory(string UserInfoString, string OperatingCategory, string NewCategory, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                DataRow row = categories.Select("商品类别 = " + Store.Quote(OperatingCategory ?? ""), "类别编号").FirstOrDefault();
                if (row == null)
                {
                    errorMessage = "该商品分类不存在。";
                    return false;
                }
                return Rename(userID, row, NewCategory, FullNameUnder(categories, ParentCode(row["类别编号"].ToString()), NewCategory), ref errorMessage);
            }
        }

        /// <summary>True when products are in the category (by code or name) or under it.</summary>
        [WebMethod]
        public bool CategoryUsed(string UserInfoString, string Category, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                DataRow row = CategoryByCode(categories, Category)
                    ?? categories.Select("商品类别 = " + Store.Quote(Category ?? ""), "类别编号").FirstOrDefault();
                string code = row == null ? Category ?? "" : row["类别编号"].ToString();
                return code != "" && InSubtree(Merchandise(userID), "商品类别", code).Any();
            }
        }

        /// <summary>Deletes the category and those under it, unless products are in them.</summary>
        [WebMethod]
        public bool DeleteCategory(string UserInfoString, string categoryCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                if (CategoryByCode(categories, categoryCode) == null)
                    errorMessage = "该商品分类不存在。";
                else if (InSubtree(Merchandise(userID), "商品类别", categoryCode).Any())
                    errorMessage = "该商品分类或其下级分类中还有商品，不能删除。";
                if (errorMessage != "")
                    return false;
                foreach (DataRow row in InSubtree(categories, "类别编号", categoryCode).ToList())
                    categories.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes the category of this name, unless it has products or sub-categories.</summary>
        [WebMethod]
        public bool DeleteMerchandiseCategory(string UserInfoString, string Category, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                DataRow row = categories.Select("商品类别 = " + Store.Quote(Category ?? ""), "类别编号").FirstOrDefault();
                string code = row == null ? "" : row["类别编号"].ToString();
                if (row == null)
                    errorMessage = "该商品分类不存在。";
                else if (InSubtree(categories, "类别编号", code).Count() > 1)
                    errorMessage = "该商品分类有下级分类，不能删除。";
                else if (InSubtree(Merchandise(userID), "商品类别", code).Any())
                    errorMessage = "该商品分类中还有商品，不能删除。";
                if (errorMessage != "")
                    return false;
                categories.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// Puts the source category (with what is under it) under the target category, or at the
        /// top level when the target is the tree's root; newCategoryCode is its new code.
        /// </summary>
        [WebMethod]
        public bool MoveCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string newCategoryCode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                DataRow source = CategoryByCode(categories, sourceCategoryCode);
                string target = IsRoot(targetCategoryCode) ? "" : targetCategoryCode;
                if (source == null || (target != "" && CategoryByCode(categories, target) == null))
                    errorMessage = "该商品分类不存在。";
                else if (target.StartsWith(sourceCategoryCode, StringComparison.Ordinal))
                    errorMessage = "不能把商品分类移动到它自己或它的下级分类中。";
                else if (IsRoot(ParentCode(sourceCategoryCode)) && target == "" || ParentCode(sourceCategoryCode) == target && target != "")
                {
                    newCategoryCode = sourceCategoryCode;
                    return true;
                }
                if (errorMessage != "")
                    return false;
                string fullName = FullNameUnder(categories, target, source["商品类别"].ToString());
                if (FullNameTaken(categories, fullName, source))
                {
                    errorMessage = "目标分类中已有同名的商品分类。";
                    return false;
                }
                newCategoryCode = NewCategoryCode(categories, target, UserInfoString);
                Recode(userID, source, newCategoryCode, fullName);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// Merges the source category into the target: its products go to the target, its
        /// sub-categories under the target, and the source is removed.
        /// </summary>
        [WebMethod]
        public bool CombinationCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable categories = Categories(userID);
                DataRow source = CategoryByCode(categories, sourceCategoryCode);
                if (source == null || CategoryByCode(categories, targetCategoryCode) == null)
                    errorMessage = "该商品分类不存在。";
                else if (targetCategoryCode.StartsWith(sourceCategoryCode, StringComparison.Ordinal))
                    errorMessage = "不能把商品分类合并到它自己或它的下级分类中。";
                if (errorMessage != "")
                    return false;
                List<DataRow> children = categories.Select().Where(r => ParentCode(r["类别编号"].ToString()) == sourceCategoryCode).ToList();
                DataRow clash = children.FirstOrDefault(c => FullNameTaken(categories, FullNameUnder(categories, targetCategoryCode, c["商品类别"].ToString()), c));
                if (clash != null)
                {
                    errorMessage = "目标分类中已有名为“" + clash["商品类别"] + "”的商品分类。";
                    return false;
                }
                foreach (DataRow child in children)
                    Recode(userID, child, NewCategoryCode(categories, targetCategoryCode, UserInfoString),
                        FullNameUnder(categories, targetCategoryCode, child["商品类别"].ToString()));
                foreach (DataRow product in Merchandise(userID).Select("商品类别 = " + Store.Quote(sourceCategoryCode)))
                    product["商品类别"] = targetCategoryCode;
                categories.Rows.Remove(source);
                Store.Save(userID);
                return true;
            }
        }
    }
}
