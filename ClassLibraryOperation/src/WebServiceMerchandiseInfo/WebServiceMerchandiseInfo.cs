#pragma warning disable 1591

namespace ClassLibraryOperation.WebServiceMerchandiseInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseInfoSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseInfo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceMerchandiseInfo() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMerchandiseInfo_WebServiceMerchandiseInfo;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CategoryUsed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CategoryUsed(string UserInfoString, string Category, ref string errorMessage) {
            object[] results = this.Invoke("CategoryUsed", new object[] {
                        UserInfoString,
                        Category,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CombinationCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CombinationCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string errorMessage) {
            object[] results = this.Invoke("CombinationCategory", new object[] {
                        UserInfoString,
                        sourceCategoryCode,
                        sourceCategoryFullName,
                        targetCategoryCode,
                        targetCategoryFullName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCategory(string UserInfoString, string categoryCode, ref string errorMessage) {
            object[] results = this.Invoke("DeleteCategory", new object[] {
                        UserInfoString,
                        categoryCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseCategory(string UserInfoString, string Category, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseCategory", new object[] {
                        UserInfoString,
                        Category,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseInfo(string UserInfoString, string MerchandiseID, ref bool DeletedOrDisabled, ref string errorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseInfo", new object[] {
                        UserInfoString,
                        MerchandiseID,
                        DeletedOrDisabled,
                        errorMessage});
            DeletedOrDisabled = ((bool)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllUnitFromMerchandiseList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllUnitFromMerchandiseList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetAllUnitFromMerchandiseList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseCategory(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseCategory", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseList(string UserInfoString, string State, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMerchandiseState(string UserInfoString, string merchandiseName, string merchandiseCode, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseState", new object[] {
                        UserInfoString,
                        merchandiseName,
                        merchandiseCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseTrackPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetMerchandiseTrackPrice(string UserInfoString, string merchandiseID, string customer, ref string errorMessage) {
            object[] results = this.Invoke("GetMerchandiseTrackPrice", new object[] {
                        UserInfoString,
                        merchandiseID,
                        customer,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImportOneMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ImportOneMerchandiseInfo(string UserInfoString, System.Data.DataSet paraDS, string MerchandiseShowName, ref string MerchandiseID, ref string categoryCode, ref string errorMessage) {
            object[] results = this.Invoke("ImportOneMerchandiseInfo", new object[] {
                        UserInfoString,
                        paraDS,
                        MerchandiseShowName,
                        MerchandiseID,
                        categoryCode,
                        errorMessage});
            MerchandiseID = ((string)(results[1]));
            categoryCode = ((string)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertCategory(string UserInfoString, string Category, string CategoryID, string Memo, string categoryFullName, ref string errorMessage) {
            object[] results = this.Invoke("InsertCategory", new object[] {
                        UserInfoString,
                        Category,
                        CategoryID,
                        Memo,
                        categoryFullName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMerchandiseInfo(string UserInfoString, string ShortName, string MerchandiseCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string AlertString, decimal AlertAmount, string AllowApart, string MainSubType, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, ref string MerchandiseID, ref string errorMessage) {
            object[] results = this.Invoke("InsertMerchandiseInfo", new object[] {
                        UserInfoString,
                        ShortName,
                        MerchandiseCode,
                        Category,
                        Unit,
                        Size,
                        Color,
                        Specification,
                        Model,
                        Vendor,
                        Band,
                        AlertString,
                        AlertAmount,
                        AllowApart,
                        MainSubType,
                        RefCost,
                        RetailPrice,
                        MinPrice,
                        IntegralStateString,
                        IntegralPrice,
                        IntegralRate,
                        BarCode,
                        StorageCode,
                        AidCode,
                        ManageSN,
                        weightSellMerchandise,
                        PLU,
                        serviceMerchandise,
                        Memo,
                        PicURL,
                        SaleState,
                        MerchandiseID,
                        errorMessage});
            MerchandiseID = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsExistImportMerchandiseWarehouseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistImportMerchandiseWarehouseInfo(string UserInfoString, string[] arrWarehouseStringArray, ref string errorMessage) {
            object[] results = this.Invoke("IsExistImportMerchandiseWarehouseInfo", new object[] {
                        UserInfoString,
                        arrWarehouseStringArray,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadAllMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadAllMerchandiseInfo(string UserInfoString, ref System.Data.DataSet MerchandiseListDS, ref System.Data.DataSet CategoryListDS, ref System.Data.DataSet MerchandiseUnitListDS, ref System.Data.DataSet MerchandiseColorListDS, ref System.Data.DataSet MerchandiseVendorListDS, ref System.Data.DataSet MerchandiseSizeListDS, ref System.Data.DataSet MerchandiseBandListDS, ref System.Data.DataSet MerchandiseModelListDS, ref System.Data.DataSet MerchandiseSpecificationListDS, ref string errorMessage) {
            object[] results = this.Invoke("LoadAllMerchandiseInfo", new object[] {
                        UserInfoString,
                        MerchandiseListDS,
                        CategoryListDS,
                        MerchandiseUnitListDS,
                        MerchandiseColorListDS,
                        MerchandiseVendorListDS,
                        MerchandiseSizeListDS,
                        MerchandiseBandListDS,
                        MerchandiseModelListDS,
                        MerchandiseSpecificationListDS,
                        errorMessage});
            MerchandiseListDS = ((System.Data.DataSet)(results[1]));
            CategoryListDS = ((System.Data.DataSet)(results[2]));
            MerchandiseUnitListDS = ((System.Data.DataSet)(results[3]));
            MerchandiseColorListDS = ((System.Data.DataSet)(results[4]));
            MerchandiseVendorListDS = ((System.Data.DataSet)(results[5]));
            MerchandiseSizeListDS = ((System.Data.DataSet)(results[6]));
            MerchandiseBandListDS = ((System.Data.DataSet)(results[7]));
            MerchandiseModelListDS = ((System.Data.DataSet)(results[8]));
            MerchandiseSpecificationListDS = ((System.Data.DataSet)(results[9]));
            errorMessage = ((string)(results[10]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadNotSaleMerchandiseList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadNotSaleMerchandiseList(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("LoadNotSaleMerchandiseList", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MerchandiseCanBeDeleted", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MerchandiseCanBeDeleted(string UserInfoString, string MerchandiseName, string MerchandiseCode, ref string errorMessage) {
            object[] results = this.Invoke("MerchandiseCanBeDeleted", new object[] {
                        UserInfoString,
                        MerchandiseName,
                        MerchandiseCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MoveCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MoveCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string newCategoryCode, ref string errorMessage) {
            object[] results = this.Invoke("MoveCategory", new object[] {
                        UserInfoString,
                        sourceCategoryCode,
                        sourceCategoryFullName,
                        targetCategoryCode,
                        targetCategoryFullName,
                        newCategoryCode,
                        errorMessage});
            newCategoryCode = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RenameCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RenameCategory(string UserInfoString, string categoryCode, string newCategoryName, string categoryFullName, ref string errorMessage) {
            object[] results = this.Invoke("RenameCategory", new object[] {
                        UserInfoString,
                        categoryCode,
                        newCategoryName,
                        categoryFullName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TidyUpMerchandiseAttribute", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TidyUpMerchandiseAttribute(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("TidyUpMerchandiseAttribute", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TransCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TransCategory(string UserInfoString, string OperatingCategory, string NewCategory, ref string errorMessage) {
            object[] results = this.Invoke("TransCategory", new object[] {
                        UserInfoString,
                        OperatingCategory,
                        NewCategory,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCategory(string UserInfoString, string Category, string CategoryID, string Memo, ref string errorMessage) {
            object[] results = this.Invoke("UpdateCategory", new object[] {
                        UserInfoString,
                        Category,
                        CategoryID,
                        Memo,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseCategory(string UserInfoString, string merchandiseNames, string categoryCode, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseCategory", new object[] {
                        UserInfoString,
                        merchandiseNames,
                        categoryCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseInfo(string UserInfoString, string OldShortName, string ShortName, string OldCode, string newCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string Alertstring, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseInfo", new object[] {
                        UserInfoString,
                        OldShortName,
                        ShortName,
                        OldCode,
                        newCode,
                        Category,
                        Unit,
                        Size,
                        Color,
                        Specification,
                        Model,
                        Vendor,
                        Band,
                        Apart,
                        Alertstring,
                        AlertAmount,
                        RefCost,
                        RetailPrice,
                        MinPrice,
                        IntegralStateString,
                        IntegralPrice,
                        IntegralRate,
                        BarCode,
                        StorageCode,
                        AidCode,
                        ManageSN,
                        weightSellMerchandise,
                        PLU,
                        serviceMerchandise,
                        Memo,
                        PicURL,
                        SaleState,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseInfoByDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseInfoByDS(string UserInfoString, System.Data.DataSet dsTemp, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseInfoByDS", new object[] {
                        UserInfoString,
                        dsTemp,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandisePriceInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandisePriceInfo(string UserInfoString, string merchandiseID, decimal RetailPrice, decimal MinPrice, string IsIntegral, decimal IntegralPrice, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandisePriceInfo", new object[] {
                        UserInfoString,
                        merchandiseID,
                        RetailPrice,
                        MinPrice,
                        IsIntegral,
                        IntegralPrice,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseSaleSate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseSaleSate(string UserInfoString, string MerchandiseID, string p2, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseSaleSate", new object[] {
                        UserInfoString,
                        MerchandiseID,
                        p2,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseState(string UserInfoString, string ShortName, string MerchandiseCode, string Category, bool childMerchandise, string p5, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseState", new object[] {
                        UserInfoString,
                        ShortName,
                        MerchandiseCode,
                        Category,
                        childMerchandise,
                        p5,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePresentRequireIntegral", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePresentRequireIntegral(string UserInfoString, string merchandiseID, decimal RequireIntegral, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePresentRequireIntegral", new object[] {
                        UserInfoString,
                        merchandiseID,
                        RequireIntegral,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePresentState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePresentState(string UserInfoString, string merchandiseID, string State, ref string errorMessage) {
            object[] results = this.Invoke("UpdatePresentState", new object[] {
                        UserInfoString,
                        merchandiseID,
                        State,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateRetailPriceByMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateRetailPriceByMerchandise(string UserInfoString, string merchandiseID, decimal RetailPrice, ref string errorMessage) {
            object[] results = this.Invoke("UpdateRetailPriceByMerchandise", new object[] {
                        UserInfoString,
                        merchandiseID,
                        RetailPrice,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
