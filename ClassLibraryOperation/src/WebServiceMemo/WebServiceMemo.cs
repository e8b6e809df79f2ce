#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMemo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemoSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMemo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMemo() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMemo_WebServiceMemo;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMemo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemo(string UserInfoString, System.DateTime memoDate, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMemo", new object[] {
                        UserInfoString,
                        memoDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FindNext", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FindNext(string UserInfoString, string memoString, bool reverse, System.DateTime findFromDate, ref System.DateTime foundDate, ref string errorMessage) {
            object[] results = this.Invoke("FindNext", new object[] {
                        UserInfoString,
                        memoString,
                        reverse,
                        findFromDate,
                        foundDate,
                        errorMessage});
            foundDate = ((System.DateTime)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemoList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemoList(string UserInfoString, System.DateTime startToLoad, System.DateTime endToLoad, ref string errorMessage) {
            object[] results = this.Invoke("GetMemoList", new object[] {
                        UserInfoString,
                        startToLoad,
                        endToLoad,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMemo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMemo(string UserInfoString, System.DateTime memoDate, string category, string memoStaff, string targetStaff, string remind, System.DateTime remindTime, string memo, string state, ref string errorMessage) {
            object[] results = this.Invoke("InsertMemo", new object[] {
                        UserInfoString,
                        memoDate,
                        category,
                        memoStaff,
                        targetStaff,
                        remind,
                        remindTime,
                        memo,
                        state,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemo(string UserInfoString, System.DateTime oldMemoDate, System.DateTime memoDate, string category, string memoStaff, string targetStaff, string remind, System.DateTime remindTime, string memo, string state, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemo", new object[] {
                        UserInfoString,
                        oldMemoDate,
                        memoDate,
                        category,
                        memoStaff,
                        targetStaff,
                        remind,
                        remindTime,
                        memo,
                        state,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemoState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemoState(string UserInfoString, System.DateTime memoDate, string state, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMemoState", new object[] {
                        UserInfoString,
                        memoDate,
                        state,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
