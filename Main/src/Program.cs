using System;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryUserInfo;

namespace Main
{
	/// <summary>
	/// 管理程序的入口：读取 Application.Config.XML，登录，初始化业务对象，显示主窗口
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Windows Forms and the ActiveX camera controls need a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			string errorMessage = "";
			// Static objects are initialised on both paths. System parameters load only after a
			// successful sign-in.
			if (SignIn(ref errorMessage))
			{
				ClassStaticData.InitStaticObject();
				if (!ClassStaticData.SystemParameter.LoadAllParameters(ref errorMessage))
					ClassStaticData.ShowMessage(errorMessage, "装载系统参数");
			}
			else
			{
				ClassStaticData.ShowMessage(errorMessage, "登录失败，离线运行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ClassStaticData.InitStaticObject();
			}
			Application.Run(new FormMain());
		}

		/// <summary>
		/// 按 Application.Config.XML 的服务器地址、用户编号、员工姓名和密码登录（管理程序和录像程序共用）
		/// </summary>
		public static bool SignIn(ref string errorMessage)
		{
			string server = "", userID = "", staffName = "", password = "";
			string file = ClassStaticData.AppConfigFileName;
			// The && stops at the first key that fails to read. errorMessage then holds that
			// read's error, and no connection is attempted.
			return ClassXML.Read(file, "ServerAddress", ref server, ref errorMessage)
				&& ClassXML.Read(file, "UserID", ref userID, ref errorMessage)
				&& ClassXML.Read(file, "StaffName", ref staffName, ref errorMessage)
				&& ClassXML.Read(file, "Password", ref password, ref errorMessage)
				&& SignIn(server, userID, staffName, password, ref errorMessage);
		}

		/// <summary>
		/// 登录：设置系统参数的服务器地址，先以所给用户编号、员工姓名和密码设置用户信息串（离线时收款机
		/// 用它找本地数据库）；成功时换成服务器给的用户信息串，并设置登录状态、员工权限和剩余有效天数。
		/// 服务截止日期是授权检查：OutOfDate 保持为 true。
		/// </summary>
		public static bool SignIn(string ServerAddress, string UserID, string StaffName, string Password, ref string errorMessage)
		{
			ClassStaticData.SystemParameter.ServerAddress = ServerAddress;
			// This is set before the server is contacted, so a failed sign-in leaves this offline
			// string in place.
			ClassStaticData.SystemParameter.UserInfoString = new ClassUserInfo("") { UserID = UserID, StaffName = StaffName, Password = Password }.GetUserInfoString();
			try
			{
				ClassLibraryData.WebServiceUser.WebServiceUser service = new ClassLibraryData.WebServiceUser.WebServiceUser();
				string url = service.Url;
				// SetUrl points the service's default URL at the configured server.
				ClassData.SetUrl(ref url, ServerAddress);
				service.Url = url;
				string userInfoString, modify, selectStaff, modifyDate, accessOther, viewCost, chainStoreCategory;
				DateTime serverDate, deadline;
				if (!service.UserLogin2008_5(UserID, StaffName, Password, ClassStaticData.SoftwareVersion, out userInfoString,
					out modify, out selectStaff, out modifyDate, out accessOther, out viewCost, out serverDate, out deadline,
					out chainStoreCategory, ref errorMessage))
					return false;
				ClassStaticData.SystemParameter.UserInfoString = userInfoString;
				ClassStaticData.loginState = "已登录";
				ClassStaticData.currentStaffModifyPermission = modify == "是";
				ClassStaticData.currentSelectStaffPermission = selectStaff == "是";
				ClassStaticData.currentStaffModifyDatePermission = modifyDate == "是";
				ClassStaticData.currentStaffAccessOtherStaffDataPermission = accessOther == "是";
				ClassStaticData.currentStaffViewCostPermission = viewCost == "是";
				// Whole days between the dates, times dropped: a deadline on the 10th against a
				// server date of the 1st gives 9.
				ClassStaticData.effectiveDays = (deadline.Date - serverDate.Date).Days;
				return true;
			}
			catch (Exception e)
			{
				// The exception text is appended to any message already present.
				errorMessage = errorMessage + e.Message + "\n连接服务器失败。";
				return false;
			}
		}
	}
}
