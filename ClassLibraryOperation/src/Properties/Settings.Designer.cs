namespace ClassLibraryOperation.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceAD.asmx")]
        public string ClassLibraryOperation_ADNew_WebServiceAD {
            get {
                return ((string)(this["ClassLibraryOperation_ADNew_WebServiceAD"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceAlmightyTrading.asmx")]
        public string ClassLibraryOperation_AlmightyTrading_WebServiceAlmightyTrading {
            get {
                return ((string)(this["ClassLibraryOperation_AlmightyTrading_WebServiceAlmightyTrading"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceAmortize.asmx")]
        public string ClassLibraryOperation_Amortize_WebServiceAmortize {
            get {
                return ((string)(this["ClassLibraryOperation_Amortize_WebServiceAmortize"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceBank.asmx")]
        public string ClassLibraryOperation_Bank_ServiceBank {
            get {
                return ((string)(this["ClassLibraryOperation_Bank_ServiceBank"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceBargainer.asmx")]
        public string ClassLibraryOperation_Bargainer_ServiceBargainer {
            get {
                return ((string)(this["ClassLibraryOperation_Bargainer_ServiceBargainer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceBorrowMoney.asmx")]
        public string ClassLibraryOperation_BorrowMoney_ServiceBorrowMoney {
            get {
                return ((string)(this["ClassLibraryOperation_BorrowMoney_ServiceBorrowMoney"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceCalneTraCapital.asmx")]
        public string ClassLibraryOperation_CalneTraCapital_WebServiceCalneTraCapital {
            get {
                return ((string)(this["ClassLibraryOperation_CalneTraCapital_WebServiceCalneTraCapital"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceCheckStorage.asmx")]
        public string ClassLibraryOperation_CheckStorage_ServiceCheckStorage {
            get {
                return ((string)(this["ClassLibraryOperation_CheckStorage_ServiceCheckStorage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceIncome.asmx")]
        public string ClassLibraryOperation_Income_ServiceIncome {
            get {
                return ((string)(this["ClassLibraryOperation_Income_ServiceIncome"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceLoanMoney.asmx")]
        public string ClassLibraryOperation_LoanMoney_ServiceLoanMoney {
            get {
                return ((string)(this["ClassLibraryOperation_LoanMoney_ServiceLoanMoney"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceMerchandiseBand.asmx")]
        public string ClassLibraryOperation_MerchandiseBand_ServiceMerchandiseBand {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseBand_ServiceMerchandiseBand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMerchandiseBorrowReturn.asmx")]
        public string ClassLibraryOperation_MerchandiseBorrowReturn_WebServiceMerchandiseBorrowReturn {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseBorrowReturn_WebServiceMerchandiseBorrowReturn"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMerchandiseBorrow.asmx")]
        public string ClassLibraryOperation_MerchandiseBorrow_WebServiceMerchandiseBorrow {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseBorrow_WebServiceMerchandiseBorrow"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceMerchandiseColor.asmx")]
        public string ClassLibraryOperation_MerchandiseColor_ServiceMerchandiseColor {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseColor_ServiceMerchandiseColor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMerchandiseLoanReturn.asmx")]
        public string ClassLibraryOperation_MerchandiseLoanReturn_WebServiceMerchandiseLoanReturn {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseLoanReturn_WebServiceMerchandiseLoanReturn"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMerchandiseLoan.asmx")]
        public string ClassLibraryOperation_MerchandiseLoan_WebServiceMerchandiseLoan {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseLoan_WebServiceMerchandiseLoan"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceMerchandiseModel.asmx")]
        public string ClassLibraryOperation_MerchandiseModel_ServiceMerchandiseModel {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseModel_ServiceMerchandiseModel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceMerchandiseSize.asmx")]
        public string ClassLibraryOperation_MerchandiseSize_ServiceMerchandiseSize {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseSize_ServiceMerchandiseSize"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceMerchandiseSpecification.asmx")]
        public string ClassLibraryOperation_MerchandiseSpecification_ServiceMerchandiseSpecification {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseSpecification_ServiceMerchandiseSpecification"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMerchandiseTransform.asmx")]
        public string ClassLibraryOperation_MerchandiseTransform_WebServiceMerchandiseTransform {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseTransform_WebServiceMerchandiseTransform"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceMerchandiseUnit.asmx")]
        public string ClassLibraryOperation_MerchandiseUnit_ServiceMerchandiseUnit {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseUnit_ServiceMerchandiseUnit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceMerchandiseVendor.asmx")]
        public string ClassLibraryOperation_MerchandiseVendor_ServiceMerchandiseVendor {
            get {
                return ((string)(this["ClassLibraryOperation_MerchandiseVendor_ServiceMerchandiseVendor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServicePALReason.asmx")]
        public string ClassLibraryOperation_PALReason_ServicePALReason {
            get {
                return ((string)(this["ClassLibraryOperation_PALReason_ServicePALReason"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServicePayoutCategory.asmx")]
        public string ClassLibraryOperation_PayoutCateogry_ServicePayoutCategory {
            get {
                return ((string)(this["ClassLibraryOperation_PayoutCateogry_ServicePayoutCategory"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServicePayout.asmx")]
        public string ClassLibraryOperation_Payout_ServicePayout {
            get {
                return ((string)(this["ClassLibraryOperation_Payout_ServicePayout"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceReceivableIncome.asmx")]
        public string ClassLibraryOperation_ReceivableIncome_ServiceReceivableIncome {
            get {
                return ((string)(this["ClassLibraryOperation_ReceivableIncome_ServiceReceivableIncome"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceReport.asmx")]
        public string ClassLibraryOperation_ReportService_WebServiceReport {
            get {
                return ((string)(this["ClassLibraryOperation_ReportService_WebServiceReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceReport.asmx")]
        public string ClassLibraryOperation_Report_ServiceReport {
            get {
                return ((string)(this["ClassLibraryOperation_Report_ServiceReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceReturnBorrowMoney.asmx")]
        public string ClassLibraryOperation_ReturnBorrowMoney_ServiceReturnBorrowMoney {
            get {
                return ((string)(this["ClassLibraryOperation_ReturnBorrowMoney_ServiceReturnBorrowMoney"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceReturnLoanMoney.asmx")]
        public string ClassLibraryOperation_ReturnLoanMoney_ServiceReturnLoanMoney {
            get {
                return ((string)(this["ClassLibraryOperation_ReturnLoanMoney_ServiceReturnLoanMoney"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceAccount.asmx")]
        public string ClassLibraryOperation_ServiceAccount_ServiceAccount {
            get {
                return ((string)(this["ClassLibraryOperation_ServiceAccount_ServiceAccount"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceVirement.asmx")]
        public string ClassLibraryOperation_Virement_WebServiceVirement {
            get {
                return ((string)(this["ClassLibraryOperation_Virement_WebServiceVirement"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/ServiceWarehouse.asmx")]
        public string ClassLibraryOperation_Warehouse_ServiceWarehouse {
            get {
                return ((string)(this["ClassLibraryOperation_Warehouse_ServiceWarehouse"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceBackup.asmx")]
        public string ClassLibraryOperation_WebServiceBackup_WebServiceBackup {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceBackup_WebServiceBackup"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceBadBLMoney.asmx")]
        public string ClassLibraryOperation_WebServiceBadBLMoney_WebServiceBadBLMoney {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceBadBLMoney_WebServiceBadBLMoney"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceBadDuePayout.asmx")]
        public string ClassLibraryOperation_WebServiceBadDuePayout_WebServiceBadDuePayout {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceBadDuePayout_WebServiceBadDuePayout"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceBadReceivableIncome.asmx")]
        public string ClassLibraryOperation_WebServiceBadReceivableIncome_WebServiceBadReceivableIncome {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceBadReceivableIncome_WebServiceBadReceivableIncome"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceBuyerLevel.asmx")]
        public string ClassLibraryOperation_WebServiceBuyerLevel_WebServiceBuyerLevel {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceBuyerLevel_WebServiceBuyerLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceDuePayout.asmx")]
        public string ClassLibraryOperation_WebServiceDuePayout_WebServiceDuePayout {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceDuePayout_WebServiceDuePayout"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceExpendable.asmx")]
        public string ClassLibraryOperation_WebServiceExpendable_WebServiceExpendable {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceExpendable_WebServiceExpendable"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceHelp.asmx")]
        public string ClassLibraryOperation_WebServiceHelp_WebServiceHelp {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceHelp_WebServiceHelp"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceIncomeCategory.asmx")]
        public string ClassLibraryOperation_WebServiceIncomeCategory_WebServiceIncomeCategory {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceIncomeCategory_WebServiceIncomeCategory"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceInitStorageBalance.asmx")]
        public string ClassLibraryOperation_WebServiceInitStorage_WebServiceInitStorageBalance {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceInitStorage_WebServiceInitStorageBalance"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberBaseInfo.asmx")]
        public string ClassLibraryOperation_WebServiceMemberBaseInfo_WebServiceMemberBaseInfo {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberBaseInfo_WebServiceMemberBaseInfo"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberIntegralDeduct.asmx")]
        public string ClassLibraryOperation_WebServiceMemberIntegralDeduct_WebServiceMemberIntegralDeduct {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberIntegralDeduct_WebServiceMemberIntegralDeduct"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberIntegralPresent.asmx")]
        public string ClassLibraryOperation_WebServiceMemberIntegralPresent_WebServiceMemberIntegralPresent {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberIntegralPresent_WebServiceMemberIntegralPresent"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberLevel.asmx")]
        public string ClassLibraryOperation_WebServiceMemberLevel_WebServiceMemberLevel {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberLevel_WebServiceMemberLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberPrepaid.asmx")]
        public string ClassLibraryOperation_WebServiceMemberPrepaid_WebServiceMemberPrepaid {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberPrepaid_WebServiceMemberPrepaid"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberPresent.asmx")]
        public string ClassLibraryOperation_WebServiceMemberPresent_WebServiceMemberPresent {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberPresent_WebServiceMemberPresent"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberPrice.asmx")]
        public string ClassLibraryOperation_WebServiceMemberPrice_WebServiceMemberPrice {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberPrice_WebServiceMemberPrice"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberBirthdayMobileMessage.asmx")]
        public string ClassLibraryOperation_WebServiceMemeberBirthdayMobileMessage_WebServiceMemberBirthdayMobileMessage {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemeberBirthdayMobileMessage_WebServiceMemberBirthdayMobileMessage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemo.asmx")]
        public string ClassLibraryOperation_WebServiceMemo_WebServiceMemo {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemo_WebServiceMemo"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMerchandiseInfo.asmx")]
        public string ClassLibraryOperation_WebServiceMerchandiseInfo_WebServiceMerchandiseInfo {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMerchandiseInfo_WebServiceMerchandiseInfo"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMerchandiseStorage.asmx")]
        public string ClassLibraryOperation_WebServiceMerchandiseStorage_WebServiceMerchandiseStorage {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMerchandiseStorage_WebServiceMerchandiseStorage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceKF.asmx")]
        public string ClassLibraryOperation_WebServiceMessage_WebServiceKF {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMessage_WebServiceKF"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMobileMessage.asmx")]
        public string ClassLibraryOperation_WebServiceMobileMessage_WebServiceMobileMessage {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMobileMessage_WebServiceMobileMessage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServicePAL.asmx")]
        public string ClassLibraryOperation_WebServicePAL_WebServicePAL {
            get {
                return ((string)(this["ClassLibraryOperation_WebServicePAL_WebServicePAL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServicePOSCustomPayMethod.asmx")]
        public string ClassLibraryOperation_WebServicePOSCustomPayMethod_WebServicePOSCustomPayMethod {
            get {
                return ((string)(this["ClassLibraryOperation_WebServicePOSCustomPayMethod_WebServicePOSCustomPayMethod"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServicePOS.asmx")]
        public string ClassLibraryOperation_WebServicePOS_WebServicePOS {
            get {
                return ((string)(this["ClassLibraryOperation_WebServicePOS_WebServicePOS"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceRecommend.asmx")]
        public string ClassLibraryOperation_WebServiceRecommend_WebServiceRecommend {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceRecommend_WebServiceRecommend"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceRedeploy.asmx")]
        public string ClassLibraryOperation_WebServiceRedeploy_WebServiceRedeploy {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceRedeploy_WebServiceRedeploy"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceSellIndent.asmx")]
        public string ClassLibraryOperation_WebServiceSellIndent_WebServiceSellIndent {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceSellIndent_WebServiceSellIndent"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceSell.asmx")]
        public string ClassLibraryOperation_WebServiceSell_WebServiceSell {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceSell_WebServiceSell"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceStaff.asmx")]
        public string ClassLibraryOperation_WebServiceStaff_WebServiceStaff {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceStaff_WebServiceStaff"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceStockIndent.asmx")]
        public string ClassLibraryOperation_WebServiceStockIndent_WebServiceStockIndent {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceStockIndent_WebServiceStockIndent"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceStock.asmx")]
        public string ClassLibraryOperation_WebServiceStock_WebServiceStock {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceStock_WebServiceStock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceSurvey.asmx")]
        public string ClassLibraryOperation_WebServiceSurvey_WebServiceSurvey {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceSurvey_WebServiceSurvey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceSystemParameter.asmx")]
        public string ClassLibraryOperation_WebServiceSystemParameter_WebServiceSystemParameter {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceSystemParameter_WebServiceSystemParameter"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceVideo.asmx")]
        public string ClassLibraryOperation_WebServiceVideo_WebServiceVideo {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceVideo_WebServiceVideo"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/SCBE00V2008Service/WebServiceMemberBirthDayReminder.asmx")]
        public string ClassLibraryOperation_WebserviceMemberBirthdayReminder_WebServiceMemberBirthDayReminder {
            get {
                return ((string)(this["ClassLibraryOperation_WebserviceMemberBirthdayReminder_WebServiceMemberBirthDayReminder"]));
            }
        }
    }
}
