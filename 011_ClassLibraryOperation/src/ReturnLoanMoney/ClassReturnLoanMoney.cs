using System;

namespace ClassLibraryOperation.ReturnLoanMoney
{
    /// <summary>
    /// 借出资金归还单（与 ClassReturnBorrowMoney 对应）。程序中只创建它并更新其用户信息串。
    /// </summary>
    public class ClassReturnLoanMoney
    {
        private string ServerAddress = "";
        private string UserInfoString = "";

        public ClassReturnLoanMoney(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }
    }
}
