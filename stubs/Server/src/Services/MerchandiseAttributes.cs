using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// A user's list of one merchandise attribute (unit, size, colour, ...): one table per attribute,
    /// the value in a column named after it, plus 说明. Names are matched without regard to case.
    /// </summary>
    static class AttributeList
    {
        public static DataSet Get(string UserInfoString, string table, string column)
        {
            lock (Store.Sync)
            {
                DataTable list = Store.Table(Store.UserID(UserInfoString), table, column, "说明");
                return Store.Result(list, list.Select());
            }
        }

        public static bool Insert(string UserInfoString, string table, string column, string value, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable list = Store.Table(userID, table, column, "说明");
                if (list.Select(column + " = " + Store.Quote(value)).Length > 0)
                {
                    errorMessage = column + "“" + value + "”已存在。";
                    return false;
                }
                list.Rows.Add(userID, value, Memo);
                Store.Save(userID);
                return true;
            }
        }

        public static bool Update(string UserInfoString, string table, string column, string oldValue, string value, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable list = Store.Table(userID, table, column, "说明");
                DataRow[] found = list.Select(column + " = " + Store.Quote(oldValue));
                if (found.Length == 0)
                {
                    errorMessage = column + "“" + oldValue + "”不存在。";
                    return false;
                }
                foreach (DataRow other in list.Select(column + " = " + Store.Quote(value)))
                    if (other != found[0])
                    {
                        errorMessage = column + "“" + value + "”已存在。";
                        return false;
                    }
                found[0][column] = value;
                found[0]["说明"] = Memo;
                Store.Save(userID);
                return true;
            }
        }

        public static bool Delete(string UserInfoString, string table, string column, string value, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable list = Store.Table(userID, table, column, "说明");
                DataRow[] found = list.Select(column + " = " + Store.Quote(value));
                if (found.Length == 0)
                {
                    errorMessage = column + "“" + value + "”不存在。";
                    return false;
                }
                list.Rows.Remove(found[0]);
                Store.Save(userID);
                return true;
            }
        }
    }

    /// <summary>Measuring units (ServiceMerchandiseUnit.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseUnit : WebService
    {
        const string Table = "商品计量单位信息", Column = "商品计量单位";

        [WebMethod]
        public DataSet GetMerchandiseUnit(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertMerchandiseUnit(string UserInfoString, string Unit, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, Unit, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateMerchandiseUnitInfo(string UserInfoString, string OldUnitName, string UnitName, string Memo, ref string errorMessage)
        {
            return AttributeList.Update(UserInfoString, Table, Column, OldUnitName, UnitName, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteMerchandiseUnit(string UserInfoString, string ShortName, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, ShortName, ref errorMessage);
        }
    }

    /// <summary>Sizes (ServiceMerchandiseSize.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseSize : WebService
    {
        const string Table = "商品尺码信息", Column = "商品尺码";

        [WebMethod]
        public DataSet GetMerchandiseSize(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertMerchandiseSize(string UserInfoString, string Size, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, Size, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteMerchandiseSize(string UserInfoString, string Size, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, Size, ref errorMessage);
        }
    }

    /// <summary>Colours (ServiceMerchandiseColor.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseColor : WebService
    {
        const string Table = "商品颜色信息", Column = "商品颜色";

        [WebMethod]
        public DataSet GetMerchandiseColor(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertMerchandiseColor(string UserInfoString, string Color, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, Color, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateMerchandiseColorInfo(string UserInfoString, string OldColorName, string ColorName, string Memo, ref string errorMessage)
        {
            return AttributeList.Update(UserInfoString, Table, Column, OldColorName, ColorName, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteMerchandiseColor(string UserInfoString, string ShortName, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, ShortName, ref errorMessage);
        }
    }

    /// <summary>Specifications (ServiceMerchandiseSpecification.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseSpecification : WebService
    {
        const string Table = "商品规格信息", Column = "商品规格";

        [WebMethod]
        public DataSet GetMerchandiseSpecification(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertMerchandiseSpecification(string UserInfoString, string Specification, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, Specification, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateMerchandiseSpecificationInfo(string UserInfoString, string OldMerchandiseSpecificatio, string MerchandiseSpecification, string Memo, ref string errorMessage)
        {
            return AttributeList.Update(UserInfoString, Table, Column, OldMerchandiseSpecificatio, MerchandiseSpecification, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteMerchandiseSpecification(string UserInfoString, string ShortName, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, ShortName, ref errorMessage);
        }
    }

    /// <summary>Models (ServiceMerchandiseModel.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseModel : WebService
    {
        const string Table = "商品型号信息", Column = "商品型号";

        [WebMethod]
        public DataSet GetMerchandiseModel(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertMerchandiseModel(string UserInfoString, string Model, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, Model, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateMerchandiseModelInfo(string UserInfoString, string OldModelName, string ModelName, string Memo, ref string errorMessage)
        {
            return AttributeList.Update(UserInfoString, Table, Column, OldModelName, ModelName, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteMerchandiseModel(string UserInfoString, string ShortName, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, ShortName, ref errorMessage);
        }
    }

    /// <summary>Vendors (ServiceMerchandiseVendor.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseVendor : WebService
    {
        const string Table = "商品厂商信息", Column = "商品厂商";

        [WebMethod]
        public DataSet GetMerchandiseVendor(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertMerchandiseVendor(string UserInfoString, string Vendor, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, Vendor, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateMerchandiseVendorInfo(string UserInfoString, string OldMerchandiseVendor, string MerchandiseVendor, string Memo, ref string errorMessage)
        {
            return AttributeList.Update(UserInfoString, Table, Column, OldMerchandiseVendor, MerchandiseVendor, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteMerchandiseVendor(string UserInfoString, string ShortName, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, ShortName, ref errorMessage);
        }
    }

    /// <summary>Brands (ServiceMerchandiseBand.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseBand : WebService
    {
        const string Table = "商品品牌信息", Column = "商品品牌";

        [WebMethod]
        public DataSet GetMerchandiseBand(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertMerchandiseBand(string UserInfoString, string strMerchandiseBand, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, strMerchandiseBand, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateMerchandiseBandInfo(string UserInfoString, string OldMerchandiseBand, string MerchandiseBand, string Memo, ref string errorMessage)
        {
            return AttributeList.Update(UserInfoString, Table, Column, OldMerchandiseBand, MerchandiseBand, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteMerchandiseBand(string UserInfoString, string ShortName, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, ShortName, ref errorMessage);
        }
    }
}
