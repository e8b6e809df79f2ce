/*
 * Keeps two client-side caches of member prices and keeps them in step with a remote web service.
 * MemberPriceListDS holds the prices of one merchandise item, loaded by Load and keyed by
 * loadedMerchandiseID. AllMemberPriceListDS holds the whole list, filled by AllLoad either from
 * the service or from a local OleDb database, with DataSource recording which. Add, Delete and
 * both Update overloads call the service first and change the caches only after it reports
 * success. Failures are reported by returning false and appending text to the ref ErrorMessage.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using ClassLibraryCommon;

namespace ClassLibraryOperation.Member
{
	public class ClassMemberPrice
	{
		/// <summary>
		/// Every service call below builds its endpoint URL from ServerAddress through
		/// ClassData.SetUrl and passes UserInfoString as its first argument; both are copied from
		/// the system parameters.
		/// </summary>
		private string ServerAddress="";
		private string UserInfoString="";
		/// <summary>
		/// Holds only the rows of the item named by loadedMerchandiseID, so Delete and the
		/// single-level Update read Tables[0] as that item's prices.
		/// </summary>
		public DataSet MemberPriceListDS=new DataSet();
		/// <summary>
		/// Count of rows in MemberPriceListDS.Tables[0]. Delete and the single-level Update scan
		/// only this many rows, so it must be refreshed whenever rows are added or removed.
		/// </summary>
		public int RowCount=0;
		/// <summary>
		/// Load skips the service call only when Loaded is true and loadedMerchandiseID equals the
		/// requested ID exactly, which is a case-sensitive comparison. The edit methods compare the
		/// ID case-insensitively.
		/// </summary>
		public bool Loaded=false;
        public string loadedMerchandiseID = "";
		/// <summary>
		/// Records which source last filled AllMemberPriceListDS, "Network" or "Local". Each
		/// AllLoad overload treats data from the other source as not loaded and refills the list.
		/// </summary>
		public string DataSource="";
		public int AllRowCount=0;
		public bool AllLoaded=false;
		public DataSet AllMemberPriceListDS=new DataSet();
		/// <summary>
		/// Set while the network AllLoad runs. It is volatile so that a second thread polling in
		/// GetMemberPriceLoadState sees the reset without a lock.
		/// </summary>
		public volatile bool loadingMemberPriceList=false;

		public ClassMemberPrice(ClassSystemParameter SystemParameter)
		{
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

		/// <summary>
		/// Fetches one item's prices into MemberPriceListDS, replacing the item it held before.
		/// Success is judged by ErrorMessage still being empty after the service call, so the
		/// caller must pass it in empty; otherwise a good fetch is reported as a failure and Loaded
		/// stays false.
		/// </summary>
		public bool Load(string merchandiseID,ref string ErrorMessage)
		{
			bool returnValue=false;
            if (Loaded && loadedMerchandiseID == merchandiseID)
            {
                returnValue = true;
            }
            else
            {


                try
                {
                    WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice = new WebServiceMemberPrice.WebServiceMemberPrice();
                    string MyUrl = MyWebServiceMemberPrice.Url;
                    ClassData.SetUrl(ref MyUrl, ServerAddress);
                    MyWebServiceMemberPrice.Url = MyUrl;
                    MyWebServiceMemberPrice.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // The old rows are cleared and RowCount is zeroed before the fetch. A failure
                    // after this point therefore leaves the single-item cache empty rather than
                    // holding the previous item.
                    MemberPriceListDS.Clear();
                    RowCount = 0;
                    // Merge copies the returned tables into the existing DataSet instance, so
                    // references to MemberPriceListDS held elsewhere see the new rows.
                    MemberPriceListDS.Merge(MyWebServiceMemberPrice.GetMemberPrice(UserInfoString, merchandiseID, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        RowCount = MemberPriceListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        loadedMerchandiseID = merchandiseID;
                        returnValue = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0701250825。装载商品会员价列表失败。\n";
                    }
                }
                catch (Exception exp)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + exp.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0701250826。连接数据库失败。\n";
                }
            }
			return returnValue;
		}

		/// <summary>
		/// Writes one price through the service's UpdateMemberPrice, then appends a row to each
		/// cache that is present. The single-item table gets the row only if it currently holds
		/// merchandiseID (compared case-insensitively); the full table gets it whenever it has been
		/// loaded. Rows are appended without looking for an existing row with the same level.
		/// </summary>
		public bool Add(string merchandiseID,string merchandiseName,string MemberLevel,decimal Price,ref string ErrorMessage)
		{
			bool returnValue=false;
			// This object is built before the try, so any exception from its constructor is not
			// caught here and reaches the caller.
			ClassLibraryUserInfo.ClassUserInfo TempClassUserInfo=new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
			try
			{
				WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice=new WebServiceMemberPrice.WebServiceMemberPrice();
				string MyUrl=MyWebServiceMemberPrice.Url;
				ClassData.SetUrl(ref MyUrl,ServerAddress);
				MyWebServiceMemberPrice.Url=MyUrl;
				if(MyWebServiceMemberPrice.UpdateMemberPrice(UserInfoString,merchandiseID,merchandiseName,MemberLevel,Price,ref ErrorMessage))
				{
                    if (merchandiseID.ToUpper() == loadedMerchandiseID.ToUpper() && MemberPriceListDS.Tables.Count > 0)
                    {
                        DataRow MyNewRow = MemberPriceListDS.Tables[0].NewRow();
                        MyNewRow["用户编号"] = TempClassUserInfo.UserID;
                        MyNewRow["商品内码"] = merchandiseID;
                        MyNewRow["商品名称"] = merchandiseName;
                        MyNewRow["会员等级"] = MemberLevel;
                        MyNewRow["会员价"] = Price;
                        MemberPriceListDS.Tables[0].Rows.Add(MyNewRow);
                        RowCount = MemberPriceListDS.Tables[0].Rows.Count;
					}
                    if (AllMemberPriceListDS.Tables.Count > 0)
					{
						DataRow dr=AllMemberPriceListDS.Tables[0].NewRow();
						dr["用户编号"]=TempClassUserInfo.UserID;
                        dr["商品内码"] = merchandiseID;
                        dr["商品名称"] = merchandiseName;
                        dr["会员等级"] = MemberLevel;
                        dr["会员价"] = Price;
						AllMemberPriceListDS.Tables[0].Rows.Add(dr);
						AllRowCount=AllMemberPriceListDS.Tables[0].Rows.Count;	
					}
					returnValue=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701311604。新增商品会员价失败。\n";
				}
			}
			catch(Exception exp)
			{
				ErrorMessage=ErrorMessage+exp;
				ErrorMessage=ErrorMessage+"错误代码：0701311605。连接服务器失败。\n";
			}
			return returnValue;
		}

		/// <summary>
		/// Looks up the row by an exact, case-sensitive match on merchandise ID and level among the
		/// first RowCount rows of the single-item cache. If the item is not loaded there, nothing
		/// is found and the service is never called. After the server deletes, every matching row
		/// is also removed from the full list.
		/// </summary>
		public bool Delete(string merchandiseID,string MemberLevel,ref string ErrorMessage)
		{			
			bool returnValue=false;
			int RowIndex=-1;
			bool Exist=false;
			for(int i=0;i<RowCount;i++)
			{
                if (MemberPriceListDS.Tables[0].Rows[i]["商品内码"].ToString() == merchandiseID && MemberPriceListDS.Tables[0].Rows[i]["会员等级"].ToString() == MemberLevel)
				{
					RowIndex=i;
					Exist=true;
					break;
				}
			}
			if(Exist==true)
			{
				try
				{
					WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice=new WebServiceMemberPrice.WebServiceMemberPrice();
					string MyUrl=MyWebServiceMemberPrice.Url;
					ClassData.SetUrl(ref MyUrl,ServerAddress);
					MyWebServiceMemberPrice.Url=MyUrl;
                    if (MyWebServiceMemberPrice.DeleteMemberPrice(UserInfoString, merchandiseID, MemberLevel, ref ErrorMessage))
					{
                        // RowIndex was found before the server call, so the cache must not change
                        // between the lookup and this removal. The full list is updated afterwards.
                        MemberPriceListDS.Tables[0].Rows.RemoveAt(RowIndex);
                        RowCount = MemberPriceListDS.Tables[0].Rows.Count;
                        if (AllMemberPriceListDS.Tables.Count > 0)
                        {
                            // Walks backwards so that RemoveAt does not shift rows still to be
                            // checked. For example, matches at indexes 2 and 3 are both removed,
                            // whereas a forward loop would skip the row moved into index 2.
                            for (int j = AllMemberPriceListDS.Tables[0].Rows.Count - 1; j >= 0; j--)
                            {
                                if (AllMemberPriceListDS.Tables[0].Rows[j]["商品内码"].ToString() == merchandiseID && AllMemberPriceListDS.Tables[0].Rows[j]["会员等级"].ToString() == MemberLevel)
                                {
                                    AllMemberPriceListDS.Tables[0].Rows.RemoveAt(j);
                                }
                            }
                            AllRowCount = AllMemberPriceListDS.Tables[0].Rows.Count;
                        }
						returnValue=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0701251048。删除商品会员价失败。\n";
					}
				}
				catch(Exception exp)
				{
					ErrorMessage=ErrorMessage+exp;
					ErrorMessage=ErrorMessage+"错误代码：0701251049。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0701251047。该商品会员价不存在。\n";
			}
			return returnValue;
		}

		/// <summary>
		/// Changes the price of one level. The single-item row is found before the service call by
		/// level alone, case-insensitively, because that table holds only loadedMerchandiseID's
		/// rows. When the item is not loaded or the level is absent, RowIndex stays -1 and only the
		/// full list can change. In the full list only the first row matching both level and ID is
		/// updated, and no row is added when none matches.
		/// </summary>
		public bool Update(string merchandiseID,string merchandiseName,string MemberLevel,decimal Price,ref string ErrorMessage)
		{
			bool returnValue=false;
			int RowIndex=-1;
			if(merchandiseID.ToUpper()==loadedMerchandiseID.ToUpper())
			{
				for(int i=0;i<RowCount;i++)
				{
					if(MemberPriceListDS.Tables[0].Rows[i]["会员等级"].ToString().ToUpper()==MemberLevel.ToUpper())
					{
						RowIndex=i;                        
                        break;
					}
				}
			}
			try
			{
				WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice=new WebServiceMemberPrice.WebServiceMemberPrice();
				string MyUrl=MyWebServiceMemberPrice.Url;
				ClassData.SetUrl(ref MyUrl,ServerAddress);
				MyWebServiceMemberPrice.Url=MyUrl;
				if(MyWebServiceMemberPrice.UpdateMemberPrice(UserInfoString,merchandiseID,merchandiseName,MemberLevel,Price,ref ErrorMessage))
				{
					if(RowIndex>=0)
					{
						MemberPriceListDS.Tables[0].Rows[RowIndex]["会员价"]=Price;
					}
					if(AllMemberPriceListDS.Tables.Count>0)
					{
						for(int i=0;i<AllMemberPriceListDS.Tables[0].Rows.Count;i++)
						{
							if( AllMemberPriceListDS.Tables[0].Rows[i]["会员等级"].ToString().ToUpper()==MemberLevel.ToUpper()
                                && AllMemberPriceListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())	
							{
                                AllMemberPriceListDS.Tables[0].Rows[i]["会员价"] = Price;
								break;
							}
						}
					}
					returnValue=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701311608。更新商品会员价失败。\n";
				}
			}
			catch(Exception exp)
			{
				ErrorMessage=ErrorMessage+exp;
				ErrorMessage=ErrorMessage+"错误代码：0701311609。连接服务器失败。\n";
			}
			return returnValue;

		}

        /// <summary>
        /// Sends all levels of one item in a single UpdateMemberGradePrice call, then applies each
        /// row of MerchandiseMemberPriceDS.Tables[0] to both caches as an upsert. An existing row
        /// with the same level and ID gets the new price; otherwise a new row is appended. For
        /// example, if the single cache holds levels A and B for the item and the input has B=9 and
        /// C=5, B's price becomes 9, C is appended and RowCount becomes 3.
        /// </summary>
        public bool Update(string merchandiseID, string merchandiseName, DataSet MerchandiseMemberPriceDS, ref string ErrorMessage)
        {
            bool returnValue = false;
            bool Loop_Exist = false;
            bool AllLoop_Exist = false;

            try
            {
                WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice = new WebServiceMemberPrice.WebServiceMemberPrice();
                string MyUrl = MyWebServiceMemberPrice.Url;
                ClassData.SetUrl(ref MyUrl, ServerAddress);
                MyWebServiceMemberPrice.Url = MyUrl;

                if (MyWebServiceMemberPrice.UpdateMemberGradePrice(UserInfoString, merchandiseID, merchandiseName, MerchandiseMemberPriceDS, ref ErrorMessage))
                {

                    string Loop_MemberLevel = "";
                    decimal Loop_MemberPrice = 0;


                    for (int i = 0; i < MerchandiseMemberPriceDS.Tables[0].Rows.Count; i++)
                    {
                        Loop_MemberLevel = MerchandiseMemberPriceDS.Tables[0].Rows[i]["会员等级"].ToString();
                        // This parse runs only after the server has accepted the batch. A value
                        // that does not parse throws into the catch below, and rows before it stay
                        // applied to the caches.
                        Loop_MemberPrice = decimal.Parse(MerchandiseMemberPriceDS.Tables[0].Rows[i]["会员价"].ToString());
                        Loop_Exist = false;
                        AllLoop_Exist = false;



                        // The single-item cache is touched only when it currently holds
                        // merchandiseID; otherwise the new prices appear after the next Load.
                        if (MemberPriceListDS.Tables.Count > 0 && merchandiseID.ToUpper() == loadedMerchandiseID.ToUpper())
                        {
                            for (int j = 0; j < MemberPriceListDS.Tables[0].Rows.Count; j++)
                            {
                                if (MemberPriceListDS.Tables[0].Rows[j]["会员等级"].ToString().ToUpper() == Loop_MemberLevel.ToUpper()
                                    && MemberPriceListDS.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                                {
                                    MemberPriceListDS.Tables[0].Rows[j]["会员价"] = Loop_MemberPrice;
                                    Loop_Exist=true ;                                    
                                    break;
                                }
                            }
                            if(Loop_Exist==false)
                            {
                                ClassLibraryUserInfo.ClassUserInfo TempClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                                DataRow MyNewRow = MemberPriceListDS.Tables[0].NewRow();
                                MyNewRow["用户编号"] = TempClassUserInfo.UserID;
                                MyNewRow["商品内码"] = merchandiseID;
                                MyNewRow["商品名称"] = merchandiseName;
                                MyNewRow["会员等级"] = Loop_MemberLevel;
                                MyNewRow["会员价"] = Loop_MemberPrice;
                                MemberPriceListDS.Tables[0].Rows.Add(MyNewRow);
                                RowCount = MemberPriceListDS.Tables[0].Rows.Count;

                            }
                        }
                        if (AllMemberPriceListDS.Tables.Count > 0)
                        {
                            for (int j = 0; j < AllMemberPriceListDS.Tables[0].Rows.Count; j++)
                            {
                                if (AllMemberPriceListDS.Tables[0].Rows[j]["会员等级"].ToString().ToUpper() == Loop_MemberLevel.ToUpper()
                                    && AllMemberPriceListDS.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                                {
                                    AllMemberPriceListDS.Tables[0].Rows[j]["会员价"] = Loop_MemberPrice;
                                    AllLoop_Exist=true ;
                                    break;
                                }
                            }
                            if(AllLoop_Exist ==false)
                            {
                                ClassLibraryUserInfo.ClassUserInfo TempClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                                DataRow dr = AllMemberPriceListDS.Tables[0].NewRow();
                                dr["用户编号"] = TempClassUserInfo.UserID;
                                dr["商品内码"] = merchandiseID;
                                dr["商品名称"] = merchandiseName;
                                dr["会员等级"] = Loop_MemberLevel;
                                dr["会员价"] = Loop_MemberPrice;
                                AllMemberPriceListDS.Tables[0].Rows.Add(dr);
                                AllRowCount = AllMemberPriceListDS.Tables[0].Rows.Count;	
                            }

                        }

                    }


                    returnValue = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0701311608。更新商品会员价失败。\n";
                }
            }
            catch (Exception exp)
            {
                ErrorMessage = ErrorMessage + exp;
                ErrorMessage = ErrorMessage + "错误代码：0701311609。连接服务器失败。\n";
            }
            return returnValue;

        }

		/// <summary>
		/// Writes one price to the server only. Neither cache is touched, so callers that read the
		/// caches must reload them or use Update instead.
		/// </summary>
		public bool UpdateMemberPrice(string merchandiseID,string merchandiseName,string MemberLevel,decimal MemberPrice,ref string ErrorMessage)
		{			
			bool returnValue=false;
			try
			{
				WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice=new WebServiceMemberPrice.WebServiceMemberPrice();
				string MyUrl=MyWebServiceMemberPrice.Url;
				ClassData.SetUrl(ref MyUrl,ServerAddress);
				MyWebServiceMemberPrice.Url=MyUrl;
				if(MyWebServiceMemberPrice.UpdateMemberPrice(UserInfoString,merchandiseID,merchandiseName,MemberLevel,MemberPrice,ref ErrorMessage))
				{
					returnValue=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701231157。更新商品会员价失败。\n";
				}
			}
			catch(Exception exp)
			{
				ErrorMessage=ErrorMessage+exp;
				ErrorMessage=ErrorMessage+"错误代码：0701231158。连接服务器失败。\n";
			}
			return returnValue;
		}
		
		/// <summary>
		/// Fills AllMemberPriceListDS from the service. A call that arrives while another network
		/// load is running does not start a second fetch; it waits for the first through
		/// GetMemberPriceLoadState. Data already loaded from the network is reused, while data
		/// loaded locally is replaced.
		/// </summary>
		public bool AllLoad(ref string ErrorMessage)
		{
			bool returnValue=false;
			if(this.loadingMemberPriceList==true)
			{
				returnValue=this.GetMemberPriceLoadState(ref ErrorMessage);
				return returnValue;
			}
			// The flag is set before the cache check, so concurrent callers wait even on the quick
			// path. It is cleared at the end on every path, including after a caught exception.
			this.loadingMemberPriceList=true;
			if(AllLoaded==true && DataSource=="Network")
			{
				returnValue=true;
			}
			else
			{				
				try
				{
					WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice=new WebServiceMemberPrice.WebServiceMemberPrice();
					string MyUrl=MyWebServiceMemberPrice.Url;
					ClassData.SetUrl(ref MyUrl,ServerAddress);
					MyWebServiceMemberPrice.Url=MyUrl;
					MyWebServiceMemberPrice.Credentials=System.Net.CredentialCache.DefaultCredentials;
				
					AllMemberPriceListDS.Clear();
					AllMemberPriceListDS.Merge(MyWebServiceMemberPrice.GetAllMemberPrice(UserInfoString,ref ErrorMessage));
					// As in Load, only an empty ErrorMessage counts as success, so it must be
					// passed in empty.
					if(ErrorMessage=="")
					{
						AllRowCount=AllMemberPriceListDS.Tables[0].Rows.Count;
						AllLoaded=true;
						DataSource="Network";
						returnValue=true;
					}
					else
					{
						AllLoaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0703130954。装载商品会员价列表失败。\n";
					}
				}
				catch(Exception exp)
				{
					AllLoaded=false;
					ErrorMessage=ErrorMessage+exp.Message;
					ErrorMessage=ErrorMessage+"错误代码：0703130955。连接数据库失败。\n";
				}
			}
			this.loadingMemberPriceList=false;
			return returnValue;
		
		}

		/// <summary>
		/// Polls the loading flag once a second and returns true only when the other load has
		/// finished with AllLoaded set. A load that ends in failure, or one still running after 180
		/// polls, returns false and adds an error line. A waiting caller therefore blocks for at
		/// most about three minutes.
		/// </summary>
		private bool GetMemberPriceLoadState(ref string ErrorMessage)
		{
			bool returnValue=false;

			//循环等待180秒

			for(int i=0;i<180;i++)
			{
				System.Threading.Thread.Sleep(1000);
				if(this.loadingMemberPriceList==false)
				{
					if(this.AllLoaded==true)
					{
						returnValue=true;
					}
					break;
				}
			}
			if(returnValue==false)
			{
				ErrorMessage=ErrorMessage+"错误代码：0804120914。装载会员价格信息失败。\n";
			}
			return returnValue;

		}

		/// <summary>
		/// Fills the full list from a local OleDb table, restricted to the current user's ID. Only
		/// OleDbException is caught and expanded error by error; any other exception reaches the
		/// caller.
		/// </summary>
		public bool AllLoad(string LocalConnectionString,ref string ErrorMessage)
		{
			bool returnValue=false;
			if(AllLoaded==true && DataSource=="Local")
			{
				returnValue=true;
			}
			else
			{
				try
				{
					ClassLibraryUserInfo.ClassUserInfo TempClassUserInfo=new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

					OleDbConnection MyConnection=new OleDbConnection(LocalConnectionString);
					OleDbDataAdapter MyDataAdapter=new OleDbDataAdapter("SELECT * FROM 商品会员价格信息 WHERE 用户编号 = ?"
						,MyConnection);
					// OleDb binds parameters by position to the ? placeholder, so the name given
					// here serves only as a label.
					MyDataAdapter.SelectCommand.Parameters.AddWithValue("@UserID",Convert.ToString(TempClassUserInfo.UserID));
					AllMemberPriceListDS.Clear();
					// Fill opens a closed connection itself and closes it again afterwards, so no
					// explicit Open is needed.
					MyDataAdapter.Fill(AllMemberPriceListDS);

					AllRowCount=AllMemberPriceListDS.Tables[0].Rows.Count;
					AllLoaded=true;
					DataSource="Local";
					returnValue=true;
				}
				catch(OleDbException exp)
				{
					for(int i=0;i<exp.Errors.Count;i++)
					{
						ErrorMessage=ErrorMessage+
							"Index #" + i + "\n" +
							"Message: " + exp.Errors[i].Message + "\n" +
							"Source: " + exp.Errors[i].Source + "\n";
					}
					AllLoaded=false;
					ErrorMessage=ErrorMessage+"错误代码：0703261811。本地数据库操作失败。\n";
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Returns the server's answer for MemberLevelName unchanged. On an exception it returns
		/// false with the error appended, so false alone does not show that the server answered no.
		/// </summary>
		public bool MemberPriceExist(string MemberLevelName,ref string ErrorMessage)
		{			
			bool returnValue=false;
			try
			{
				WebServiceMemberPrice.WebServiceMemberPrice MyWebServiceMemberPrice=new WebServiceMemberPrice.WebServiceMemberPrice();
				string MyUrl=MyWebServiceMemberPrice.Url;
				ClassData.SetUrl(ref MyUrl,ServerAddress);
				MyWebServiceMemberPrice.Url=MyUrl;
				returnValue=MyWebServiceMemberPrice.MemberPriceExist(UserInfoString,MemberLevelName,ref ErrorMessage);
			}
			catch(Exception exp)
			{
				ErrorMessage=ErrorMessage+exp;
				ErrorMessage=ErrorMessage+"错误代码：0704032150。连接服务器失败。\n";
			}
			return returnValue;
		}


		/// <summary>
		/// Affects only later service calls; the cached DataSets are kept as loaded.
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			UserInfoString=UIS;
		}

		/// <summary>
		/// Only endpoints built after this call use the new address; cached rows fetched from the
		/// old one stay in place.
		/// </summary>
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}
	}
}
