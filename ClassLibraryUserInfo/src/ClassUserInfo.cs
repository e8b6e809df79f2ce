using System;
using System.Collections.Generic;
using System.Text;

namespace ClassLibraryUserInfo
{
	/// <summary>
	/// 当前登录用户的信息，与用户信息串（UserInfoString）相互转换。
	/// 用户信息串的格式：键=值，以 &amp; 分隔，键与值都经过 URL 编码。
	/// </summary>
	public class ClassUserInfo
	{
		/// <summary>
		/// Keys fixes the order GetUserInfoString writes in. Each key is preset to "", so the
		/// property getters never miss.
		/// </summary>
		private static readonly string[] Keys = { "UserID", "UserName", "StaffName", "Password",
			"UserType", "AccessOtherStaffData", "ChainStoreCategory", "IsMessageConfirm" };

		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		// 作用：由用户信息串建立用户信息，串中没有的项为空字符串
		public ClassUserInfo(string UserInfoString)
		{
			foreach (string key in Keys)
				values[key] = "";
			// Pairs with no '=' or an empty key are skipped. The value runs from the first '=' on,
			// so it may hold more '=' characters. A repeated key keeps its last value.
			foreach (string pair in (UserInfoString ?? "").Split('&'))
			{
				int i = pair.IndexOf('=');
				if (i > 0)
					values[Uri.UnescapeDataString(pair.Substring(0, i))] = Uri.UnescapeDataString(pair.Substring(i + 1));
			}
		}

		public string UserID { get { return values["UserID"]; } set { values["UserID"] = value; } }
		public string UserName { get { return values["UserName"]; } set { values["UserName"] = value; } }
		public string StaffName { get { return values["StaffName"]; } set { values["StaffName"] = value; } }
		public string Password { get { return values["Password"]; } set { values["Password"] = value; } }
		public string UserType { get { return values["UserType"]; } set { values["UserType"] = value; } }
		public string AccessOtherStaffData { get { return values["AccessOtherStaffData"]; } set { values["AccessOtherStaffData"] = value; } }
		public string ChainStoreCategory { get { return values["ChainStoreCategory"]; } set { values["ChainStoreCategory"] = value; } }
		public string IsMessageConfirm { get { return values["IsMessageConfirm"]; } set { values["IsMessageConfirm"] = value; } }

		// 作用：生成用户信息串
		public string GetUserInfoString()
		{
			StringBuilder s = new StringBuilder();
			foreach (string key in Keys)
			{
				if (s.Length > 0)
					s.Append('&');
				// All eight keys are always written, even when empty, e.g.
				// "UserID=&UserName=&...". Only the values are escaped.
				s.Append(key).Append('=').Append(Uri.EscapeDataString(values[key]));
			}
			return s.ToString();
		}
	}
}
