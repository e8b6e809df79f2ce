#pragma warning disable 1591

namespace ClassLibraryOperation.ADNew {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceADSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceAD : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceAD() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_ADNew_WebServiceAD;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FeedBack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FeedBack(string UserInfoString, int PlayOrder, string ADID, string CustomerID, string ASPNo, System.DateTime FeedTime, string UserIP, bool LinkClicked, decimal ConsumeAmountDue, decimal LegalRebatePoint, ref string MoneyState, ref string errorMessage) {
            object[] results = this.Invoke("FeedBack", new object[] {
                        UserInfoString,
                        PlayOrder,
                        ADID,
                        CustomerID,
                        ASPNo,
                        FeedTime,
                        UserIP,
                        LinkClicked,
                        ConsumeAmountDue,
                        LegalRebatePoint,
                        MoneyState,
                        errorMessage});
            MoneyState = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetADList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetADList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetADList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetADType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetADType(string UserInfoString, string ADID, ref string errorMessage) {
            object[] results = this.Invoke("GetADType", new object[] {
                        UserInfoString,
                        ADID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetADURLParameters", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetADURLParameters(string UserInfoString, ref string DiscusURL, ref int OnceShowADCount, ref string errorMessage) {
            object[] results = this.Invoke("GetADURLParameters", new object[] {
                        UserInfoString,
                        DiscusURL,
                        OnceShowADCount,
                        errorMessage});
            DiscusURL = ((string)(results[1]));
            OnceShowADCount = ((int)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadAD1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoadAD1(string UserInfoString, string ADID, ref string TitleText, ref string TitleFont, ref string TitleSize, ref string TitleColor, ref string ADText, ref string ADFont, ref string ADSize, ref string ADColor, ref string BackGroundColor, ref string Link, ref string errorMessage) {
            object[] results = this.Invoke("LoadAD1", new object[] {
                        UserInfoString,
                        ADID,
                        TitleText,
                        TitleFont,
                        TitleSize,
                        TitleColor,
                        ADText,
                        ADFont,
                        ADSize,
                        ADColor,
                        BackGroundColor,
                        Link,
                        errorMessage});
            TitleText = ((string)(results[1]));
            TitleFont = ((string)(results[2]));
            TitleSize = ((string)(results[3]));
            TitleColor = ((string)(results[4]));
            ADText = ((string)(results[5]));
            ADFont = ((string)(results[6]));
            ADSize = ((string)(results[7]));
            ADColor = ((string)(results[8]));
            BackGroundColor = ((string)(results[9]));
            Link = ((string)(results[10]));
            errorMessage = ((string)(results[11]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadAD2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoadAD2(string UserInfoString, string ADID, ref string ADText, ref string ADFont, ref string ADSize, ref string ADColor, ref string BackGroundColor, ref string Link, ref string errorMessage) {
            object[] results = this.Invoke("LoadAD2", new object[] {
                        UserInfoString,
                        ADID,
                        ADText,
                        ADFont,
                        ADSize,
                        ADColor,
                        BackGroundColor,
                        Link,
                        errorMessage});
            ADText = ((string)(results[1]));
            ADFont = ((string)(results[2]));
            ADSize = ((string)(results[3]));
            ADColor = ((string)(results[4]));
            BackGroundColor = ((string)(results[5]));
            Link = ((string)(results[6]));
            errorMessage = ((string)(results[7]));
            return ((bool)(results[0]));
        }
    }
}
