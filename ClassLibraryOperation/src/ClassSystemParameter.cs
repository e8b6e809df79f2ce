using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation
{
	/// <summary>
	/// ClassSystemParameter 系统参数：服务器地址、用户信息串与用户的系统参数。
	/// 参数表（系统参数信息）每行一个参数：参数名称为下列属性名，参数值为其文本（布尔值为“是”/“否”）。
	/// </summary>
	public class ClassSystemParameter
	{
		public string ServerAddress = "";//远程组件服务器地址
		public string UserInfoString = "";//用户信息字符串
		public bool Loaded = false;//参数是否已装载
		public DataSet ParameterListDS = new DataSet();//参数表

		public string CompanyName { get; set; } = "";
		public string CompanyAddress { get; set; } = "";
		public string CompanyTel { get; set; } = "";
		public string CalneTraSCBHeader { get; set; } = "";
		public string CalneTraShowVersion { get; set; } = "";
		public string MemberFunctionState { get; set; } = "关闭";
		public string MemberAutoGrade { get; set; } = "";
		public decimal MemberIntegralRate { get; set; }
		public string MerchandiseNameMode { get; set; } = "";
		public string MerchandisePriceTrackType { get; set; } = "";
		public string MerchandisePicturePathRoot { get; set; } = "";
		public bool isShowMerchandisePicture { get; set; }
		public bool MerchandiseAutoCode { get; set; }
		public int BarCodeLength { get; set; }
		public int StorageCodeLength { get; set; }
		public string WeightSell { get; set; } = "";
		public bool AllowLowThanMinPrice { get; set; }
		public bool NotShowRetailPrice { get; set; }
		public bool NotShowBargainerInBill { get; set; }
		public bool SellBillPrintPayState { get; set; }
		public string BillMode { get; set; } = "";

		/// <summary>
		/// 从服务器装载并应用全部参数
		/// </summary>
		public bool LoadAllParameters(ref string errorMessage)
		{
			// This overload always reads from the server.
			return LoadAllParameters(true, ref errorMessage);
		}

		/// <summary>
		/// 应用参数：FromServer 为 true 时先从服务器装载参数表，否则应用已装载（如由 Load 从本地数据库读出）的参数表
		/// </summary>
		public bool LoadAllParameters(bool FromServer, ref string errorMessage)
		{
			if (FromServer)
			{
				try
				{
					WebServiceSystemParameter.WebServiceSystemParameter WebService = new WebServiceSystemParameter.WebServiceSystemParameter();
					string WebServiceUrl = WebService.Url;
					ClassData.SetUrl(ref WebServiceUrl, ServerAddress);
					WebService.Url = WebServiceUrl;
					WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;
					DataSet currentDS = WebService.GetSystemParameterList(UserInfoString, ref errorMessage);
					// Returns before ParameterListDS is replaced, so a failed call keeps the
					// previously loaded table.
					if (errorMessage != "")
					{
						errorMessage = errorMessage + "装载系统参数失败。\n";
						return false;
					}
					ParameterListDS = currentDS;
				}
				catch (Exception e)
				{
					errorMessage = errorMessage + e.Message + "装载系统参数失败。\n";
					return false;
				}
			}
			// With FromServer false, Load or an earlier server read must have filled the table
			// first.
			if (ParameterListDS.Tables.Count == 0)
			{
				errorMessage = errorMessage + "系统参数尚未装载。\n";
				return false;
			}
			foreach (DataRow row in ParameterListDS.Tables[0].Rows)
			{
				// Names match public properties exactly, case included, and unknown names are
				// skipped. Renaming a property breaks its stored parameter. Fields such as
				// ServerAddress are never set this way.
				PropertyInfo property = GetType().GetProperty(row["参数名称"].ToString());
				if (property == null)
					continue;
				string value = row["参数值"].ToString();
				// Only "是" gives true. Any other text, including empty, gives false.
				if (property.PropertyType == typeof(bool))
					property.SetValue(this, value == "是");
				else
					property.SetValue(this, Convert.ChangeType(value, property.PropertyType));
			}
			// Set only after every row has been applied.
			Loaded = true;
			return true;
		}

		/// <summary>
		/// 从本地数据库的“系统参数信息”表读出参数表
		/// </summary>
		public bool Load(string LocalConnectionString, ref string errorMessage)
		{
			try
			{
				ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
				OleDbConnection cn = new OleDbConnection(LocalConnectionString);
				// OleDb binds ? by position, so the parameter name is not matched. Fill opens and
				// closes the connection itself.
				OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM 系统参数信息 WHERE 用户编号 = ?", cn);
				da.SelectCommand.Parameters.AddWithValue("@UserID", UserInfo.UserID);
				DataSet localDS = new DataSet();
				da.Fill(localDS);
				// Only reads the table. Call LoadAllParameters(false, ...) to apply it.
				ParameterListDS = localDS;
				return true;
			}
			catch (Exception e)
			{
				errorMessage = errorMessage + e.Message + "从本地数据库装载系统参数失败。\n";
				return false;
			}
		}
	}
}
