/*
 * Wraps the report web service for a client. Each public static method builds its own
 * WebServiceReport proxy, points it at ServerAddress through ClassData.SetUrl, attaches the
 * process's default credentials and calls one or more service methods. The results reach the
 * caller's DataSets, which are passed by ref, mostly through Merge. Failure is reported through
 * the bool result and, in most paths, by appending a line with a fixed error code to the ref
 * ErrorMessage string, which the service calls also receive and fill. Nothing is kept between
 * calls. A few methods also fold a second POS result, or the opening, movement and closing stock
 * lists, into one table on the client side.
 */
using System;

using System.Data;

namespace ClassLibraryOperation.Report
{
	/// <summary>
	/// Holds only static methods and no fields, so callers use it as ClassReport.LoadXxx(...) and
	/// never need an instance. Every method follows the same contract: false means ErrorMessage now
	/// ends with text explaining the failure, and the DataSet arguments may still hold rows merged
	/// before the failure was seen. Most methods also require the service to leave ErrorMessage
	/// empty before they return true. The ones that set the flag straight after Merge report only
	/// whether an exception was raised, so their callers read ErrorMessage themselves.
	/// </summary>
	public class ClassReport
	{


		#region 进货统计表
		/// <summary>
		/// 载入供应商无限制的进货明细账
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="VendorName"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockDetailtByVendor(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,string VendorName ,ref DataSet DS,ref string ErrorMessage)
		{
			// Starts false and only the success branch sets it, so both a service-reported error
			// and an exception return false.
			bool ReturnFlag=false;
			// The whole exchange sits in one try block. Network errors, a bad address and a null
			// service result, which Merge rejects with an exception, never escape to the caller;
			// they become a false return plus text in ErrorMessage.
			try
			{
				// A new proxy is built on every call and nothing is cached, so a different
				// ServerAddress on the next call takes effect at once.
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				// The proxy's built-in address is read first so that SetUrl can rework it against
				// ServerAddress.
				string url=UpdateData.Url;
				// SetUrl receives the proxy's default address together with ServerAddress and
				// leaves the result in url; the rule for combining them lives in ClassData, not
				// here.
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				// Assigning back is required: url is a local string, and the proxy keeps using its
				// built-in address until Url is set.
				UpdateData.Url =url ; 
				// DefaultCredentials supplies the security context of the running process, so the
				// HTTP request authenticates as the account running the client whenever the server
				// asks for credentials.
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Clear removes the rows of every table but keeps their columns, so a repeated
				// load into the same DataSet does not pile up old rows before Merge adds the new
				// ones.
				DS.Clear();
				// VendorName is passed through unchanged. The service writes to the same
				// ErrorMessage variable that this method tests and appends to below.
				DS.Merge(UpdateData.GetStockDetailListByVendor(UserInfoString,BeginDate,EndDate,VendorName,ref ErrorMessage));
				// Success depends on ErrorMessage being empty after the call, so callers start
				// with an empty string. A message left from an earlier call makes this test fail
				// even when data arrived, unless the service resets the variable.
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// Appends instead of replacing, so the service's own text stays in front of
					// the code line; each line ends in a newline so that several failures can
					// stack.
					ErrorMessage=ErrorMessage+"错误代码：0701111007。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				// er.Message comes first and the fixed code line follows it directly, with no
				// separator in between.
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701111008。装载进货单基本信息失败。\n";
			}
			// Rows may already be in DS even when this is false, because the Merge runs before
			// ErrorMessage is tested.
			return ReturnFlag;
		}
		/// <summary>
		/// 载入明细账信息（商品无限制）
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockDetailt(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Only the date range is sent. Unlike the vendor, goods and type variants around
				// it, there is no extra filter argument.
				DS.Merge(UpdateData.GetStockDetailList(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// This pair of codes is also used by LoadStockgoodsDetailt, so the code alone
					// does not show which of the two loads failed.
					ErrorMessage=ErrorMessage+"错误代码：0701111009。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701111010。装载进货单基本信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 载入商品明细账信息（供应商无限制）
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockgoodsDetailt(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Takes the same arguments as LoadStockDetailt but calls a different service
				// method; the layout of the returned table comes entirely from that method.
				DS.Merge(UpdateData.GetStockgoodsDetailList(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// A service-reported failure lands here with the same code string as in
					// LoadStockDetailt.
					ErrorMessage=ErrorMessage+"错误代码：0701111009。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701111010。装载进货单基本信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据商品名称装载进货单
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="MerchanidseID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockDetailtByGoodsName(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,string MerchanidseID ,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The filter value sent is MerchanidseID, handed to the service untouched. Nothing
				// here checks for empty or trims it, so an empty string reaches the service as is.
				DS.Merge(UpdateData.GetStockDetailListByGoodsName(UserInfoString,BeginDate,EndDate,MerchanidseID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// The failure branch and the catch below each append their own code, which
					// tells a reported error apart from an exception.
					ErrorMessage=ErrorMessage+"错误代码：0701121007。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701121008。装载进货单基本信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// Loads the stock detail list filtered by the Type string over BeginDate to EndDate into
		/// DS, clearing DS first. It returns true only when the service leaves ErrorMessage empty;
		/// otherwise it appends a code line. Type is neither validated nor trimmed here.
		/// </summary>
		public static bool LoadStockDetailtByType(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,string Type ,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				DS.Merge(UpdateData.GetStockDetailListByType(UserInfoString,BeginDate,EndDate,Type,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// A service-reported failure gets this code; an exception gets the next one,
					// in the catch below.
					ErrorMessage=ErrorMessage+"错误代码：0701121009。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701121010。装载进货单基本信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// Loads a per-category stock summary into a cleared DS. TypeGrade is forwarded as an int
		/// ahead of the dates, and the range of values it may take is decided by the service, not
		/// checked here.
		/// </summary>
		public static bool LoadStockTypeList(string ServerAddress,string UserInfoString,int TypeGrade,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Argument order here is user string, grade, then dates, matching this method's
				// own parameter list.
				DS.Merge(UpdateData.GetStockTypeList(UserInfoString,TypeGrade,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701121011。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701121012。装载进货单基本信息失败。\n";
			}
			return ReturnFlag;
		}


		#endregion

		#region 员工进货报表
		/// <summary>
		/// 装载员工进货列表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockStaffList(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// No staff filter is sent, so the result is whatever staff list the service builds
				// for the date range.
				DS.Merge(UpdateData.GetStockStaffList(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701151524。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701151525。装载进货单基本信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 根据业务员名称装载进货单
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="StaffName"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockDetailByStaffName(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,string StaffName,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// StaffName is matched by the service. An empty name is sent as an empty string
				// and is not turned into "all staff" here.
				DS.Merge(UpdateData.GetStockDetailByStaffName(UserInfoString,BeginDate,EndDate,StaffName,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701151541。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701151542。装载进货单基本信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 进货年报统计表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockYearReport(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate ,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Only the date range is sent. Unlike LoadSaleYearReport there is no POS result to
				// fold in, so the table is exactly what the service returns.
				DS.Merge(UpdateData.GetStockYearReport(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701161007。装载进货年报单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701161008。装载进货年报单基本信息失败。\n";
			}
			return ReturnFlag;
		}

		#endregion

		/// <summary>
		/// Loads unpaid sales for the date range into a cleared DS. GetNoPayMoneySale takes
		/// BeginDate and EndDate before UserInfoString, the reverse of most calls in this class;
		/// because the types differ, the compiler rejects a swapped order.
		/// </summary>
		public static bool LoadNoPaySale(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				DS.Merge(UpdateData.GetNoPayMoneySale(BeginDate,EndDate,UserInfoString,ref ErrorMessage));
				
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// Only a service-reported failure reaches this branch. Unlike LoadSaleNoPay,
					// no POS rows are added in this method.
					ErrorMessage=ErrorMessage+"错误代码：0701171033。装载销售未收款信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701171034。装载销售未收款信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 载入销售单基本信息列表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleList(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The main sales list comes first. Its table 0 fixes the columns that the POS rows
				// below are copied into.
				DS.Merge(UpdateData.GetSaleList(BeginDate,EndDate,UserInfoString,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					// The POS call is made only when the first call left ErrorMessage empty, so a
					// failure there skips the POS request altogether.
					DataSet POSSaleDetail=UpdateData.GetPOSSaleList(BeginDate,EndDate,UserInfoString,ref ErrorMessage);
					
					if(ErrorMessage=="")
					{
						// Appends every POS row after the existing rows without any duplicate
						// check, so a sale present in both results appears twice.
						for(int i=0;i<POSSaleDetail.Tables[0].Rows.Count;i++)
						{
							DataRow DR=DS.Tables[0].NewRow();
							// Copies by position for as many columns as the target table has, so
							// the POS table must list its columns in the same order and have at
							// least that many. Example: with 5 target columns, POS columns 0 to 4
							// are copied and a sixth POS column is dropped; a POS table with only
							// 4 columns throws IndexOutOfRangeException, caught below as a general
							// failure.
							for(int j=0;j<DS.Tables[0].Columns.Count;j++)
							{
								DR[j]=POSSaleDetail.Tables[0].Rows[i][j];
							}
							// NewRow only creates a detached row with the table's columns; Add is
							// what puts it into DS.
							DS.Tables[0].Rows.Add(DR);						
						}
						// True only when both calls succeeded and every POS row was copied.
						ReturnFlag=true;
					}
					else
					{
						// Reached when the main list loaded but the POS call reported an error; DS
						// then holds the main rows without any POS rows.
						ErrorMessage=ErrorMessage+"错误代码：0701171332。装载POS销售信息失败。\n";
					}
				}
				else
				{
					// The main list failed, so the POS call never ran.
					ErrorMessage=ErrorMessage+"错误代码：0701171333。装载销售信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701171334。装载销售信息失败。\n";
			}
			// On a POS failure DS still holds the main list, so a false result does not mean DS is
			// empty.
			return ReturnFlag;
		}

		/// <summary>
		/// 类别销售统计表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleTypeList(string ServerAddress,string UserInfoString,int TypeGrade,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The category sales summary takes TypeGrade before the dates and is not combined
				// with any POS result here.
				DS.Merge(UpdateData.GetSaleTypeList(UserInfoString,TypeGrade,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// A reported failure appends this code; an exception appends the next one.
					ErrorMessage=ErrorMessage+"错误代码：0705241132。类别销售信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0705241133。类别销售信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入应收款
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleNoPay(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Receivables from the main sales data. The date arguments come before
				// UserInfoString, as in LoadSaleList.
				DS.Merge(UpdateData.GetSaleNoPay(BeginDate,EndDate,UserInfoString,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					// The POS receivables use the same proxy and the same error variable, and are
					// fetched only after the first call succeeded.
					DataSet POSSaleNoPay=UpdateData.GetPOSSaleNoPay(BeginDate,EndDate,UserInfoString,ref ErrorMessage);
					
					if(ErrorMessage=="")
					{
						// Uses the same positional append as LoadSaleList: every POS row is added
						// and none is combined with a main row, and each POS row needs at least as
						// many columns as DS table 0.
						for(int i=0;i<POSSaleNoPay.Tables[0].Rows.Count;i++)
						{
							DataRow DR=DS.Tables[0].NewRow();
							for(int j=0;j<DS.Tables[0].Columns.Count;j++)
							{
								DR[j]=POSSaleNoPay.Tables[0].Rows[i][j];
							}
							DS.Tables[0].Rows.Add(DR);						
						}
						ReturnFlag=true;
					}
					else
					{
						// This code marks the POS part failing after the main rows were already
						// merged into DS.
						ErrorMessage=ErrorMessage+"错误代码：0701171335。装载POS销售信息失败。\n";
					}
				}
				else
				{
					// The main receivables call failed, so the POS call was skipped.
					ErrorMessage=ErrorMessage+"错误代码：0701171336。装载销售信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701171337。装载销售信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入销售年报单基本信息列表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleYearReport(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				DS.Merge(UpdateData.GetSaleYearReport(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					// This POS call takes UserInfoString first, matching GetSaleYearReport rather
					// than the date-first order of the other POS sales calls.
					DataSet POSSaleYearReport=UpdateData.GetPOSSaleYearReport(UserInfoString,BeginDate,EndDate,ref ErrorMessage);
					
					if(ErrorMessage=="")
					{
						// Folds each POS row into the main table instead of simply appending it. A
						// POS row whose first two columns match a main row, compared as strings,
						// has its third column added to that row; any other POS row is appended.
						for(int i=0;i<POSSaleYearReport.Tables[0].Rows.Count;i++)
						{
							// Reset for each POS row; it records whether a matching main row was
							// found and updated.
							bool POSFlag=false;
							for(int j=0;j<DS.Tables[0].Rows.Count;j++)
							{
								// Both key columns are compared through ToString, so a DBNull key
								// becomes an empty string and matches another DBNull key. The scan
								// also covers rows appended in earlier passes, so two POS rows
								// with the same new key end up summed into one row.
								if(DS.Tables[0].Rows[j][0].ToString().Equals(POSSaleYearReport.Tables[0].Rows[i][0].ToString()) && DS.Tables[0].Rows[j][1].ToString().Equals(POSSaleYearReport.Tables[0].Rows[i][1].ToString()))
								{
									// Column 2 is summed as a decimal through its string form.
									// Example: a main row with 1200.50 and a POS row with 300
									// leave 1500.50 in the main row. An empty or non-numeric
									// amount makes decimal.Parse throw, which the outer catch
									// turns into a false return with DS partly updated.
									DS.Tables[0].Rows[j][2]=decimal.Parse(DS.Tables[0].Rows[j][2].ToString())+decimal.Parse(POSSaleYearReport.Tables[0].Rows[i][2].ToString());
									POSFlag=true;
									// Stops at the first match, so if the main table holds two
									// rows with the same key, only the first receives the POS
									// amount.
									break;
								}
							}
							// No main row had this key, so the POS row is copied by position as a
							// new row, with the same column-count requirement as in LoadSaleList.
							if(!POSFlag)
							{
								DataRow DR=DS.Tables[0].NewRow();
								for(int j=0;j<DS.Tables[0].Columns.Count;j++)
								{
									DR[j]=POSSaleYearReport.Tables[0].Rows[i][j];
								}
								DS.Tables[0].Rows.Add(DR);
							}
						}
						// Set only after every POS row has been either summed or appended.
						ReturnFlag=true;
					}
					else
					{
						// The POS yearly call failed; DS holds the main yearly rows unchanged.
						ErrorMessage=ErrorMessage+"错误代码：0701171742。装载销售年报单基本信息失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701171743。装载销售年报单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701171744。装载销售年报单基本信息失败。\n";
			}
			// A parse error thrown midway can leave DS with some POS amounts already added and
			// others not.
			return ReturnFlag;
		}
		/// <summary>
		/// 载入开单方式为名义成本价的销售毛利报表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleProfit(string ServerAddress,string UserInfoString ,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool RetrunFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The main profit table is loaded first, and its column names drive the POS copy
				// below.
				DS.Merge(UpdateData.GetSaleProfit(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					// Runs only when the first call left ErrorMessage empty.
					DataSet POSSaleProfit=UpdateData.GetPOSSaleProfit(UserInfoString,BeginDate,EndDate,ref ErrorMessage);
					
					if(ErrorMessage=="")
					{
						for(int i=0;i<POSSaleProfit.Tables[0].Rows.Count;i++)
						{
							DataRow DR=DS.Tables[0].NewRow();
							for(int j=0;j<DS.Tables[0].Columns.Count;j++)
							{
								// Copies by column name instead of position. The POS table may
								// order its columns differently but must contain every column name
								// of DS table 0; a missing name throws ArgumentException, caught
								// below. Extra POS columns are ignored.
								DR[DS.Tables[0].Columns[j].ColumnName]=POSSaleProfit.Tables[0].Rows[i][DS.Tables[0].Columns[j].ColumnName];
							}
							DS.Tables[0].Rows.Add(DR);
						}
						
						// Set only after all POS rows have been appended.
						RetrunFlag=true;
					}
					else
					{
						// The POS profit call failed; DS keeps the main profit rows.
						ErrorMessage=ErrorMessage+"错误代码：0701181151。装载销售毛利信息失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701181152。装载销售毛利信息失败。\n";
				}
			}
				
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701181153。装载销售毛利信息失败。\n";
			}
			return RetrunFlag;
		}

		/// <summary>
		/// 载入指定仓库的销售毛利信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="Warehouse"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleProfitDetailByWarehosue(string ServerAddress,string UserInfoString ,DateTime BeginDate,DateTime EndDate,string Warehouse,ref DataSet DS,ref string ErrorMessage)
		{
			bool RetrunFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Warehouse narrows the profit detail. Only the main service is called, so POS
				// sales are not added here the way they are in LoadSaleProfit.
				DS.Merge(UpdateData.GetSaleProfitDetailByWarehouse(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					RetrunFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0803141656。装载销售毛利信息失败。\n";
				}
			}
				
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0803141658。装载销售毛利信息失败。\n";
			}
			return RetrunFlag;
		}

		/// <summary>
		/// 载入销售毛利汇总信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleProfitSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,string strType,ref DataSet DS,ref string ErrorMessage)
		{
			bool RetrunFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// DS is not cleared before this Merge, so any rows it already holds stay and the
				// summary rows are merged in next to them; a caller that reloads passes an empty
				// DataSet. strType is forwarded as given.
				DS.Merge(UpdateData.GetSaleProfitSummary(UserInfoString,BeginDate,EndDate,strType,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					RetrunFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806161636。装载销售毛利汇总信息失败。\n";
				}
			}
				
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806161637。装载销售毛利汇总信息失败。\n";
			}
			return RetrunFlag;
		}
		/// <summary>
		/// 载入销售折扣统计
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleDiscount(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool RetrunFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The main discount rows come first; the POS rows appended below must match their
				// column order.
				DS.Merge(UpdateData.GetSaleDiscount(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					// Fetched only after the main discount load succeeded, through the same proxy.
					DataSet POSSaleProfit=UpdateData.GetPOSSaleDiscount(UserInfoString,BeginDate,EndDate,ref ErrorMessage);
					
					if(ErrorMessage=="")
					{
						// Each POS row is copied by position and then adjusted before it is added.
						for(int i=0;i<POSSaleProfit.Tables[0].Rows.Count;i++)
						{
							DataRow DR=DS.Tables[0].NewRow();
							for(int j=0;j<DS.Tables[0].Columns.Count;j++)
							{
								DR[j]=POSSaleProfit.Tables[0].Rows[i][j];
							}
							// A POS row may carry a negative 销售数量. It is flipped to positive
							// before the row is added, so POS quantities are never negative in the
							// result. Example: -3 becomes 3, while 3 and 0 stay as they are. DS
							// table 0 must have this column, and a DBNull quantity yields an empty
							// string on which decimal.Parse throws, which ends in the catch.
							if(decimal.Parse(DR["销售数量"].ToString())<0)
							{
								DR["销售数量"]=decimal.Parse(DR["销售数量"].ToString())*(-1);
							}
							DS.Tables[0].Rows.Add(DR);
						}
						
						RetrunFlag=true;
					}
					else
					{
						// The POS call failed after the main rows were merged, so DS keeps the
						// main discount rows.
						ErrorMessage=ErrorMessage+"错误代码：0703261438。装载POS销售折扣信息失败。\n";
					}
				}
				else
				{
					// The main discount call failed and no POS call was made.
					ErrorMessage=ErrorMessage+"错误代码：0703261439。装载销售折扣信息失败。\n";
				}
			}
				
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				// This catch appends the same code and text as LoadSaleProfit's catch.
				ErrorMessage=ErrorMessage+"错误代码：0701181153。装载销售毛利信息失败。\n";
			}
			return RetrunFlag;
		}
		/// <summary>
		/// 根据调拨单载入调拨单基本信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadDiaoboByID(string ServerAddress,string UserInfoString ,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// A single ID string selects the transfer bill. Whether an unknown ID gives an
				// empty table or an error text is up to the service.
				DS.Merge(UpdateData.GetDiaoboByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0703240945。根据调拨单号装载调拨单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0703240946。根据调拨单号装载调拨单信息失败。\n";
			}
			return ReturnFlag;
		}
	 

		/// <summary>
		/// 根据调拨单载入调拨单基本信息[连锁]
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadDBDByID(string ServerAddress,string UserInfoString ,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Same flow as LoadDiaoboByID but calls GetDBDByID and has its own pair of codes,
				// so the two lookups can be told apart in ErrorMessage.
				DS.Merge(UpdateData.GetDBDByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712221730。根据调拨单号装载调拨单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712221731。根据调拨单号装载调拨单信息失败。\n";
			}
			return ReturnFlag;
		}
	 


		


		/// <summary>
		/// 根据盈亏单载入盈亏单基本信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPALByID(string ServerAddress,string UserInfoString ,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The ID goes to GetPALByID, and because of the Clear above the result replaces
				// DS's rows.
				DS.Merge(UpdateData.GetPALByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0703240950。根据盈亏单号装载盈亏单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0703240951。根据盈亏单号装载盈亏单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据盈亏单载入盈亏单基本信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPALByIDLQP(string ServerAddress,string UserInfoString ,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Identical flow to LoadPALByID except for the service method GetPALByIDLQP and
				// the codes; the summary text is the same for both.
				DS.Merge(UpdateData.GetPALByIDLQP(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712291141。根据盈亏单号装载盈亏单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712291142。根据盈亏单号装载盈亏单信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 根据变幻单查询单据信息，载入主单信息和明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BillID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadBHDByID(string ServerAddress,string UserInfoString,string BillID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Merge copies every table the service returns, so the master and detail tables
				// both arrive in DS when the service sends both.
				DS.Merge(UpdateData.GetBHDByID(UserInfoString,BillID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712121248。根据变幻单号装载变幻单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712121249。根据变幻单号装载变幻单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据一般收款单号获得主单和明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BillID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadYBSKDByID(string ServerAddress,string UserInfoString,string BillID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// One service call returns the whole bill; no separate detail call is made here.
				DS.Merge(UpdateData.GetYBSKDByID(UserInfoString,BillID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712121648。获得一般收款单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712121649。获得一般收款单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据一般付款单号获得主单和明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BillID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadYBFKDByID(string ServerAddress,string UserInfoString,string BillID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Mirrors LoadYBSKDByID but calls GetYBFKDByID. The catch below appends the same
				// code and text as LoadYBSKDByID's catch.
				DS.Merge(UpdateData.GetYBFKDByID(UserInfoString,BillID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712130203。获得一般付款单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712121649。获得一般收款单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 载入POS销售信息列表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="POSID"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPOSSaleDetail(string ServerAddress,string UserInfoString,string POSID,DateTime BeginDate,DateTime EndDate ,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// POSID is sent before the dates, a different order from the date-only list
				// loaders; the service decides how POSID filters the rows.
				DS.Merge(UpdateData.GetPOSSaleDetailInfo(UserInfoString,POSID,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0706021351。装载POS销售信息列表失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0706021352。装载POS销售信息列表失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// pos销售明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPOSSaleDetailByID(string ServerAddress,string UserInfoString,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Loads one POS sale by ID with no date range.
				DS.Merge(UpdateData.GetPOSSaleDetailByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0704162326。根据POS销售单号装载POS销售单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704162327。根据POS销售单号装载POS销售单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据拆分/组合单编号，载入拆分/组合单详细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="kind"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadCFZHByID(string ServerAddress,string UserInfoString,string ID,string kind,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// kind picks the service: exactly "拆分" calls GetCFByID, and any other value, an
				// empty string included, calls GetZHByID. A null kind throws on Equals and ends up
				// in the catch. Both branches merge into the same cleared DS and share one error
				// check.
				if(kind.Equals("拆分"))
					DS.Merge(UpdateData.GetCFByID(UserInfoString,ID,ref ErrorMessage));
				else
					DS.Merge(UpdateData.GetZHByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					// Covers a reported failure from either branch, so the text does not say which
					// of the two services was called.
					ErrorMessage=ErrorMessage+"错误代码：0703240947。根据拆分组合单号装载拆分组合单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0703240948。根据拆分组合单号装载拆分组合单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据借入单编号，载入主单信息和明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSPJRDByID(string ServerAddress,string UserInfoString,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Borrow-in bill by ID. The failure branch uses the higher code of its pair and
				// the catch the lower one, the reverse of most methods here.
				DS.Merge(UpdateData.GetSPJRDByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712121341。根据借入单号装载借入单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712121340。根据借入单号装载借入单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据还出单编号，载入主单信息和明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSPHCDByID(string ServerAddress,string UserInfoString,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Same layout as LoadSPJRDByID, calling GetSPHCDByID.
				DS.Merge(UpdateData.GetSPHCDByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712121343。根据还出单号装载还出单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712121342。根据还出单号装载还出单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据借出单编号，载入主单信息和明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSPJCDByID(string ServerAddress,string UserInfoString,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Calls GetSPJCDByID with the ID unchanged and replaces DS's rows.
				DS.Merge(UpdateData.GetSPJCDByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712121345。根据借出单号装载借出单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：07121213444。根据借出单号装载借出单信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 根据还入单编号，载入主单信息和明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSPHRDByID(string ServerAddress,string UserInfoString,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Calls GetSPHRDByID. Its failure text reads the same as LoadSPHCDByID's, so only
				// the codes tell them apart.
				DS.Merge(UpdateData.GetSPHRDByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712121347。根据还出单号装载还出单信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712121346。根据还出单号装载还出单信息失败。\n";
			}
			return ReturnFlag;
		}


        //摊销付款单


        public static bool LoadTXFKDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DSBase,ref DataSet DSDetail ,ref string ErrorMessage)
        {
            // Loads one amortized payment bill into two DataSets: the bill itself into DSBase and
            // its amortization lines into DSDetail.
            bool ReturnFlag = false;
            try
            {
                ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
                string url = UpdateData.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                UpdateData.Url = url;
                UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Only DSBase is cleared. DSDetail keeps any rows it already holds and the detail
                // rows are merged in next to them, so callers pass an empty DSDetail to get a
                // fresh view.
                DSBase.Clear();
                DSBase.Merge(UpdateData.GetTXFKDByID(UserInfoString, ID, ref ErrorMessage));
                // Runs even when the first call reported an error, since no check sits between the
                // two calls. Both write to the same ErrorMessage, and the single test below covers
                // both together.
                DSDetail.Merge(UpdateData.GetAmortizeDetailList(UserInfoString,ID, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    // Appended when either call left text in ErrorMessage; by then both DataSets
                    // may already hold rows.
                    ErrorMessage = ErrorMessage + "错误代码：07121130108。装载摊销付款单信息失败。\n";
                }
            }
            catch (Exception er)
            {
                ErrorMessage = ErrorMessage + er.Message;
                ErrorMessage = ErrorMessage + "错误代码：07121130109。装载摊销付款单信息失败。\n";
            }
            return ReturnFlag;
        }




		/// <summary>
		/// 根据盘点单编号，载入详细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPDDByID(string ServerAddress,string UserInfoString,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Stocktake bill by ID; no date range or warehouse is sent.
				DS.Merge(UpdateData.GetPDDByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0712221347。根据盘点单号装载详细信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712221346。根据盘点单号装载详细信息失败。\n";
			}
			return ReturnFlag;
		}


		/// <summary>
		/// 根据领用单编号，载入详细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="ID"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadLYDByID(string ServerAddress,string UserInfoString,string ID,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Usage bill by ID; this pair of codes appears only in this method.
				DS.Merge(UpdateData.GetLYDByID(UserInfoString,ID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806251652。根据领用单号装载详细信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806251653。根据领用单号装载详细信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入pos销售排行
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSalePOSOrder(string ServerAddress,string UserInfoString ,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The ranking order is whatever the service returns; nothing is sorted after the
				// Merge.
				DS.Merge(UpdateData.GetSalePOSOrder(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701181154。装载pos销售排行信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701181155。装载pos销售排行信息失败。\n";
			}
			return ReturnFlag;
		}

		#region 载入客户列表
		/// <summary>
		/// 载入客户列表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadCustomerList(string ServerAddress,string UserInfoString,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The main customer list comes first. Its table 0 is both the reference for
				// spotting duplicates and the target for POS customers.
				DS.Merge(UpdateData.GetCustomerList(UserInfoString,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					// Requested only when the main list loaded without an error.
					DataSet POSCustomerList=UpdateData.GetPOSCustomerList(UserInfoString,ref ErrorMessage);
					
					if(ErrorMessage=="")
					{
						
						// Adds only POS customers whose first column does not already appear in DS
						// table 0, compared as strings. Example: main keys A and B with POS keys B
						// and C give A, B, C; the POS row for B is dropped, not combined.
						for(int i=0;i<POSCustomerList.Tables[0].Rows.Count;i++)
						{
							bool POSFlag=false;
							// The scan includes POS rows appended in earlier passes, so a key
							// repeated inside the POS list is added only once. The search is
							// linear, so the cost grows with main rows times POS rows.
							for(int j=0;j<DS.Tables[0].Rows.Count;j++)
							{
								if(DS.Tables[0].Rows[j][0].ToString().Equals(POSCustomerList.Tables[0].Rows[i][0].ToString()))
								{
									POSFlag=true;
									break;
								}
							}
							if(!POSFlag)
							{
								DataRow DR=DS.Tables[0].NewRow();
								for(int j=0;j<DS.Tables[0].Columns.Count;j++)
								{
									// Copies by position, so the POS table needs at least as many
									// columns as the target, in the same order.
									DR[j]=POSCustomerList.Tables[0].Rows[i][j];
								}
								DS.Tables[0].Rows.Add(DR);
							}
						}
						ReturnFlag=true;
					}
					else
					{
						// These codes and texts also appear in other loaders in this class, so
						// they do not identify the customer load on their own.
						ErrorMessage=ErrorMessage+"错误代码：0701171335。装载POS销售信息失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701171033。装载销售未付款信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701171034。装载销售未付款信息失败。\n";
			}
			return ReturnFlag;
		}
		#endregion

		#region 载入商品列表
		/// <summary>
		/// 载入商品列表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadGoodsList(string ServerAddress,string UserInfoString,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Same two-source scheme as LoadCustomerList: the main goods list first, then only
				// those POS goods whose first column is new.
				DS.Merge(UpdateData.GetGoodsList(UserInfoString,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					DataSet POSGoodsList=UpdateData.GetPOSGoodsList(UserInfoString,ref ErrorMessage);
					
					if(ErrorMessage=="")
					{
						
						for(int i=0;i<POSGoodsList.Tables[0].Rows.Count;i++)
						{
							bool POSFlag=false;
							for(int j=0;j<DS.Tables[0].Rows.Count;j++)
							{
								// The key is column 0 as a string, so a goods row with a DBNull
								// key matches any other DBNull key.
								if(DS.Tables[0].Rows[j][0].ToString().Equals(POSGoodsList.Tables[0].Rows[i][0].ToString()))
								{
									POSFlag=true;
									break;
								}
							}
							if(!POSFlag)
							{
								DataRow DR=DS.Tables[0].NewRow();
								for(int j=0;j<DS.Tables[0].Columns.Count;j++)
								{
									DR[j]=POSGoodsList.Tables[0].Rows[i][j];
								}
								DS.Tables[0].Rows.Add(DR);
							}
						}
						ReturnFlag=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0701171335。装载POS销售信息失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701171035。装载销售未付款信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701171036。装载销售未付款信息失败。\n";
			}
			return ReturnFlag;
		}
		#endregion
		#region 载入商品库存
		/// <summary>
		/// 载入商品库存
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageBalanceByWareHouse(string ServerAddress,string UserInfoString,string Warehouse,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Warehouse is sent right after the user string; no date range is sent.
				DS.Merge(UpdateData.GetStorageBalanceByWareHouse(UserInfoString,Warehouse,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0703311150。装载商品库存信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0703311151。连接服务器失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 载入商品库存
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageBalance(string ServerAddress,string UserInfoString,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Same as LoadStorageBalanceByWareHouse without the warehouse argument.
				DS.Merge(UpdateData.GetStorageBalance(UserInfoString,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701301526。装载商品库存信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701301527。连接服务器失败。\n";
			}
			return ReturnFlag;
		}
		#endregion

		#region 载入商品库存统计表

		/// <summary>
		/// 载入制定库存数量明细账汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="AnalyseName"></param>
		/// <returns></returns>
		public static bool LoadOtherStorageList(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,string AnalyseName,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// AnalyseName is forwarded after the dates and not checked here; what it selects
				// is decided by the service.
				DS.Merge(UpdateData.GetOtherStorageList(UserInfoString,BeginDate,EndDate,AnalyseName,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701301724。装载其他库存汇总信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0701301725。装载其他库存汇总信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入指定仓库的库存收发结存汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageSum(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,string Warehouse,ref string ErrorMessage)
		{
			bool RetrunFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The three lists are fetched in the order opening, movement totals, closing, and
				// each later call runs only if the one before left ErrorMessage empty. All three
				// share the warehouse and date arguments.
				DataSet DSBegin=UpdateData.GetStorageBeginList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
				if(ErrorMessage=="")
				{
					DataSet DSChage=UpdateData.GetStorageChangeSum(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
					if(ErrorMessage=="")
					{
						DataSet DSEnd=UpdateData.GetStorageEndList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
						if(ErrorMessage=="")
						{
							RetrunFlag=true;
							// Merging all three results gives DS table 0 the union of their
							// columns, provided the service gives their tables the same name.
							// Clear then drops the merged rows but keeps that schema, so each
							// rebuilt row below can set opening, movement and closing columns
							// together.
							DS.Merge(DSBegin);
							DS.Merge(DSChage);
							DS.Merge(DSEnd);
							DS.Clear();
							// Builds one output row per product in the closing list; a product
							// that does not appear there gets no row.
							for(int i=0;i<DSEnd.Tables[0].Rows.Count;i++)
							{
								DataRow DRnew=DS.Tables[0].NewRow();
								// A DataTable.Select filter. Single quotes in the name are
								// doubled, so a name like ab'c becomes 商品名称='ab''c' and does not
								// break the expression. Only the first match is used.
								DataRow[] DR=DSBegin.Tables[0].Select("商品名称='"+DSEnd.Tables[0].Rows[i]["商品名称"].ToString().Replace("'","''")+"'");
								// Opening data found: category, name, unit, business type, opening
								// quantity and amount, cost and category code all come from the
								// opening row.
								if(DR.Length>0)
								{
									DRnew["商品类别"]=DR[0]["商品类别"];
									DRnew["商品名称"]=DR[0]["商品名称"];
									DRnew["计量单位"]=DR[0]["计量单位"];
									DRnew["业务分类"]=DR[0]["业务分类"];
									DRnew["期初数量"]=DR[0]["期初数量"];
									DRnew["期初金额"]=DR[0]["期初金额"];
									DRnew["成本价"]=DR[0]["成本价"];
									DRnew["商品类别编号"]=DR[0]["商品类别编号"];
								}
								else
								{
									// No opening row: the product starts at zero with business
									// type 期初结存. Name and unit come from closing columns 1 and 2
									// by position, while the category fields are read by name.
									DRnew["商品类别"]=DSEnd.Tables[0].Rows[i]["商品类别"];
									DRnew["商品名称"]=DSEnd.Tables[0].Rows[i][1];
									DRnew["计量单位"]=DSEnd.Tables[0].Rows[i][2];
									DRnew["业务分类"]="期初结存";
									DRnew["期初数量"]=0;
									DRnew["期初金额"]=0;
									DRnew["成本价"]=0;
									DRnew["商品类别编号"]=DSEnd.Tables[0].Rows[i]["商品类别编号"];
								}
								// The same quoted lookup, this time in the movement totals; only
								// the first matching row is used.
								DR=DSChage.Tables[0].Select("商品名称='"+DSEnd.Tables[0].Rows[i]["商品名称"].ToString().Replace("'","''")+"'");
								if(DR.Length>0)
								{
									DRnew["本期收入数量"]=DR[0]["本期收入数量"];
									DRnew["本期发出数量"]=DR[0]["本期发出数量"];
									DRnew["本期收入金额"]=DR[0]["本期收入金额"];
									DRnew["本期发出金额"]=DR[0]["本期发出金额"];
								}
								else
								{
									// A product with no movement in the range gets zero for both
									// incoming and outgoing figures.
									DRnew["本期收入数量"]=0;
									DRnew["本期发出数量"]=0;
									DRnew["本期收入金额"]=0;
									DRnew["本期发出金额"]=0;
								}
								// Closing figures always come from the closing list. Example:
								// opening 10, in 5 and out 3 from the other lists, with closing 12
								// from this one; the row just holds the values and does not check
								// that 10 + 5 - 3 = 12.
								DRnew["期末数量"]=DSEnd.Tables[0].Rows[i]["期末数量"];
								DRnew["期末金额"]=DSEnd.Tables[0].Rows[i]["期末金额"];
								// Added only after all columns are set; any column not assigned
								// above stays DBNull.
								DS.Tables[0].Rows.Add(DRnew);
							}
						}
						else
						{
							ErrorMessage=ErrorMessage+"错误代码：0702011409。装载库存信息失败。\n";
						}
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0702011410。装载库存信息失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0702011411。装载库存信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0702011412。装载库存信息失败。\n";
			}
			// If any of the three calls fails, DS has only been cleared, since rows are built only
			// after all three succeed.
			return RetrunFlag;
		}

		/// <summary>
		/// 载入指定仓库的库存数量明细账
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageChangeList(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,string Warehouse,ref string ErrorMessage)
		{
			bool RetrunFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The opening list comes first; a copy of it becomes the result table.
				DataSet DSBegin=UpdateData.GetStorageBeginList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
				if(ErrorMessage=="")
				{
					// DS is a ref parameter, so this hands the caller a new DataSet holding a full
					// copy of the opening rows and schema; the DataSet cleared above is no longer
					// reachable through DS.
					DS=DSBegin.Copy();
					// Movement rows come next, then the closing list, each call gated on the
					// previous one leaving ErrorMessage empty.
					DataSet DSchage=UpdateData.GetStorageChangeList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
					if(ErrorMessage=="")
					{
						DataSet DSEnd=UpdateData.GetStorageEndList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
						if(ErrorMessage=="")
						{
							// Appends movement rows in service order; a product with no row yet
							// gets a zero opening row added just before its first movement.
							for(int i=0;i<DSchage.Tables[0].Rows.Count;i++)
							{
								// Matches column 1 of the movement row against 商品名称, with quotes
								// doubled. The search also sees rows added in earlier passes, so a
								// product absent from the opening list gets one zero row, not one
								// per movement. Example: two movements for a new product add one
								// opening row and two movement rows.
								DataRow[] DR=DS.Tables[0].Select("商品名称='"+DSchage.Tables[0].Rows[i][1].ToString().Replace("'","''")+"'");
								if(!(DR.Length>0))
								{
									DataRow DR_begin=DS.Tables[0].NewRow();
									DR_begin["商品类别"]=DSchage.Tables[0].Rows[i]["商品类别"];
									DR_begin[1]=DSchage.Tables[0].Rows[i][1];
									DR_begin[2]=DSchage.Tables[0].Rows[i][2];
									// The synthetic opening row takes category and category code
									// by name and columns 1 and 2 from the movement row, then 期初结存
									// in column 3 and zeros in columns 4 to 6.
									DR_begin[3]="期初结存";
									DR_begin[4]=0;
									DR_begin[5]=0;
									DR_begin[6]=0;
									DR_begin["商品类别编号"]=DSchage.Tables[0].Rows[i]["商品类别编号"];
									DS.Tables[0].Rows.Add(DR_begin);
								}
								DataRow DR_add=DS.Tables[0].NewRow();
								DR_add["商品类别"]=DSchage.Tables[0].Rows[i]["商品类别"];
								DR_add[1]=DSchage.Tables[0].Rows[i][1];
								DR_add[2]=DSchage.Tables[0].Rows[i][2];
								DR_add[3]=DSchage.Tables[0].Rows[i][3];
								DR_add[4]=DSchage.Tables[0].Rows[i][4];
								DR_add[5]=DSchage.Tables[0].Rows[i][5];
								// Column 6 is always zero for movement rows. Columns 1 to 5 are
								// copied from the movement row by position, while category and
								// category code are copied by name.
								DR_add[6]=0;
								DR_add["商品类别编号"]=DSchage.Tables[0].Rows[i]["商品类别编号"];
								DS.Tables[0].Rows.Add(DR_add);
							}
							// Closing rows go last, copied by position over every closing column,
							// so the closing table must not have more columns than DS table 0.
							for(int i=0;i<DSEnd.Tables[0].Rows.Count;i++)
							{
								DataRow DR_end=DS.Tables[0].NewRow();
								for(int j=0;j<DSEnd.Tables[0].Columns.Count;j++)
								{
									DR_end[j]=DSEnd.Tables[0].Rows[i][j];
								}
								DS.Tables[0].Rows.Add(DR_end);
							}
							RetrunFlag=true;
						}
						else
						{
							ErrorMessage=ErrorMessage+"错误代码：0702011427。装载库存数量信息失败。\n";
						}
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0702011428。装载库存数量信息失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0702011429。装载库存数量信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0702011422。装载库存数量信息失败。\n";
			}
			// Because of the reassignment above, a failure after the first call still hands the
			// caller the copied opening rows.
			return RetrunFlag;
		}

		/// <summary>
		/// 载入指定仓库的库存数量及业务往来单位信息的明细账
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageDetailList(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,string Warehouse,ref string ErrorMessage)
		{
			bool RetrunFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// This time the movement rows, which carry counterpart names, come first, and
				// their schema defines the result.
				DataSet DSchage=UpdateData.GetStorageChangeWithNameList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
				if(ErrorMessage=="")
				{
					// Clone copies only the schema, so DS starts empty with the movement columns;
					// as with any ref parameter, the caller receives this new DataSet.
					DS=DSchage.Clone();
					// The opening and then the closing list follow, each gated on the previous
					// call's ErrorMessage.
					DataSet DSBegin=UpdateData.GetStorageBeginList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
					if(ErrorMessage=="")
					{
						DataSet DSEnd=UpdateData.GetStorageEndList(UserInfoString,BeginDate,EndDate,Warehouse,ref ErrorMessage);
						if(ErrorMessage=="")
						{
							// First pass: one opening row for each product named in the closing
							// list. At this point DS holds only opening rows, so the Select finds
							// a product only if an earlier pass added it, which keeps a repeated
							// closing row from adding a second opening.
							for(int i=0;i<DSEnd.Tables[0].Rows.Count;i++)
							{
								DataRow []DR=DS.Tables[0].Select("商品名称='"+DSEnd.Tables[0].Rows[i]["商品名称"].ToString().Replace("'","''")+"'");
								if(DR.Length<=0)
								{
									// DR is reused for the opening lookup once the product is
									// known to be new in DS.
									DR=DSBegin.Tables[0].Select("商品名称='"+DSEnd.Tables[0].Rows[i]["商品名称"].ToString().Replace("'","''")+"'");
									DataRow DRNEW=DS.Tables[0].NewRow();
									if(DR.Length>0)
									{
										// Maps the opening layout onto the detail layout: opening
										// columns 0 and 1 stay put, column 3 goes to 2, column 2
										// goes to 5, columns 4 to 6 go to 6 to 8, and columns 3, 4
										// and 9 stay DBNull.
										DRNEW[0]=DR[0][0];
										DRNEW[1]=DR[0][1];
										DRNEW[2]=DR[0][3];
										DRNEW[3]=DBNull.Value;
										DRNEW[4]=DBNull.Value;
										DRNEW[5]=DR[0][2];
										DRNEW[6]=DR[0][4];
										DRNEW[7]=DR[0][5];
										DRNEW[8]=DR[0][6];
										DRNEW[9]=DBNull.Value;
										DS.Tables[0].Rows.Add(DRNEW);
									}
									else
									{
										// A product with no opening data takes category, name and
										// unit from the closing row by name, with 期初结存 in column 2
										// and zeros in columns 6 to 8.
										DRNEW[0]=DSEnd.Tables[0].Rows[i]["商品类别"];
										DRNEW[1]=DSEnd.Tables[0].Rows[i]["商品名称"];
										DRNEW[2]="期初结存";
										DRNEW[3]=DBNull.Value;
										DRNEW[4]=DBNull.Value;
										DRNEW[5]=DSEnd.Tables[0].Rows[i]["计量单位"];
										DRNEW[6]=0;
										DRNEW[7]=0;
										DRNEW[8]=0;
										DRNEW[9]=DBNull.Value;
										DS.Tables[0].Rows.Add(DRNEW);
									}
								}
                                
							}
							// Second pass: appends every movement row by column name; since DS is
							// a clone of this table, every name exists.
							for(int i=0;i<DSchage.Tables[0].Rows.Count;i++)
							{
								DataRow DRNEW=DS.Tables[0].NewRow();
								for(int j=0;j<DSchage.Tables[0].Columns.Count;j++)
								{
									DRNEW[DSchage.Tables[0].Columns[j].ColumnName]=DSchage.Tables[0].Rows[i][j];
								}
								DS.Tables[0].Rows.Add(DRNEW);
							}
							// Third pass: appends the closing rows with the same column mapping as
							// the opening rows, so the table reads opening rows, then movements,
							// then closing rows.
							for(int i=0;i<DSEnd.Tables[0].Rows.Count;i++)
							{
								DataRow DRNEW=DS.Tables[0].NewRow();
								DRNEW[0]=DSEnd.Tables[0].Rows[i][0];
								DRNEW[1]=DSEnd.Tables[0].Rows[i][1];
								DRNEW[2]=DSEnd.Tables[0].Rows[i][3];
								DRNEW[3]=DBNull.Value;
								DRNEW[4]=DBNull.Value;
								DRNEW[5]=DSEnd.Tables[0].Rows[i][2];
								DRNEW[6]=DSEnd.Tables[0].Rows[i][4];
								DRNEW[7]=DSEnd.Tables[0].Rows[i][5];
								DRNEW[8]=DSEnd.Tables[0].Rows[i][6];
								DRNEW[9]=DBNull.Value;
								DS.Tables[0].Rows.Add(DRNEW);
							}
							RetrunFlag=true;
						}
						else
						{
							ErrorMessage=ErrorMessage+"错误代码：0702071016。装载库存数量及业务往来单位信息失败。\n";
						}
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0702071015。装载库存数量及业务往来单位信息失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0702011423。装载库存数量及业务往来单位信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0702011424。装载库存数量及业务往来单位信息失败。\n";
			}
			// If the opening or closing call fails, the caller still receives the empty clone
			// assigned above, not the original DataSet.
			return RetrunFlag;
		}
		#endregion


		#region 会员积分汇总统计
		/// <summary>
		/// Loads the member points summary into paraDS after clearing it. The flag is set straight
		/// after Merge without testing ErrorMessage, so true means only that no exception occurred;
		/// callers read ErrorMessage for errors the service reported.
		/// </summary>
		public static bool LoadMemberIntegralSummay(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMemberIntegralSum(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				// Reached whenever Merge returns, even if GetMemberIntegralSum wrote an error into
				// ErrorMessage.
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704151530。装载会员汇总信息失败。\n";
			}
			return bReturn;
		}
		#endregion


		#region 载入会员储值统计表
		/// <summary>
		/// Same contract as LoadMemberIntegralSummay, for the member prepaid summary: cleared
		/// target, one service call, and true whenever no exception is raised, whatever
		/// ErrorMessage holds.
		/// </summary>
		public static bool LoadMemberPrepaidSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMemberPrepaidSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0805241011。装载会员储值汇总信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 载入指定会员积分统计表
		/// <summary>
		/// Loads gift details for the range. As in the other member loaders, true means no
		/// exception was raised, and ErrorMessage has to be read separately.
		/// </summary>
		public static bool LoadMemberPresentDetail(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMemberPresentDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704261839。装载用户商品赠送信息失败。\n";
			}
			return bReturn;
		}

		/// <summary>
		/// MemberID selects the member and is sent before the dates; the result replaces paraDS's
		/// rows, with the same success rule based only on exceptions.
		/// </summary>
		public static bool LoadMemberIntegralDetail(string ServerAddress,string UserInfoString,string MemberID,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMemberIntegralDetail(UserInfoString,MemberID,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704161536。装载指定会员明细信息失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入指定会员储值明细表
		/// <summary>
		/// Prepaid movements for one MemberID, with the same rule: true whenever no exception is
		/// raised.
		/// </summary>
		public static bool LoadMemberPrepaidDetail(string ServerAddress,string UserInfoString,string MemberID,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMemberPrepaidDetail(UserInfoString,MemberID,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0805241020。装载指定会员储值明细信息失败。\n";
			}
			return bReturn;

		}
		
		#endregion

		#region 载入POS 营业日报统计表
		/// <summary>
		/// 载入POS 营业日报汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPOSDayBusinessSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetPOSDayBusinessSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				// Set without testing ErrorMessage, unlike the bill loaders near the top of the
				// class.
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704291818。装载POS营业日报汇总信息失败。\n";
			}
			return bReturn;

		}
		/// <summary>
		/// 载入POS 营业日报明细表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPOSDayBusinessDetail(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				// Detail counterpart of the summary above, with the same range and the same
				// success rule.
				paraDS.Merge(UpdateData.GetPOSDayBusinessDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704301455。装载POS营业日报明细信息失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入管理端销售单
		/// <summary>
		/// Loads one back-office sale bill by BillID into paraDS. Here success does require an
		/// empty ErrorMessage, but no code line is appended when it is not, so a service-reported
		/// failure returns false with only the service's own text.
		/// </summary>
		public static bool LoadSaleBillBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetSaleBillBYID(UserInfoString,BillID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					bReturn=true;
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704161724。装载一张管理端销售单失败。\n";
			}
			return bReturn;

		}

		/// <summary>
		/// Loads a sales order by BillID under the same rule as LoadSaleBillBYID: false on a
		/// non-empty ErrorMessage, without an added code line.
		/// </summary>
		public static bool LoadXSDDBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetXSDDBYID(UserInfoString,BillID,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					bReturn=true;
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0805191157。装载一张销售定单失败。\n";
			}
			return bReturn;

		}


		#endregion

		#region 载入POS端销售单
		/// <summary>
		/// Loads a POS sale bill by BillID into the cleared paraDS; true whenever no exception
		/// occurs.
		/// </summary>
		public static bool LoadPOSSaleBillBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetPOSSaleBillBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704162320。装载一张POS端销售单失败。\n";
			}
			return bReturn;

		}





		#endregion


		#region 载入POS端应收款收款单
		/// <summary>
		/// Loads a POS-side receipt bill by BillID; cleared target, true whenever no exception
		/// occurs.
		/// </summary>
		public static bool LoadYSKSKDInfoBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetYSKSKDInfoBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704261200。装载一张POS端应收款收款单信息失败。\n";
			}
			return bReturn;

		}
		/// <summary>
		/// 管理端应收款收款单
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BillID"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadManageYSKSKDInfoBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				// Management-side counterpart of LoadYSKSKDInfoBYID. Its catch code equals the POS
				// version's; only the text differs.
				paraDS.Merge(UpdateData.GetManageYSKSKDInfoBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704261200。装载一张管理端应收款收款单信息失败。\n";
			}
			return bReturn;

		}
		#endregion




		#region 载入管理端进货单
		/// <summary>
		/// Loads a purchase bill by BillID through GetJHDBYID; true whenever no exception occurs.
		/// </summary>
		public static bool LoadJHDInfoBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetJHDBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0707061614。装载一张进货单信息失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入进货订单
		/// <summary>
		/// Loads a purchase order by BillID through GetJHDDBYID, with the same exception-only
		/// success rule.
		/// </summary>
		public static bool LoadJHDDInfoBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetJHDDBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0805191156。装载一张进货订单信息失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入管理端付款单
		/// <summary>
		/// Loads a payment bill by BillID. Its catch code is the same as LoadJHDInfoBYID's; only
		/// the text differs.
		/// </summary>
		public static bool LoadFKDInfoBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetFKDBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0707061614。装载一张付款单信息失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入借/还 出/入单
		/// <summary>
		/// businessType is forwarded unchecked after BillID, and the service decides which bill
		/// kind it selects; the target is cleared and true means no exception.
		/// </summary>
		public static bool LoadMoneyJRHUJCHRD(string ServerAddress,string UserInfoString,string BillID,string businessType,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMoneyJRHUJCHRD(UserInfoString,BillID,businessType,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0707071528。装载借入/还出/借出/还入单信息失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入赠品单
		/// <summary>
		/// 载入赠品单信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BillID"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>

		public static bool LoadMemberPresentBillBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				// Loads a gift bill through GetPresentBillBYID; true whenever no exception occurs.
				paraDS.Merge(UpdateData.GetPresentBillBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704170014。装载一张赠品单失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入赠送积分单
		/// <summary>
		/// Shares its name with the service call it wraps. It loads one points-grant bill into the
		/// cleared paraDS and returns true whenever no exception occurs.
		/// </summary>
		public static bool GetPresentIntegralBillBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetPresentIntegralBillBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704241731。装载一张赠送积分单失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入扣除积分单
		/// <summary>
		/// Points-deduction counterpart of GetPresentIntegralBillBYID, with the same flow and
		/// success rule.
		/// </summary>
		public static bool GetDeductIntegralBillBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetDeductIntegralBillBYID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704241732。装载一张扣除积分单失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入载入转账单信息
		/// <summary>
		/// Loads a transfer bill by BillID through GetZZDByID into the cleared paraDS.
		/// </summary>
		public static bool LoadZZDBYID(string ServerAddress,string UserInfoString,string BillID,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetZZDByID(UserInfoString,BillID,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712141914。装载一张转账单失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 载入坏账单据
		/// <summary>
		/// BusinessType goes to the service along with BillID and is also built into the catch
		/// text, so the failure message names the kind the caller asked for. Example: a
		/// BusinessType of X yields 装载X单信息失败.
		/// </summary>
		public static bool LoadMoneyBadBookBill(string ServerAddress,string UserInfoString,string BillID,string BusinessType,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMoneyBadBillByID(UserInfoString,BillID,BusinessType,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0809061047。装载"+BusinessType+"单信息失败。\n";
			}
			return bReturn;

		}
		#endregion

		#region 客户销售分析和商品销售分析
		/// <summary>
		/// Sales analysis for one customer, chosen by customerName, over the date range; the target
		/// is cleared first and true means no exception.
		/// </summary>
		public static bool LoadCustomerSaleAnalysis(string ServerAddress,string UserInfoString,string customerName,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetCustomerSaleAnalysis(UserInfoString,customerName,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704172158。获取客户销售分析失败。\n";
			}
			return bReturn;
		}


		/// <summary>
		/// The same for one goods item chosen by merchandiseID.
		/// </summary>
		public static bool LoadMerchandiseSaleAnalysis(string ServerAddress,string UserInfoString,string merchandiseID,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetMerchandiseSaleAnalysis(UserInfoString,merchandiseID,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704172159。获取商品销售分析失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 员工业绩汇总和明细
		/// <summary>
		/// Staff performance summary for the range. The service call spans two lines but takes only
		/// the user string, the dates and ErrorMessage.
		/// </summary>
		public static bool LoadStaffAchievementSummay(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetStaffAchievementSummay(UserInfoString
					,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0706141728。获取员工业绩汇总信息失败。\n";
			}
			return bReturn;
		}
		/// <summary>
		/// Per-staff detail for StaffName, sent before the dates.
		/// </summary>
		public static bool LoadStaffAchievementDetail(string ServerAddress,string UserInfoString,string StaffName,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear();  
				paraDS.Merge(UpdateData.GetStaffAchievementDetail(UserInfoString,StaffName,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0706141729。获取员工业绩明细信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 应收款（应付款，资金收付）汇总报表
		
		/// <summary>
		/// Fills three DataSets from three service calls in a fixed order: paraDSAll, then
		/// paraDSOnlyYSYF, then paraDSOnlyZJCJ, each from its matching service method. None is
		/// cleared, so rows merge into whatever the caller passes. All three calls run even if an
		/// earlier one reports an error, and true means only that none of them threw.
		/// </summary>
		public static bool LoadAccountReceivableDuePayoutSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDSAll,ref DataSet paraDSOnlyYSYF,ref DataSet paraDSOnlyZJCJ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// If this first call throws, the other two DataSets stay untouched; if the second
				// throws, paraDSAll already holds its rows.
				paraDSAll.Merge(UpdateData.GetAccountReceivableDuePayoutAllSummay(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyYSYF.Merge(UpdateData.GetAccountReceivableDuePayoutOnlyYSYFSummay(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyZJCJ.Merge(UpdateData.GetAccountReceivableDuePayoutOnlyZJCJSummay(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0707041422。获取应收款汇总信息失败。\n";
			}
			return bReturn;
		}

		/// <summary>
		/// Detail counterpart of the summary above, with the same three targets, order and success
		/// rule.
		/// </summary>
		public static bool LoadAccountReceivableDuePayoutDetail(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDSAll,ref DataSet paraDSOnlyYSYF,ref DataSet paraDSOnlyZJCJ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDSAll.Merge(UpdateData.GetAccountReceivableDuePayoutAllDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyYSYF.Merge(UpdateData.GetAccountReceivableDuePayoutOnlyYSYFDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyZJCJ.Merge(UpdateData.GetAccountReceivableDuePayoutOnlyZJCJDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：07007051422。获取应收款明细信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 应收款汇总表（只含应收应付款）
		/// <summary>
		/// Summaries into the same three-target layout; no Clear and no test of ErrorMessage.
		/// </summary>
		public static bool LoadAccountReceivableSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDSAll,ref DataSet paraDSOnlyYSYF,ref DataSet paraDSOnlyZJCJ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDSAll.Merge(UpdateData.GetAccountReceivableAllSummay(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyYSYF.Merge(UpdateData.GetAccountReceivableOnlyYSYFSummay(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyZJCJ.Merge(UpdateData.GetAccountReceivableOnlyZJCJSummay(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：080321553。获取应收款汇总信息失败。\n";
			}
			return bReturn;
		}
		/// <summary>
		/// isHaveMerchandise chooses between two sets of detail calls: exactly "否" uses the plain
		/// variants, and any other value, null included, uses the WithMerchandise variants. Both
		/// sets fill the same three DataSets in the same order.
		/// </summary>
		public static bool LoadAccountReceivableDetail(string ServerAddress,string UserInfoString,string isHaveMerchandise,DateTime BeginDate,DateTime EndDate,ref DataSet paraDSAll,ref DataSet paraDSOnlyYSYF,ref DataSet paraDSOnlyZJCJ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Compared with ==, so a null flag does not throw; it simply falls through to the
				// WithMerchandise branch.
				if(isHaveMerchandise=="否")
				{
					paraDSAll.Merge(UpdateData.GetAccountReceivableAllDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyYSYF.Merge(UpdateData.GetAccountReceivableOnlyYSYFDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyZJCJ.Merge(UpdateData.GetAccountReceivableOnlyZJCJDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				}
				else
				{
					paraDSAll.Merge(UpdateData.GetAccountReceivableAllDetailWithMerchandise(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyYSYF.Merge(UpdateData.GetAccountReceivableOnlyYSYFDetailWithMerchandise(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyZJCJ.Merge(UpdateData.GetAccountReceivableOnlyZJCJDetailWithMerchandise(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				}
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0803271554。获取应收款明细信息失败。\n";
			}
			return bReturn;

		}
		/// <summary>
		/// Fills the same three targets through the DuePayout summary services. Its catch appends
		/// the same code and text as LoadAccountReceivableSummary's.
		/// </summary>
		public static bool LoadAccountDuePayoutSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDSAll,ref DataSet paraDSOnlyYSYF,ref DataSet paraDSOnlyZJCJ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDSAll.Merge(UpdateData.GetAccountDuePayoutAllSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyYSYF.Merge(UpdateData.GetAccountDuePayoutOnlyYSYFSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyZJCJ.Merge(UpdateData.GetAccountDuePayoutOnlyZJCJSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：080321553。获取应收款汇总信息失败。\n";
			}
			return bReturn;
		}
		/// <summary>
		/// Detail loader with the same "否" switch as LoadAccountReceivableDetail, calling the
		/// DuePayout variants.
		/// </summary>
		public static bool LoadAccountDuePayoutDetail(string ServerAddress,string UserInfoString,string isHaveMerchandise,DateTime BeginDate,DateTime EndDate,ref DataSet paraDSAll,ref DataSet paraDSOnlyYSYF,ref DataSet paraDSOnlyZJCJ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				if(isHaveMerchandise=="否")
				{
					paraDSAll.Merge(UpdateData.GetAccountDuePayoutAllDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyYSYF.Merge(UpdateData.GetAccountDuePayoutOnlyYSYFDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyZJCJ.Merge(UpdateData.GetAccountDuePayoutOnlyZJCJDetail(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				}
				else
				{
					paraDSAll.Merge(UpdateData.GetAccountDuePayoutAllDetailWithMerchandise(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyYSYF.Merge(UpdateData.GetAccountDuePayoutOnlyYSYFDetailWithMerchandise(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					paraDSOnlyZJCJ.Merge(UpdateData.GetAccountDuePayoutOnlyZJCJDetailWithMerchandise(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				}
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0803271554。获取应收款明细信息失败。\n";
			}
			return bReturn;
		}
		#endregion
		
		/// <summary>
		/// 载入应收应付款对账单信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="paraDSAll"></param>
		/// <param name="paraDSOnlyYSYF"></param>
		/// <param name="paraDSOnlyZJCJ"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadAccountReceivableDuePayoutBook(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDSAll,ref DataSet paraDSOnlyYSYF,ref DataSet paraDSOnlyZJCJ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Book data for the range, three calls into the three targets as in the summary
				// loaders; no Clear, and true whenever no exception occurs.
				paraDSAll.Merge(UpdateData.GetAccountReceivableDuePayoutAllBook(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyYSYF.Merge(UpdateData.GetAccountReceivableDuePayoutOnlyYSYFBook(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				paraDSOnlyZJCJ.Merge(UpdateData.GetAccountReceivableDuePayoutOnlyZJCJBook(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0707201610。获取应收应付款对账单信息失败。\n";
			}
			return bReturn;
		}
		#region 载入资金流汇总表
		/// <summary>
		/// 载入资金流汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>

		public static bool LoadCapticalFlowSummary(string ServerAddress,string UserInfoString,string AccountName,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref decimal BeginMoney,ref decimal EndMoney,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// BeginMoney and EndMoney are handed to the service by ref, so whatever values it
				// writes to them reach the caller through this method's own ref parameters,
				// alongside the rows. AccountName narrows the request, and paraDS is not cleared.
				paraDS.Merge(UpdateData.GetCapitalFlowSummary(UserInfoString,AccountName,BeginDate,EndDate,ref BeginMoney,ref EndMoney,ref ErrorMessage));
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0711271221。获取现金流汇总信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 载入利润流汇总表
		/// <summary>
		/// 载入利润流汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>

		public static bool LoadCapticalProfitSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Merge(UpdateData.GetCapitalProfitSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				// Calls Equals on ErrorMessage, which throws if the service leaves it null; that
				// exception is caught and the method returns false.
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0711281152。获取利润流汇总信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 载入库存预警汇总表
		/// <summary>
		/// 载入库存预警汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadMerchandiseStorageAlert(string ServerAddress,string UserInfoString,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// No date range is sent. paraDS is merged, not cleared, so earlier rows remain.
				paraDS.Merge(UpdateData.GetMerchandiseStorageAlert(UserInfoString,ref ErrorMessage));
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0711301155。获取库存预警报表信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 载入收入支出流水账表
		/// <summary>
		/// 载入收入支出流水账表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="AccountName"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="paraDS"></param>
		/// <param name="Category"></param>
		/// <param name="FirstCategory"></param>
		/// <param name="SecondCategory"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>

		public static bool LoadIncomeExpendFlowSummary(string ServerAddress,string UserInfoString,string AccountName,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS, string Category, string FirstCategory, string SecondCategory ,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Category, FirstCategory and SecondCategory are forwarded after the dates in that
				// order; none of them is checked here.
				paraDS.Merge(UpdateData.GetIncomeExpendFlowSummary(UserInfoString,AccountName,BeginDate,EndDate,Category,FirstCategory,SecondCategory,ref ErrorMessage));
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712072122。获取收入支出流水账失败。\n";
			}
			return bReturn;
		}
		#endregion
		#region 载入资金账户汇总表
		public static bool LoadCapitalAccountSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Capital account summary for the range; success requires an empty ErrorMessage,
				// and paraDS is not cleared first.
				paraDS.Merge(UpdateData.GetCapitalAccountSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712131426。获取资金账户汇总报表信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 载入资金账户明细信息
		public static bool LoadCapitalAccountDetail(string ServerAddress,string UserInfoString,string AccountName,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// AccountName picks the account and is sent before the dates.
				paraDS.Merge(UpdateData.GetCapitalAccountDetail(UserInfoString,AccountName,BeginDate,EndDate,ref ErrorMessage));
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712131737。获取资金账户明细报表信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 载入经营状况流水账信息
		public static bool LoadBusinessFlow(string ServerAddress,string UserInfoString,string Bargainer,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Bargainer is sent as the filter. paraDS is not cleared, so a reload needs an
				// empty DataSet.
				paraDS.Merge(UpdateData.GetBusinessFlow(UserInfoString,Bargainer,BeginDate,EndDate,ref ErrorMessage));
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712211209。获取经营状况流水账信息失败。\n";
			}
			return bReturn;
		}
		#endregion
		
		#region 载入商品库存明细账汇总
		/// <summary>
		/// 载入商品库存明细账汇总
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadMerchandiseStorageSummary(string ServerAddress,string UserInfoString, string Warehouse,DateTime BeginDate,DateTime EndDate,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Warehouse comes before the dates, the same order as this method's parameters.
				paraDS.Merge(UpdateData.GetMerchandiseStorageSummary(UserInfoString,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0801091652。获取商品库存明细账汇总信息失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 载入商品库存明细账明细
		/// <summary>
		/// 载入商品库存明细账明细
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="MerchandiseID"></param>
		/// <param name="dateFrom"></param>
		/// <param name="dateTo"></param>
		/// <param name="paraDS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadMerchandiseStorageDetail(string ServerAddress,string UserInfoString, string Warehouse,string MerchandiseID,DateTime dateFrom,DateTime dateTo,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Warehouse and MerchandiseID precede dateFrom and dateTo. The catch code is the
				// same as the summary loader's.
				paraDS.Merge(UpdateData.GetMerchandiseStorageDetail(UserInfoString,Warehouse,MerchandiseID,dateFrom,dateTo,ref ErrorMessage));
				if (ErrorMessage.Equals("")) bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0801091652。获取商品库存明细账明细信息失败。\n";
			}
			return bReturn;
		}
		#endregion


		#region 储值卡充值单的查询
		public static bool LoadMemberCZBillBYID(string ServerAddress,string UserInfoString,string BillID,string BillType,ref DataSet paraDS,ref string ErrorMessage)
		{
			bool bReturn=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				paraDS.Clear(); 
				// BillType must be exactly "管理端充值" or "POS端充值" to pick a service. Any other value
				// merges nothing, leaves paraDS empty after the Clear above and still returns
				// true. A null BillType throws on Equals and returns false through the catch.
				if(BillType.Equals("管理端充值"))
				{
					paraDS.Merge(UpdateData.GetMemberCZBillBYID(UserInfoString,BillID,ref ErrorMessage));
				}
				else if(BillType.Equals("POS端充值"))
				{
					paraDS.Merge(UpdateData.GetMemberCZBillPOSBYID(UserInfoString,BillID,ref ErrorMessage));
				}
				bReturn=true;
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0805241529。装载储值卡充值单失败。\n";
			}
			return bReturn;
		}
		#endregion

		#region 供货商汇总统计
		/// <summary>
		///供货商汇总统计
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockBargainerSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Supplier summary: cleared target, date range only, success on an empty
				// ErrorMessage.
				DS.Merge(UpdateData.GetStockBargainerSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806111131。装载供货商汇总信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806111132。装载供货商汇总信息失败。\n";
			}
			return ReturnFlag;
		}




		/// <summary>
		/// 加载供货商供货明细表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockBargainerDetail(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,string Vendor,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// Vendor is sent before the dates, although it follows them in this method's
				// parameter list. DS is not cleared first.
				DS.Merge(UpdateData.GetStockBargainerDetail(UserInfoString,Vendor,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806111311。加载供货商供货明细表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806111312。加载供货商供货明细表信息失败。\n";
			}
			return ReturnFlag;
		}
		#endregion

		#region 员工汇总和明细统计
		/// <summary>
		/// 员工汇总信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockStaffSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Staff summary. Its two codes equal LoadStockBargainerSummary's; only the texts
				// differ.
				DS.Merge(UpdateData.GetStockStaffSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806111131。装载员工汇总信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806111132。装载员工汇总信息失败。\n";
			}
			return ReturnFlag;
		}




		/// <summary>
		/// 载入员工明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockStaffDetail(string ServerAddress,string UserInfoString,string Staff,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Staff is sent before the dates, just as Vendor is in the supplier detail.
				DS.Merge(UpdateData.GetStockStaffDetail(UserInfoString,Staff,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806111658。装载员工明细信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806111659。装载员工明细信息失败。\n";
			}
			return ReturnFlag;
		}


		#endregion

		#region 进货年报汇总
		/// <summary>
		/// 进货年报汇总统计表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStockYearSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// DS is merged without a Clear, unlike LoadStockYearReport.
				DS.Merge(UpdateData.GetStockYearSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806121224。装载进货年报单基本信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806121225。装载进货年报单基本信息失败。\n";
			}
			return ReturnFlag;
		}


		#endregion

		#region  销售汇总和明细
		/// <summary>
		/// 销售客户汇总信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleCustomerSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Customer sales summary: cleared target, success on an empty ErrorMessage.
				DS.Merge(UpdateData.GetSaleCustomerSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806121131。装载客户销售汇总信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806121132。装载客户销售汇总信息失败。\n";
			}
			return ReturnFlag;
		}




		/// <summary>
		/// 载入销售客户明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleCustomerDetail(string ServerAddress,string UserInfoString,string Customer,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Customer is sent before the dates.
				DS.Merge(UpdateData.GetSaleCustomerDetail(UserInfoString,Customer,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806131131。装载客户销售明细信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806131132。装载客户销售明细信息失败。\n";
			}
			return ReturnFlag;
		}
		
		
		/// <summary>
		/// 仓库销售汇总信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleWarehouseSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Warehouse sales summary. Its codes repeat LoadSaleCustomerSummary's.
				DS.Merge(UpdateData.GetSaleWarehouseSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806121131。装载仓库销售汇总信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806121132。装载仓库销售汇总信息失败。\n";
			}
			return ReturnFlag;
		}




		/// <summary>
		/// 载入仓库销售明细信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleWarehouseDetail(string ServerAddress,string UserInfoString,string Warehouse,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Warehouse is sent before the dates.
				DS.Merge(UpdateData.GetSaleWarehouseDetail(UserInfoString,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806151131。装载仓库销售明细信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806151132。装载仓库销售明细信息失败。\n";
			}
			return ReturnFlag;
		}


		/// <summary>
		/// 销售年报信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleYearSummary(string ServerAddress,string UserInfoString,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Yearly sales summary from one service call. Unlike LoadSaleYearReport, no POS
				// rows are folded in.
				DS.Merge(UpdateData.GetSaleYearSummary(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806161131。装载销售年报信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806161132。装载销售年报信息失败。\n";
			}
			return ReturnFlag;
		}




		/// <summary>
		/// 载入销售毛利信息
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadSaleProfitDetail(string ServerAddress,string UserInfoString,string paraType,string paraValue,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// paraType and paraValue are forwarded as a pair before the dates; the values
				// paraType may hold are decided by the service.
				DS.Merge(UpdateData.GetSaleProfitDetail(UserInfoString,paraType,paraValue,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806171131。装载销售毛利信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806171132。装载销售毛利信息失败。\n";
			}
			return ReturnFlag;
		}
		#endregion


		#region 库存统计
		/// <summary>
		/// 载入类别库存
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="TypeGrade"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageTypeSummary(string ServerAddress,string UserInfoString,int TypeGrade,DateTime BeginDate,DateTime EndDate,ref DataSet DS,string Warehouse,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// The service takes TypeGrade, then Warehouse, then the dates, while this method's
				// own parameters place Warehouse after DS.
				DS.Merge(UpdateData.GetStorageTypeSummary(UserInfoString,TypeGrade,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0705241947。装载类别库存失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				// The catch reuses the failure branch's code and text, so the two failure paths
				// look the same in ErrorMessage.
				ErrorMessage=ErrorMessage+"错误代码：0705241947。装载类别库存失败。\n";
			}
			return ReturnFlag;
		}


		/// <summary>
		/// 载入库存汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="MerchandiseTypeID"></param>
		/// <param name="Warehouse"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageSummary(string ServerAddress,string UserInfoString,string MerchandiseTypeID,string Warehouse,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// MerchandiseTypeID and then Warehouse are sent before the dates.
				DS.Merge(UpdateData.GetStorageSummary(UserInfoString,MerchandiseTypeID,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806201311。装载库存汇总表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806201312。装载库存汇总表信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入库存明细表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="MerchandiseID"></param>
		/// <param name="Warehouse"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadStorageDetail(string ServerAddress,string UserInfoString,string Warehouse,string MerchandiseID,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Warehouse and then MerchandiseID, matching this method's parameter order.
				DS.Merge(UpdateData.GetStorageDetail(UserInfoString,Warehouse,MerchandiseID,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0806211708。装载库存明细表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0806211709。装载库存明细表信息失败。\n";
			}
			return ReturnFlag;
		}
		#endregion
		#region 其他出入库统计
		/// <summary>
		/// 载入调拨表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadRedeploySummary(string ServerAddress,string UserInfoString,string Warehouse,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Transfer summary for one Warehouse over the range.
				DS.Merge(UpdateData.GetRedeploySummary(UserInfoString,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807021052。装载调拨汇总表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807021053。装载调拨汇总表信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入调拨表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="MerchandiseID"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadRedeployDetail(string ServerAddress,string UserInfoString,string Warehouse,string MerchandiseID,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Transfer detail for one MerchandiseID in Warehouse.
				DS.Merge(UpdateData.GetRedeployDetail(UserInfoString,Warehouse,MerchandiseID,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807021332。装载调拨明细表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807021333。装载调拨明细表信息失败。\n";
			}
			return ReturnFlag;
		}


		/// <summary>
		/// 载入盈亏汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPALSummary(string ServerAddress,string UserInfoString,string Warehouse,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Stocktake gain and loss summary for one warehouse.
				DS.Merge(UpdateData.GetPALSummary(UserInfoString,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807031342。装载盘点盈亏汇总表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807031343。装载盘点盈亏汇总表信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 载入盈亏明细表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="MerchandiseID"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadPALDetail(string ServerAddress,string UserInfoString,string Warehouse,string MerchandiseID,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Gain and loss detail for one goods item.
				DS.Merge(UpdateData.GetPALDetail(UserInfoString,Warehouse,MerchandiseID,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807021400。装载盘点盈亏明细表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807021401。装载盘点盈亏明细表信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入领用表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadUsageSummary(string ServerAddress,string UserInfoString,string Warehouse,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Usage summary for one warehouse over the range.
				DS.Merge(UpdateData.GetUsageSummary(UserInfoString,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807041008。装载领用汇总表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807041009。装载领用汇总表信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 载入领用明细表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="MerchandiseID"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadUsageDetail(string ServerAddress,string UserInfoString,string Warehouse,string MerchandiseID,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Usage detail for one goods item.
				DS.Merge(UpdateData.GetUsageDetail(UserInfoString,Warehouse,MerchandiseID,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807041010。装载领用明细表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807041011。装载领用明细表信息失败。\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 载入变幻汇总表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadTransformSummary(string ServerAddress,string UserInfoString,string Warehouse,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Transform summary. Its two codes equal LoadUsageSummary's.
				DS.Merge(UpdateData.GetTransformSummary(UserInfoString,Warehouse,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807041008。装载变幻汇总表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807041009。装载变幻汇总表信息失败。\n";
			}
			return ReturnFlag;
		}
		/// <summary>
		/// 载入变幻明细表
		/// </summary>
		/// <param name="ServerAddress"></param>
		/// <param name="UserInfoString"></param>
		/// <param name="Warehouse"></param>
		/// <param name="MerchandiseID"></param>
		/// <param name="BeginDate"></param>
		/// <param name="EndDate"></param>
		/// <param name="DS"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public static bool LoadTransformDetail(string ServerAddress,string UserInfoString,string Warehouse,string MerchandiseID,DateTime BeginDate,DateTime EndDate,ref DataSet DS,ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			try
			{
				ClassLibraryOperation.ReportService.WebServiceReport UpdateData = new ClassLibraryOperation.ReportService.WebServiceReport();
				string url=UpdateData.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
				UpdateData.Url =url ; 
				UpdateData.Credentials = System.Net.CredentialCache.DefaultCredentials;
				DS.Clear();
				// Transform detail. Its two codes equal LoadUsageDetail's.
				DS.Merge(UpdateData.GetTransformDetail(UserInfoString,Warehouse,MerchandiseID,BeginDate,EndDate,ref ErrorMessage));
				if(ErrorMessage=="")
				{
					ReturnFlag=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0807041010。装载变幻明细表信息失败。\n";
				}
			}
			catch(Exception er)
			{
				ErrorMessage=ErrorMessage+er.Message;
				ErrorMessage=ErrorMessage+"错误代码：0807041011。装载变幻明细表信息失败。\n";
			}
			return ReturnFlag;
		}
		#endregion
	}
}
