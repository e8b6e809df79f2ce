#pragma warning disable 1591

namespace ClassLibraryOperation.Warehouse {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceWarehouseSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceWarehouse : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceWarehouse() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_Warehouse_ServiceWarehouse;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveWarehouse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActiveWarehouse(string UserInfoString, string WarehouseName, ref string errorMessage) {
            object[] results = this.Invoke("ActiveWarehouse", new object[] {
                        UserInfoString,
                        WarehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteWarehouseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteWarehouseInfo(string UserInfoString, string ShortName, ref string errorMessage) {
            object[] results = this.Invoke("DeleteWarehouseInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMaxWarehouseAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaxWarehouseAmount(string UserInfoString, string WarehouseType, ref string errorMessage) {
            object[] results = this.Invoke("GetMaxWarehouseAmount", new object[] {
                        UserInfoString,
                        WarehouseType,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWarehouseList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetWarehouseList(string UserInfoString, string State, ref string errorMessage) {
            object[] results = this.Invoke("GetWarehouseList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertWarehouseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertWarehouseInfo(string UserInfoString, string WarehouseName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("InsertWarehouseInfo", new object[] {
                        UserInfoString,
                        WarehouseName,
                        Category,
                        FullName,
                        TelNo,
                        Staff,
                        Address,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateWarehouseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWarehouseInfo(string UserInfoString, string ShortName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateWarehouseInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        Category,
                        FullName,
                        TelNo,
                        Staff,
                        Address,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateWarehouseName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWarehouseName(string UserInfoString, string OperatingWarehouseName, string NewWarehouseName, ref string errorMessage) {
            object[] results = this.Invoke("UpdateWarehouseName", new object[] {
                        UserInfoString,
                        OperatingWarehouseName,
                        NewWarehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WarehouseExistPOS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WarehouseExistPOS(string UserInfoString, string WarehouseName, ref string errorMessage) {
            object[] results = this.Invoke("WarehouseExistPOS", new object[] {
                        UserInfoString,
                        WarehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WarehouseNameState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WarehouseNameState(string UserInfoString, string WarehouseName, ref string errorMessage) {
            object[] results = this.Invoke("WarehouseNameState", new object[] {
                        UserInfoString,
                        WarehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WarehouseUsing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WarehouseUsing(string UserInfoString, string WarehouseName, ref string errorMessage) {
            object[] results = this.Invoke("WarehouseUsing", new object[] {
                        UserInfoString,
                        WarehouseName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
