/*
 * Keeps a local copy of payout records for one date range and keeps it in step with a remote
 * payout web service. Load fills PayoutListDS from the service. Add, Update and Delete first
 * change the record on the server, and only on success apply the same change to Tables[0], so no
 * reload is needed. Every method builds a new ServicePayout client, points its Url at
 * ServerAddress through ClassData.SetUrl, and passes UserInfoString. Failures caught inside each
 * call add a coded message to the caller's ErrorMessage and return false or an empty string.
 * Update and Delete find rows only after a successful Load, and Add needs the table that Load
 * creates.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ClassLibraryOperation.Payout;
using ClassLibraryUserInfo;
using ClassLibraryCommon;

namespace ClassLibraryOperation.OtherPayout
{
	public class ClassOtherPayout
	{
		//====最近一次从数据库装载时的查询条件====
		public bool Loaded = false;
		public DateTime StartDate;
		public DateTime EndDate;

		//======本单元的特性======
		public DataSet PayoutListDS = new DataSet();//对应当前*数据库*的数据集
		/// <summary>
		/// This is kept equal to Tables[0].Rows.Count after each change, and Update and Delete
		/// search only this many rows.
		/// </summary>
		public int RowCount = 0;
		string ServerAddress = "";
		string UserInfoString = "";

		//===================== 算法 =======================
		//从数据库装载付款单，若查询条件与最近一次装载相同则不再从数据库装载
		public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
		{
			bool TF;

			TF = false;

			// Cache hit: the data is already loaded for the same range, so this returns true
			// without a network call and leaves ErrorMessage as it was.
			if(Loaded && StartDate==FromDate && EndDate==BeforeDate){
				TF = true;
			}
			else{
				//获取网页
				try{
					//打开接口
					ClassLibraryOperation.Payout.ServicePayout ServicePayout = new ClassLibraryOperation.Payout.ServicePayout();
					string Url = ServicePayout.Url;
					ClassData.SetUrl(ref Url,ServerAddress);
					ServicePayout.Url = Url;
					// Only Load sends the current Windows default credentials; the other methods
					// keep the client's own setting.
					ServicePayout.Credentials = System.Net.CredentialCache.DefaultCredentials;

					// Clearing before the merge stops rows from an earlier range from staying.
					// RowCount is set to 0 so that, if the service call throws, later searches see
					// no rows.
					PayoutListDS.Clear();
					RowCount = 0;
					PayoutListDS.Merge(ServicePayout.GetPayoutList(UserInfoString,FromDate,BeforeDate, ref ErrorMessage));

					// Success is judged only by an empty ErrorMessage after the call, so the
					// caller must pass in an empty string. Any text already in it makes the load
					// count as failed, even when rows were merged.
					if(ErrorMessage==""){
						RowCount = PayoutListDS.Tables[0].Rows.Count;

						Loaded = true;
						TF = true;
						StartDate = FromDate;
						EndDate = BeforeDate;
					}
					else{
						// Loaded = false makes the next Load go to the server even for the same
						// dates. Rows merged by this call stay in the DataSet.
						Loaded = false;
						ErrorMessage = ErrorMessage + "错误代码：0506021523。" + "装载付款单基本信息失败。\n";	
					}
				//***************网页通讯错误**************
				}
				catch(System.Exception e){
					Loaded = false;
					ErrorMessage = ErrorMessage + e.Message;
					ErrorMessage = ErrorMessage + "错误代码：0506021524。" + "装载付款单基本信息失败。\n";
				}
			}

			return TF;
		}		

		//新增付款单
		public bool Add(string PayoutID,DateTime PayoutDate,string Category,string Bargainer,string PayoutCategory,string SummaryCategory,decimal Money,string Abstract,string Account,string Staff,string Memo, ref string ErrorMessage)
		{
			bool TF;

			TF = false;

			// Supplies UserID for the user column of the new local row.
			ClassUserInfo MyUserInfo = new ClassUserInfo(UserInfoString);

			try{
				ClassLibraryOperation.Payout.ServicePayout ServicePayout = new ClassLibraryOperation.Payout.ServicePayout();
				string Url = ServicePayout.Url;
				ClassData.SetUrl(ref Url,ServerAddress);
				ServicePayout.Url = Url;

				// The server insert comes first. A local row is added only if the server returns
				// true, so the local data never shows a record the server refused.
				if(ServicePayout.InsertPayoutBaseInfo(UserInfoString,PayoutID,PayoutDate,Category,Bargainer,PayoutCategory,SummaryCategory,Money,Abstract,Account,Staff,Memo, ref ErrorMessage)){
					// The column names must match the table that GetPayoutList returned. If
					// Tables[0] does not exist, this throws, and the catch below reports a
					// connection failure even though the server insert already succeeded.
					DataRow NewRow = PayoutListDS.Tables[0].NewRow();
					NewRow["用户编号"] = MyUserInfo.UserID;
					NewRow["付款单编号"] = PayoutID;
					NewRow["付款日期"] = PayoutDate;
					NewRow["业务分类"] = Category;
					NewRow["收款单位"] = Bargainer;
					NewRow["支出分类"] = PayoutCategory;
					NewRow["核算类别"] = SummaryCategory;
					NewRow["付款金额"] = Money;
					NewRow["摘要"] = Abstract;
					NewRow["支出账户"] = Account;
					NewRow["经手人"] = Staff;
					NewRow["备注"] = Memo;
					PayoutListDS.Tables[0].Rows.Add(NewRow);
					RowCount = PayoutListDS.Tables[0].Rows.Count;

					TF = true;
				}
				else{
					ErrorMessage = ErrorMessage + "错误代码：0506021556。" + "新增付款单失败。\n";
				}
			}
			//**************网络通讯出错**************
			catch(System.Exception e){
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0506021557。" + "连接服务器失败。\n";
			}

			return TF;
		}

		//更改付款单
		public bool Update(string PayoutID,DateTime PayoutDate,string Category,string Bargainer,string PayoutCategory,string SummaryCategory,decimal Money,string Abstract,string Account,string Staff,string Memo, ref string ErrorMessage)
		{
			bool TF;
			bool Exist;
			int k;

			TF = false;
			Exist = false;

			ClassUserInfo MyUserInfo = new ClassUserInfo(UserInfoString);

			try{
				ClassLibraryOperation.Payout.ServicePayout ServicePayout = new ClassLibraryOperation.Payout.ServicePayout();
				string Url = ServicePayout.Url;
				ClassData.SetUrl(ref Url,ServerAddress);
				ServicePayout.Url = Url;

				if(ServicePayout.UpdatePayoutBaseInfo(UserInfoString,PayoutID,PayoutDate,Category,Bargainer,PayoutCategory,SummaryCategory,Money,Abstract,Account,Staff,Memo, ref ErrorMessage)){
					// Updates the first local row whose ID matches and then stops. If no row
					// matches, the method returns false with a "does not exist" error, although
					// the server update already returned true.
					for(k=0;k<RowCount;k++){
						if(PayoutListDS.Tables[0].Rows[k]["付款单编号"].ToString() == PayoutID){
							PayoutListDS.Tables[0].Rows[k]["付款日期"] = PayoutDate;
							PayoutListDS.Tables[0].Rows[k]["业务分类"] = Category;
							PayoutListDS.Tables[0].Rows[k]["收款单位"] = Bargainer;
							PayoutListDS.Tables[0].Rows[k]["支出分类"] = PayoutCategory;
							PayoutListDS.Tables[0].Rows[k]["核算类别"] = SummaryCategory;
							PayoutListDS.Tables[0].Rows[k]["付款金额"] = Money;
							PayoutListDS.Tables[0].Rows[k]["摘要"] = Abstract;
							PayoutListDS.Tables[0].Rows[k]["支出账户"] = Account;
							PayoutListDS.Tables[0].Rows[k]["经手人"] = Staff;
							PayoutListDS.Tables[0].Rows[k]["备注"] = Memo;

							Exist = true;

							break;
						}
					}

					if(Exist){
						TF = true;
					}
					else{
						ErrorMessage = ErrorMessage + "错误代码：0506021558。" + "该付款单不存在。\n";
					}
				}
				else{
					ErrorMessage = ErrorMessage + "错误代码：0506021559。" + "更新付款单失败。\n";
				}
			}
			//**************网络通讯出错**************
			catch(System.Exception e){
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0506021600。" + "连接服务器失败。\n";
			}

			return TF;
		}

		//获得新付款单编号
		public string GetNewPayoutID(ref string ErrorMessage)
		{
			System.String NewPayoutID;

			NewPayoutID = "";

			//连接网页，获得新付款单编号
			try{
				ClassLibraryOperation.Payout.ServicePayout ServicePayout = new ClassLibraryOperation.Payout.ServicePayout();
				string Url = ServicePayout.Url;
				ClassData.SetUrl(ref Url,ServerAddress);
				ServicePayout.Url = Url;
				//=========================================================

				NewPayoutID =  ServicePayout.NewPayoutID(UserInfoString, ref ErrorMessage);

				// An empty ID from the service counts as failure, even when the service left
				// ErrorMessage empty.
				if(NewPayoutID == ""){
					ErrorMessage = ErrorMessage + "错误代码：0506021601。" + "获得新付款单编号失败。\n";
				}
			}
			//**************获得新付款单编号出错**************
			catch(System.Exception e){
				// Appends the whole exception text, not just e.Message as the other methods do.
				ErrorMessage = ErrorMessage + e;
				ErrorMessage = ErrorMessage + "错误代码：0506021602。" + "连接服务器失败。\n";
			}

			return NewPayoutID;
		}

		//检查付款单编号是否重编
		public bool PayoutIDExist(string PayoutID, ref string ErrorMessage)
		{
			bool IDExist;

			IDExist = false;

			//连接网页，检查付款单编号
			try{
				ClassLibraryOperation.Payout.ServicePayout ServicePayout = new ClassLibraryOperation.Payout.ServicePayout();
				string Url = ServicePayout.Url;
				ClassData.SetUrl(ref Url,ServerAddress);
				ServicePayout.Url = Url;
				//=========================================================

				IDExist = ServicePayout.PayoutIDExist(UserInfoString, PayoutID, ref ErrorMessage);

				// Any text in ErrorMessage after the call, including text the caller passed in,
				// makes the result false. This stops a failed check from being read as a duplicate
				// ID.
				if(ErrorMessage != ""){
					IDExist = false;
					ErrorMessage = ErrorMessage + "错误代码：0506021603。" + "检查付款单编号失败。\n";
				}
			}
			//**************检查付款单编号出错**************
			catch(System.Exception e){
				IDExist = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0506021604。" + "连接服务器失败。\n";
			}

			return IDExist;
		}

		//删除付款单
		public bool Delete(string PayoutID, ref string ErrorMessage)
		{
			bool TF;
			int k,RowNo;
			string Account;
			bool Exist;
			decimal d_Money;

			TF = false;
			RowNo = -1;
			Exist = false;

			//确定要删除的行的位置
			for(k=0;k<RowCount;k++){
				if(PayoutListDS.Tables[0].Rows[k]["付款单编号"].ToString() == PayoutID){
					RowNo = k;
					Exist = true;
					break;
				}
			}

			if(Exist){
				ClassUserInfo MyUserInfo = new ClassUserInfo(UserInfoString);

				try{
					ClassLibraryOperation.Payout.ServicePayout ServicePayout = new ClassLibraryOperation.Payout.ServicePayout();
					string Url = ServicePayout.Url;
					ClassData.SetUrl(ref Url,ServerAddress);
					ServicePayout.Url = Url;

					// The amount sent to DeletePayout is taken from the local row's text, so it
					// must parse as a decimal. If it does not, the catch reports a connection
					// failure.
					d_Money = decimal.Parse(PayoutListDS.Tables[0].Rows[RowNo]["付款金额"].ToString());
					Account = PayoutListDS.Tables[0].Rows[RowNo]["支出账户"].ToString();

					if(ServicePayout.DeletePayout(UserInfoString,PayoutID, d_Money, ref ErrorMessage)){
						//数据集在RowNo的地方删去一行
						PayoutListDS.Tables[0].Rows.RemoveAt(RowNo);
						RowCount = PayoutListDS.Tables[0].Rows.Count;

						TF = true;
					}
					else{
						ErrorMessage = ErrorMessage + "错误代码：0506021606。" + "删除付款单失败。\n";
					}
				}
				//**************网络通讯出错**************
				catch(System.Exception e){
					ErrorMessage = ErrorMessage + e.Message;
					ErrorMessage = ErrorMessage + "错误代码：0506021607。" + "连接服务器失败。\n";
				}
			}
			else{
				ErrorMessage = ErrorMessage + "错误代码：0506021605。" + "该付款单不存在。\n";
			}

			return TF;
		}

		//=========================================================
		public ClassOtherPayout(ClassLibraryOperation.ClassSystemParameter SystemParameter)	//类的构造函数，类似于Visual Basic中的Class_Initialize()函数
		{
			// Copies the server address and user string that every later service call uses.
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
		}

		//重置UIS
		public void SetUserInfoString(string UIS)
		{
			// Only later calls use the new value. Loaded and the cached rows are kept, so a Load
			// with the same dates still returns the data loaded for the previous user.
			UserInfoString = UIS;
		}

		//重置地址
		public void SetServerAddress(string SA)
		{
			// The old address stays in use until the next method builds a new client. Cached rows
			// are not reloaded from the new server.
			ServerAddress = SA;
		}
	}
}
