using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Shops and warehouses (ServiceWarehouse.asmx): one table, 有效 = 是/否 for active or not. An
    /// entry that bills or tills refer to (columns 仓库, 调出仓库, 调入仓库 in any of the user's
    /// tables, e.g. POS机基本信息) is in use: deleting it only marks it 有效 = 否, and a rename carries
    /// over to those rows.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceWarehouse : WebService
    {
        static readonly string[] Columns = { "仓库简称", "类别", "仓库全称", "联系电话", "负责人", "地址", "说明", "有效" };
        static readonly string[] References = { "仓库", "调出仓库", "调入仓库" };

        static DataTable List(string userID)
        {
            return Store.Table(userID, "仓库基本信息", Columns);
        }

        static DataRow Find(string userID, string name)
        {
            DataRow[] found = List(userID).Select("仓库简称 = " + Store.Quote(name));
            return found.Length > 0 ? found[0] : null;
        }

        // The rows of the user's other tables that refer to the entry by name.
        static void EachReference(string userID, string name, Action<DataRow, string> action)
        {
            foreach (DataTable table in Store.User(userID).Tables)
                foreach (string column in References)
                    if (table.Columns.Contains(column))
                        foreach (DataRow row in table.Select(column + " = " + Store.Quote(name)))
                            action(row, column);
        }

        /// <summary>The entries whose 有效 is State ("%" or "" for all).</summary>
        [WebMethod]
        public DataSet GetWarehouseList(string UserInfoString, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = List(Store.UserID(UserInfoString));
                return Store.Result(list, State == "%" || State == "" ? list.Select() : list.Select("有效 = " + Store.Quote(State)));
            }
        }

        [WebMethod]
        public bool InsertWarehouseInfo(string UserInfoString, string WarehouseName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Find(userID, WarehouseName) != null)
                {
                    errorMessage = "店铺或仓库“" + WarehouseName + "”已存在。";
                    return false;
                }
                List(userID).Rows.Add(userID, WarehouseName, Category, FullName, TelNo, Staff, Address, Memo, "是");
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateWarehouseInfo(string UserInfoString, string ShortName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, ShortName);
                if (row == null)
                {
                    errorMessage = "店铺或仓库“" + ShortName + "”不存在。";
                    return false;
                }
                row["类别"] = Category;
                row["仓库全称"] = FullName;
                row["联系电话"] = TelNo;
                row["负责人"] = Staff;
                row["地址"] = Address;
                row["说明"] = Memo;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateWarehouseName(string UserInfoString, string OperatingWarehouseName, string NewWarehouseName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, OperatingWarehouseName);
                DataRow other = Find(userID, NewWarehouseName);
                if (row == null || other != null && other != row)
                {
                    errorMessage = row == null ? "店铺或仓库“" + OperatingWarehouseName + "”不存在。" : "店铺或仓库“" + NewWarehouseName + "”已存在。";
                    return false;
                }
                EachReference(userID, OperatingWarehouseName, (reference, column) => reference[column] = NewWarehouseName);
                row["仓库简称"] = NewWarehouseName;
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Removes the entry, or only marks it 有效 = 否 while anything refers to it.</summary>
        [WebMethod]
        public bool DeleteWarehouseInfo(string UserInfoString, string ShortName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, ShortName);
                if (row == null)
                {
                    errorMessage = "店铺或仓库“" + ShortName + "”不存在。";
                    return false;
                }
                if (Using(userID, ShortName))
                    row["有效"] = "否";
                else
                    row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        static bool Using(string userID, string name)
        {
            bool found = false;
            EachReference(userID, name, (reference, column) => found = true);
            return found;
        }

        [WebMethod]
        public bool WarehouseUsing(string UserInfoString, string WarehouseName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Using(Store.UserID(UserInfoString), WarehouseName);
            }
        }

        /// <summary>Whether an active till (POS机基本信息) sells from the entry.</summary>
        [WebMethod]
        public bool WarehouseExistPOS(string UserInfoString, string WarehouseName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable tills = Store.Table(Store.UserID(UserInfoString), "POS机基本信息", "POS机编号", "仓库", "有效");
                return tills.Select("仓库 = " + Store.Quote(WarehouseName) + " AND 有效 <> '否'").Length > 0;
            }
        }

        [WebMethod]
        public bool ActiveWarehouse(string UserInfoString, string WarehouseName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, WarehouseName);
                if (row == null)
                {
                    errorMessage = "店铺或仓库“" + WarehouseName + "”不存在。";
                    return false;
                }
                row["有效"] = "是";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The category of the named entry, active or not; "" when there is none.</summary>
        [WebMethod]
        public string WarehouseNameState(string UserInfoString, string WarehouseName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = Find(Store.UserID(UserInfoString), WarehouseName);
                return row == null ? "" : row["类别"].ToString();
            }
        }

        /// <summary>
        /// How many entries of the category the account may keep: the figure in its 用户基本信息
        /// row, column 最大&lt;category&gt;数 (e.g. 最大店铺数), as the account's edition allows; without one, none.
        /// </summary>
        [WebMethod]
        public int GetMaxWarehouseAmount(string UserInfoString, string WarehouseType, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable users = Store.Table(Store.UserID(UserInfoString), "用户基本信息");
                string column = "最大" + WarehouseType + "数";
                int amount;
                if (users.Rows.Count > 0 && users.Columns.Contains(column) && int.TryParse(users.Rows[0][column].ToString(), out amount))
                    return amount;
                return 0;
            }
        }
    }
}
