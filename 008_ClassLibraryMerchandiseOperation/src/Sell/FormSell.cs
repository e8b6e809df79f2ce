using System;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.Sell
{
    // SKELETON: to be written.
    public class FormSell : Form
    {
        public bool DeleteSell(string SellID, ref string ErrorMessage) { return false; }

        public void AddDS(string SellID) { }

        public void SelectRow(string SellID) { }

        public void UpdateDS(string OldSellID, string SellID, DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money,
            decimal GatherMoney, string PayMode, string Account, string Seller, string Memo) { }
    }
}
