/*
 * Plays a rotating schedule of ads from a web service and reports each showing back to it. Init
 * loads the schedule rows into ADListDS. Each LoadNext call then moves the shared
 * CurrentADRowNumber cursor to the next row that is still under its daily play limit and in the
 * accepted fee state, and fills the caller's ref strings with that ad's content. Content comes
 * from parallel in-memory lists when the ID was seen before, otherwise from the service, and is
 * then cached. FeedBack uses the same cursor to report the play or click to the service and to
 * bump the counters in the local row, so LoadNext must run before each FeedBack.
 */
using System;

namespace ClassLibraryOperation.AD
{
    public class ClassAD
    {

        /// <summary>
        /// Passed to every service call in this class; the setters at the end replace it, and the
        /// new value applies from the next call on.
        /// </summary>
        private string ServerAddress = "";
        private string UserInfoString = "";

        /// <summary>
        /// Schedule rows merged from GetADList; only Tables[0] is read, and CurrentADRowNumber
        /// indexes its rows.
        /// </summary>
        public System.Data.DataSet ADListDS;
        /// <summary>
        /// ADIDList and ADTypeList are parallel: entry i of one belongs to entry i of the other.
        /// Together they cache the type of every ad ID already fetched, of either type.
        /// </summary>
        private System.Collections.ArrayList ADIDList;       
        private System.Collections.ArrayList ADTypeList;

        /// <summary>
        /// Type "1" content cache. Every AD1 list is appended in the same call, so index i refers
        /// to the same ad in all of them. That index differs from the ad's index in ADIDList.
        /// </summary>
        private System.Collections.ArrayList AD1ID;
        private System.Collections.ArrayList AD1TitleText;
        private System.Collections.ArrayList AD1TitleFont;
        private System.Collections.ArrayList AD1TitleSize;
        private System.Collections.ArrayList AD1TitleColor;
        private System.Collections.ArrayList AD1ADText;
        private System.Collections.ArrayList AD1ADFont;
        private System.Collections.ArrayList AD1ADSize;
        private System.Collections.ArrayList AD1ADColor;
        private System.Collections.ArrayList AD1BackGroundColor;
        private System.Collections.ArrayList AD1Link;

        /// <summary>
        /// Type "2" content cache, kept index-aligned the same way as the AD1 lists.
        /// </summary>
        private System.Collections.ArrayList AD2ID;
        private System.Collections.ArrayList AD2ADText;
        private System.Collections.ArrayList AD2ADFont;
        private System.Collections.ArrayList AD2ADSize;
        private System.Collections.ArrayList AD2ADColor;
        private System.Collections.ArrayList AD2BackGroundColor;
        private System.Collections.ArrayList AD2Link;

        /// <summary>
        /// Set only by Init; true after the last Init got the list with an empty error message.
        /// </summary>
        public bool Inited;        
        /// <summary>
        /// -1 means no ad is current. GetNextADID then starts at row 0, and FeedBack does nothing.
        /// </summary>
        public int CurrentADRowNumber = -1;
        /// <summary>
        /// Default link; GetADURLParameters replaces it only when the service returns a non-empty
        /// value.
        /// </summary>
        public string DiscusURL = "http://203.0.113.10/webforum/discuz610/index.php";
        /// <summary>
        /// Default of 5, replaced only by a non-zero value from GetADURLParameters.
        /// </summary>
        public int OnceShowADCount = 5;

        /// <summary>
        /// Copies the server address and user string, and creates empty containers. Init must
        /// succeed before LoadNext or FeedBack, because both read ADListDS.Tables[0].
        /// </summary>
        public ClassAD(ClassSystemParameter SystemParameter)
        {
            this.ADListDS = new System.Data.DataSet();

            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;

            this.ADIDList = new System.Collections.ArrayList();
            this.ADTypeList = new System.Collections.ArrayList();

            this.AD1ID = new System.Collections.ArrayList();
            this.AD1TitleText = new System.Collections.ArrayList();
            this.AD1TitleFont = new System.Collections.ArrayList();
            this.AD1TitleSize = new System.Collections.ArrayList();
            this.AD1TitleColor = new System.Collections.ArrayList();
            this.AD1ADText = new System.Collections.ArrayList();
            this.AD1ADFont = new System.Collections.ArrayList();
            this.AD1ADSize = new System.Collections.ArrayList();
            this.AD1ADColor = new System.Collections.ArrayList();
            this.AD1BackGroundColor = new System.Collections.ArrayList();
            this.AD1Link = new System.Collections.ArrayList();

            this.AD2ID = new System.Collections.ArrayList();            
            this.AD2ADText = new System.Collections.ArrayList();
            this.AD2ADFont = new System.Collections.ArrayList();
            this.AD2ADSize = new System.Collections.ArrayList();
            this.AD2ADColor = new System.Collections.ArrayList();
            this.AD2BackGroundColor = new System.Collections.ArrayList();
            this.AD2Link = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Replaces the whole schedule with the server's list. The result is true only when the
        /// service reports no error message. The cursor is kept, unless it would point past the end
        /// of a shorter new list, in which case it returns to -1.
        /// </summary>
        public bool Init(ref string ErrorMessage)
        {
            // Reset first, so any failure path below returns false.
            this.Inited = false;

            try
            {
                ClassLibraryOperation.ADNew.WebServiceAD service = new ClassLibraryOperation.ADNew.WebServiceAD();
                
                String strUrl = service.Url;
                // The proxy's built-in URL and ServerAddress go to ClassData.SetUrl. The possibly
                // changed URL is written back before any call is made.
                ClassLibraryCommon.ClassData.SetUrl(ref strUrl,this.ServerAddress); 
                service.Url=strUrl; 

                service.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Cleared before Merge. Without this, the new rows would be merged into the old
                // schedule instead of replacing it.
                this.ADListDS.Clear();
                this.ADListDS.Merge(service.GetADList(this.UserInfoString, ref ErrorMessage));

                // Example: the cursor is 7 and the new list has 5 rows. The cursor drops to -1, so
                // the next GetNextADID starts at row 0.
                int rownum = this.ADListDS.Tables[0].Rows.Count;
                if (this.CurrentADRowNumber >= rownum)
                {
                    this.CurrentADRowNumber = -1;
                }
                
                // Success is judged by the text alone, so the caller must pass in an empty
                // ErrorMessage. Text that is already there makes Init fail even when the load
                // worked.
                if (ErrorMessage == "")
                {
                    this.Inited = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0609180801。装载广告计划失败。\n";
                }            
            }
            catch (System.Exception obe)
            {
                // An exception leaves Inited false. The exception text and the code are appended
                // to whatever message is already there.
                ErrorMessage = ErrorMessage + obe.Message;
                ErrorMessage = ErrorMessage + "错误代码：0609180800。连接服务器失败。\n";
            }

            return this.Inited;
        }

        /// <summary>
        /// Fetches the link and count settings. Every failure, thrown or returned, is swallowed and
        /// leaves the current field values in place.
        /// </summary>
        public void GetADURLParameters()
        {
            try
            {
                ClassLibraryOperation.ADNew.WebServiceAD service = new ClassLibraryOperation.ADNew.WebServiceAD();

                String strUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strUrl, this.ServerAddress);
                service.Url = strUrl;
                 
                service.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // These locals shadow the fields. "" and 0 act as "no value", so the checks below
                // keep the field defaults in that case.
                String DiscusURL = "";
                int OnceShowADCount = 0;
                String ErrorMessage = "";

                if (service.GetADURLParameters(this.UserInfoString, ref DiscusURL, ref OnceShowADCount, ref ErrorMessage))
                {
                    if (!DiscusURL.Equals(""))
                    {
                        this.DiscusURL = DiscusURL;
                    }

                    if (OnceShowADCount != 0)
                    {
                        this.OnceShowADCount = OnceShowADCount;
                    }
                }
            }
            catch
            {
                
            }       
        }

        /// <summary>
        /// Fills the ref strings for the next ad and returns true when there is nothing to show or
        /// when the content was loaded. The type is looked up in the local cache first. On a miss,
        /// the type and the content come from the service and are cached only after both succeed. A
        /// type other than "1" or "2" leaves every output empty and returns false without adding an
        /// error message. Int32.Parse failures inside GetNextADID are not caught here and reach the
        /// caller.
        /// </summary>
        public bool LoadNext(ref String ADID, ref String ADType,
            ref String TitleText, ref String TitleFont, ref String TitleSize, ref String TitleColor,
            ref String ADText, ref String ADFont, ref String ADSize, ref String ADColor, ref String BackGroundColor, ref String Link,
            ref String ErrorMessage)
        {
            // Cleared up front, so every failing path hands back empty strings rather than values
            // from an earlier call.
            ADID = "";
            ADType = "";
            TitleText = "";
            TitleFont = "";
            TitleSize = "";
            TitleColor = "";
            ADText = "";
            ADFont = "";
            ADSize = "";
            ADColor = "";
            BackGroundColor = "";
            Link = "";

            bool OK = false;
            bool AllowClick = false;

            ADID = "";
            // When GetNextADID finds no playable row, it also sets the cursor to -1, so the
            // "nothing to play" branch below handles that outcome.
            if (this.GetNextADID(ref ADID,ref AllowClick) || this.CurrentADRowNumber == -1)
            {
                if (this.CurrentADRowNumber == -1)
                {//无计划播出的广告
                    // No playable ad is not an error: the result is true and every output is
                    // empty.
                    OK = true;
                }
                else
                {
                    // An empty ID cell in the chosen row yields no content and false.
                    if (ADID != "")
                    {
                        //先从本地找该广告类型
                        if (this.GetADTypeInLocal(ADID,ref ADType))
                        {
                            switch (ADType)
                            {
                                case "1":
                                    if (this.LoadAD1InLocal(ADID, ADType, ref TitleText, ref TitleFont, ref TitleSize, ref TitleColor, ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link))
                                    {
                                        OK = true;
                                    }
                                    break;

                                case "2":
                                    if (this.LoadAD2InLocal(ADID, ADType, ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link))
                                    {
                                        OK = true;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            //进入此分支有：1、本地尚无此广告信息或2、本地有此信息但被清除掉了                             
                            if (this.GetADType(ADID, ref ADType, ref ErrorMessage))
                            {
                                switch (ADType)
                                {
                                    //获得广告类型，转入具体的处理
                                    case "1":
                                        if (this.LoadAD1(ADID, ref TitleText, ref TitleFont, ref TitleSize, ref TitleColor, ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link, ref ErrorMessage))
                                        {
                                            // The cache stores the full link before it is blanked
                                            // below. A later showing that still allows clicks
                                            // therefore gets the link back.
                                            this.AddAD1IntoLocal(ADID, ADType, TitleText, TitleFont, TitleSize, TitleColor, ADText, ADFont, ADSize, ADColor, BackGroundColor, Link);
                                            OK = true;
                                        }                    
                                        break;

                                    case "2":
                                        if (this.LoadAD2(ADID, ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link, ref ErrorMessage))
                                        {
                                            this.AddAD2IntoLocal(ADID, ADType, ADText, ADFont, ADSize, ADColor, BackGroundColor, Link);
                                            OK = true;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                ErrorMessage = ErrorMessage + "错误代码：200609201000。获得广告类型类型失败。";
                            }
                        }
                        
                        // AllowClick comes from the chosen row's click counters. Once the click
                        // limit is reached, the ad is still shown but with no link.
                        if (!AllowClick)
                        {
                            Link = "";//已经达到最大点击数，没办法的啦
                        }
                    }
                    else
                    {
                        ADType = "";
                    }
                }  
            }

            return OK;
        }

        /// <summary>
        /// Round-robin pick. The cursor moves one row forward and is scanned to the end, then
        /// scanning wraps from row 0. Example with 4 rows and the cursor at 1: the scan checks rows
        /// 2 and 3, then rows 0 and 1. If only row 0 qualifies, the cursor becomes 0. Because the
        /// wrap pass includes the previous row, a single eligible ad is picked again on every call.
        /// </summary>
        private bool GetNextADID(ref String ADID,ref bool AllowClick)
        {
            bool OK = false;
            //只处理从上往下记录的顺序
            
            int RowCount = this.ADListDS.Tables[0].Rows.Count;
            // From -1, this starts at row 0, and the wrap pass then scans nothing (i < 0).
            this.CurrentADRowNumber++;
            int TempCurrent = this.CurrentADRowNumber;

            //先进先出，循环依次滚动前做广告
            for (int i = this.CurrentADRowNumber; i < RowCount; i++)
            {
                // Int32.Parse throws on empty or non-numeric cells, and nothing in this method
                // catches it.
                int DayMostPlayNumber = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["每天最多单播数"].ToString());
                int AlreadyPlayCount = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["已播出数"].ToString());
                String MoneyState = this.ADListDS.Tables[0].Rows[i]["费用状态"].ToString();
                // A row qualifies while its played count is below its daily maximum and its fee
                // state equals the exact literal. Any other state text excludes the row.
                if ((AlreadyPlayCount < DayMostPlayNumber) &&(MoneyState == "正常"))
                {
                    ADID = this.ADListDS.Tables[0].Rows[i]["广告编号"].ToString();
                    // The click limit does not affect eligibility. It only decides whether the
                    // link is handed out.
                    int DayMostClickNumber = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["每天最多点击数"].ToString());
                    int AlreadyClickCount = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["已点击数"].ToString());
                    if (AlreadyClickCount < DayMostClickNumber)
                    {
                        AllowClick = true;
                    }
                    else
                    {
                        AllowClick = false;
                    }

                    TempCurrent = i;
                    OK = true;
                    break;
                }
            }

            //本轮都到了最大单播，那就不继续记下去，轮到前面那些个没有单播完毕的广告受到自动跳转
            if (!OK)
            {
                // Also bounded by RowCount. If the cursor was on the last row and was moved past
                // the end, this pass covers the whole table.
                for (int i = 0; i < this.CurrentADRowNumber && i < RowCount; i++)
                {
                    int DayMostPlayNumber = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["每天最多单播数"].ToString());
                    int AlreadyPlayCount = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["已播出数"].ToString());
                    String MoneyState = this.ADListDS.Tables[0].Rows[i]["费用状态"].ToString();
                    if ((AlreadyPlayCount < DayMostPlayNumber) && (MoneyState == "正常"))
                    {
                        ADID = this.ADListDS.Tables[0].Rows[i]["广告编号"].ToString();
                        int DayMostClickNumber = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["每天最多点击数"].ToString());
                        int AlreadyClickCount = Int32.Parse(this.ADListDS.Tables[0].Rows[i]["已点击数"].ToString());
                        if (AlreadyClickCount < DayMostClickNumber)
                        {
                            AllowClick = true;
                        }
                        else
                        {
                            AllowClick = false;
                        }

                        TempCurrent = i;
                        OK = true;
                        break;
                    }
                }
            }
            
            if (OK)
            {
                // Only a successful pick moves the cursor. Otherwise it drops to -1, so FeedBack
                // will not report anything.
                this.CurrentADRowNumber = TempCurrent;                
            }
            else
            {
                this.CurrentADRowNumber = -1;
            }

            return OK;
        }

        //AD1
        private bool LoadAD1InLocal(String ADID, String ADType,
            ref String TitleText, ref String TitleFont, ref String TitleSize, ref String TitleColor,
            ref String ADText, ref String ADFont, ref String ADSize, ref String ADColor, ref String BackGroundColor, ref String Link)
        {
            bool OK = false;
            
            for (int i = 0; i < this.AD1ID.Count; i++)
            {
                if (ADID.Trim().ToUpper() == this.AD1ID[i].ToString().Trim().ToUpper())
                {
                   TitleText = this.AD1TitleText[i].ToString();
                   TitleFont = this.AD1TitleFont[i].ToString();
                   TitleSize = this.AD1TitleSize[i].ToString();
                   TitleColor = this.AD1TitleColor[i].ToString();
                   ADText = this.AD1ADText[i].ToString();
                   ADFont = this.AD1ADFont[i].ToString();
                   ADSize = this.AD1ADSize[i].ToString();
                   ADColor = this.AD1ADColor[i].ToString();
                   BackGroundColor = this.AD1BackGroundColor[i].ToString();
                   Link = this.AD1Link[i].ToString();
                   
                   OK = true;       
                   break;
                }
            }

            return OK;
        }

        //AD2
        private bool LoadAD2InLocal(String ADID, String ADType, ref String ADText, ref String ADFont, ref String ADSize, ref String ADColor, ref String BackGroundColor, ref String Link)
        {
            bool OK = false;

            for (int i = 0; i < this.AD2ID.Count; i++)
            {
                if (ADID.Trim().ToUpper() == this.AD2ID[i].ToString().Trim().ToUpper())
                {
                    ADText = this.AD2ADText[i].ToString();
                    ADFont = this.AD2ADFont[i].ToString();
                    ADSize = this.AD2ADSize[i].ToString();
                    ADColor = this.AD2ADColor[i].ToString();
                    BackGroundColor = this.AD2BackGroundColor[i].ToString();
                    Link = this.AD2Link[i].ToString();

                    OK = true;
                    break;
                }
            }

            return OK;
        }

        //GetADType
        private bool GetADTypeInLocal(String ADID, ref String ADType)
        {
            bool OK = false;

            for (int i = 0; i < ADIDList.Count; i++)
            {
                if (ADID.Trim().ToUpper() == ADIDList[i].ToString().Trim().ToUpper())
                {
                    ADType = ADTypeList[i].ToString();
                    OK = true;
                    break;
                }
            }

            return OK;
        }

        //AddAD1IntoLocal
        private void AddAD1IntoLocal(String ADID, String ADType, String TitleText, String TitleFont,
            String TitleSize, String TitleColor, String ADText, String ADFont, String ADSize, String ADColor, String BackGroundColor, String Link)
        {
            this.ADIDList.Add(ADID);
            this.ADTypeList.Add(ADType);
            this.AD1ID.Add(ADID);
            this.AD1TitleText.Add(TitleText);
            this.AD1TitleFont.Add(TitleFont);
            this.AD1TitleSize.Add(TitleSize);
            this.AD1TitleColor.Add(TitleColor);
            this.AD1ADText.Add(ADText);
            this.AD1ADFont.Add(ADFont);
            this.AD1ADSize.Add(ADSize);
            this.AD1ADColor.Add(ADColor);
            this.AD1BackGroundColor.Add(BackGroundColor);
            this.AD1Link.Add(Link);
        }

        //AddAD2IntoLocal
        private void AddAD2IntoLocal(String ADID, String ADType, String ADText, String ADFont, String ADSize, String ADColor, String BackGroundColor, String Link)
        {
            this.ADIDList.Add(ADID);
            this.ADTypeList.Add(ADType);
            this.AD2ID.Add(ADID);
            this.AD2ADText.Add(ADText);
            this.AD2ADFont.Add(ADFont);
            this.AD2ADSize.Add(ADSize);
            this.AD2ADColor.Add(ADColor);
            this.AD2BackGroundColor.Add(BackGroundColor);
            this.AD2Link.Add(Link);
        }

        //GetADType
        private bool GetADType(String ADID, ref String ADType, ref String ErrorMessage)
        {
            bool OK = false;

            try
            {
                ClassLibraryOperation.ADNew.WebServiceAD service = new ClassLibraryOperation.ADNew.WebServiceAD();

                String strUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strUrl, this.ServerAddress);
                service.Url = strUrl;

                ADType = service.GetADType(this.UserInfoString, ADID, ref ErrorMessage);
                
                if (ErrorMessage == "")
                {
                    OK = true;                    
                }                
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0609201130。装载广告类别信息失败。\n";
                }
            }
            catch (System.Exception obe)
            {                
                ErrorMessage = ErrorMessage + obe.Message;
                ErrorMessage = ErrorMessage + "错误代码：0609201131。连接服务器失败。\n";
            }

            return OK;
        }

        //LoadAD1
        private bool LoadAD1(String ADID, 
            ref String TitleText, ref String TitleFont, ref String TitleSize, ref String TitleColor,
            ref String ADText, ref String ADFont, ref String ADSize, ref String ADColor, ref String BackGroundColor, ref String Link, ref String ErrorMessage)
        {
            bool OK = false;

            try
            {
                ClassLibraryOperation.ADNew.WebServiceAD service = new ClassLibraryOperation.ADNew.WebServiceAD();

                String strUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strUrl, this.ServerAddress);
                service.Url = strUrl;

                if (service.LoadAD1(this.UserInfoString, ADID, 
                    ref TitleText, ref TitleFont, ref TitleSize, ref TitleColor, 
                    ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link, 
                    ref ErrorMessage))
                {
                    OK = true;                        
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0609201140。装载广告信息失败。\n";
                }
            }
            catch (System.Exception obe)
            {                
                ErrorMessage = ErrorMessage + obe.Message;
                ErrorMessage = ErrorMessage + "错误代码：0609201141。连接服务器失败。\n";
            }

            return OK;
        }

        //LoadAD2
        private bool LoadAD2(String ADID,
            ref String ADText, ref String ADFont, ref String ADSize, ref String ADColor, ref String BackGroundColor, ref String Link, ref String ErrorMessage)
        {
            bool OK = false;

            try
            {
                ClassLibraryOperation.ADNew.WebServiceAD service = new ClassLibraryOperation.ADNew.WebServiceAD();

                String strUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strUrl, this.ServerAddress);
                service.Url = strUrl;

                if (service.LoadAD2(this.UserInfoString, ADID,                     
                    ref ADText, ref ADFont, ref ADSize, ref ADColor, ref BackGroundColor, ref Link,
                    ref ErrorMessage))
                {
                    OK = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0611140840。装载广告信息失败。\n";
                }
            }
            catch (System.Exception obe)
            {
                ErrorMessage = ErrorMessage + obe.Message;
                ErrorMessage = ErrorMessage + "错误代码：0611140841。连接服务器失败。\n";
            }

            return OK;
        }

        /// <summary>
        /// Reports the current showing to the service, then updates the local row with the fee
        /// state the service returns. When the link was clicked, the amount due is the play fee
        /// plus the click fee, and the two rebate points add the same way. Example: play fee 0.10,
        /// click fee 0.50, rebates 1 and 2 give 0.60 and 3 on a click, or 0.10 and 1 on a play
        /// only.
        /// </summary>
        public void FeedBack(bool LinkClicked, String UserIP, ref String ErrorMessage)
        {
            // -1 means nothing is being shown, so nothing is reported.
            if (this.CurrentADRowNumber >= 0)
            {
                // These parses sit outside the try, so a malformed cell throws to the caller
                // before any service call. Decimal.Parse uses the current culture.
                int PlayOrder = Int32.Parse(this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["播出序号"].ToString());
                String CustomerID = this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["广告客户编号"].ToString();
                String ASPNo = this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["广告提交单编号"].ToString();
                String ADID = this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["广告编号"].ToString();
                String MoneyState = this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["费用状态"].ToString();
                decimal PlayAmount = Decimal.Parse(this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["单播费用"].ToString());
                decimal ClickAmount = Decimal.Parse(this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["点击费用"].ToString());
                decimal ConsumeAmountDue = PlayAmount;//应付的播出费用
                decimal LegalRebatePoint = Decimal.Parse(this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["单播返点"].ToString());
                decimal ClickLegalRebatePoint = Decimal.Parse(this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["点击返点"].ToString());

                if (LinkClicked)
                {//若是按链接，确认新的应付费用
                    ConsumeAmountDue = ConsumeAmountDue + ClickAmount;
                    LegalRebatePoint = LegalRebatePoint + ClickLegalRebatePoint;
                }

                System.DateTime FeedTime = System.DateTime.Now;

                try
                {
                    ClassLibraryOperation.ADNew.WebServiceAD service = new ClassLibraryOperation.ADNew.WebServiceAD();

                    String strUrl = service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref strUrl, this.ServerAddress);
                    service.Url = strUrl;

                    service.FeedBack(this.UserInfoString, PlayOrder, ADID,
                        CustomerID, ASPNo, FeedTime, UserIP, LinkClicked,
                        ConsumeAmountDue, LegalRebatePoint,
                        ref MoneyState, ref ErrorMessage);

                    // This runs whenever the call returns without throwing. The service's own
                    // result is not checked, so local counters advance even when ErrorMessage was
                    // extended.
                    this.UpdateADPlayPlan(LinkClicked, MoneyState);                    
                }
                catch (System.Exception obe)
                {
                    ErrorMessage = ErrorMessage + obe.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0609211701。连接服务器失败。\n";
                }   
            }
        }

        /// <summary>
        /// Mirrors the reported showing in the cached row, so the next GetNextADID sees the new
        /// counts without a reload. Example: played 4 of 5 becomes 5, and the row stops being
        /// eligible. Storing the returned fee state lets a changed state drop the row right away.
        /// </summary>
        private void UpdateADPlayPlan(bool LinkClicked, String MoneyState)
        {
            int AlreadyPlayCount = Int32.Parse(this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["已播出数"].ToString());
            AlreadyPlayCount++;
            this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["已播出数"] = AlreadyPlayCount;

            if (LinkClicked)
            {
                int AlreadyClickCount = Int32.Parse(this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["已点击数"].ToString());
                AlreadyClickCount++;
                this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["已点击数"] = AlreadyClickCount;
            }

            this.ADListDS.Tables[0].Rows[this.CurrentADRowNumber]["费用状态"] = MoneyState;
        }

        /// <summary>
        /// Affects only later service calls; data that is already loaded is kept.
        /// </summary>
        public void SetUserInfoString(String UIS)
        {
            this.UserInfoString = UIS;
        }
        public void SetServerAddress(String SA)
        {
            this.ServerAddress = SA;
        }
    }
}
