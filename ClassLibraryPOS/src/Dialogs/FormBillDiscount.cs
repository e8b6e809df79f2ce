using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 整单打折：当前销售单每一行的售价按同一折扣（0到100，100为不打折）重算，金额和销售单总金额随之更新
    /// </summary>
    public class FormBillDiscount : Form
    {
        private FormPOSMain ParentWindow;
        private decimal TotalMoney;
        private TextBox textBoxDiscount = new TextBox();
        private Label labelDiscountMoney = new Label();

        /// <param name="ParentWindow">收款机主窗口</param>
        /// <param name="TotalMoney">销售单总金额</param>
        public FormBillDiscount(FormPOSMain ParentWindow, decimal TotalMoney)
        {
            this.ParentWindow = ParentWindow;
            this.TotalMoney = TotalMoney;
            Text = "整单打折";
            ClientSize = new Size(300, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font(Font.FontFamily, 10.5f);

            Label labelTotal = new Label();
            // The total is shown as its absolute value, so a negative total appears without its
            // minus sign.
            labelTotal.Text = "总金额：" + Math.Abs(TotalMoney).ToString("0.00");
            labelTotal.SetBounds(10, 12, 280, 20);
            Label labelDiscount = new Label();
            labelDiscount.Text = "折扣(%)：";
            labelDiscount.SetBounds(10, 42, 80, 20);
            textBoxDiscount.SetBounds(90, 39, 100, 23);
            textBoxDiscount.Text = "100";
            // The preview is recomputed on every edit of the discount box.
            textBoxDiscount.TextChanged += delegate { ShowDiscountMoney(); };
            labelDiscountMoney.SetBounds(10, 72, 280, 20);
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(120, 102, 80, 28);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(210, 102, 80, 28);
            Controls.AddRange(new Control[] { labelTotal, labelDiscount, textBoxDiscount, labelDiscountMoney, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            // Fills the preview once at open; the default 100 shows the full total.
            ShowDiscountMoney();
        }

        private void ShowDiscountMoney()
        {
            string text = textBoxDiscount.Text.Trim();
            // Empty or non-numeric text falls back to 100, so the preview shows the undiscounted
            // amount while typing. The 0 to 100 range is checked only on OK.
            decimal discount = text != "" && ClassData.IsValidNumber(text) ? decimal.Parse(text) : 100;
            // E.g. a total of 123.45 at 85 gives 104.9325, shown as 104.93. The saved total is
            // summed from per-line amounts, so it can differ from this preview by rounding.
            labelDiscountMoney.Text = "折后金额：" + Math.Round(Math.Abs(TotalMoney) * discount / 100, 2).ToString("0.00");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string text = textBoxDiscount.Text.Trim();
            // Accepts 0 to 100 inclusive. Invalid input keeps the dialog open with the text
            // selected.
            if (!ClassData.IsValidNumber(text) || decimal.Parse(text) < 0 || decimal.Parse(text) > 100)
            {
                ClassStaticData.ShowMessage(this, "您输入的折扣无效。折扣只能输入0到100之间的数值，不能包含其它字符。", "折扣无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxDiscount.SelectAll();
                textBoxDiscount.Focus();
                return;
            }
            string errorMessage = "";
            if (Discount(decimal.Parse(text), ref errorMessage))
            {
                // Closes with Yes, not OK, and only after the database update succeeded. On
                // failure the dialog stays open.
                DialogResult = DialogResult.Yes;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, "整单打折失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 每一行：售价 = 原售价 × 折扣 / 100（保留6位小数），金额 = 售价 × 数量；销售单总金额为各行金额之和（保留2位小数）
        /// </summary>
        private bool Discount(decimal discount, ref string errorMessage)
        {
            bool result = false;
            // A null user ID is sent as an empty string.
            string UserID = ParentWindow.POSRunningState.UserID ?? "";
            string SellID = ParentWindow.textBoxSellID.Text.Trim();
            OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
            try
            {
                // OleDb binds "?" placeholders by position, not by name, so parameters must be
                // added in placeholder order.
                OleDbCommand cmd = new OleDbCommand("SELECT 单内序号, 销售单价, 销售数量 FROM POS销售单详细信息 WHERE 用户编号=? AND 销售单编号=?", conn);
                cmd.Parameters.AddWithValue("@UserID", UserID);
                cmd.Parameters.AddWithValue("@SellID", SellID);
                cmd.Connection.Open();
                // All lines are read into memory and the reader is closed before updating, because
                // the same command and connection run the UPDATEs.
                List<object[]> lines = new List<object[]>();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    lines.Add(new object[] { reader.GetInt32(0), reader.GetDecimal(1), reader.GetDecimal(2) });
                }
                reader.Close();

                decimal totalMoney = 0;
                cmd.CommandText = "UPDATE POS销售单详细信息 SET 销售单价=?, 金额=? WHERE 用户编号=? AND 销售单编号=? AND 单内序号=?";
                foreach (object[] line in lines)
                {
                    // E.g. a price of 12.50 at 85 gives 10.625; with quantity 3 the amount is
                    // 31.875. Only the bill total is rounded to 2 places.
                    decimal price = Math.Round((decimal)line[1] * discount / 100, 6);
                    decimal money = Math.Round(price * (decimal)line[2], 6);
                    totalMoney += money;
                    // Parameters are cleared and re-added for every line, in placeholder order.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Price", price);
                    cmd.Parameters.AddWithValue("@Money", money);
                    cmd.Parameters.AddWithValue("@UserID", UserID);
                    cmd.Parameters.AddWithValue("@SellID", SellID);
                    cmd.Parameters.AddWithValue("@Number", (int)line[0]);
                    cmd.ExecuteNonQuery();
                }

                // With no detail lines the bill total is set to 0 and the call still succeeds.
                cmd.CommandText = "UPDATE POS销售单基本信息 SET 总金额=? WHERE 用户编号=? AND 销售单编号=?";
                cmd.Parameters.Clear();
                // Rounded once after summing, so line amounts of 31.875 and 10.625 give 42.50.
                cmd.Parameters.AddWithValue("@TotalMoney", Math.Round(totalMoney, 2));
                cmd.Parameters.AddWithValue("@UserID", UserID);
                cmd.Parameters.AddWithValue("@SellID", SellID);
                cmd.ExecuteNonQuery();
                result = true;
            }
            catch (OleDbException e1)
            {
                // Only OleDbException is caught, and each of its errors is appended to the
                // message. Other exceptions propagate after the connection is closed.
                for (int i = 0; i < e1.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\n" +
                        "Message: " + e1.Errors[i].Message + "\n" +
                        "Source: " + e1.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "本地数据库操作失败，没能保存打折后的售价。\n";
            }
            finally
            {
                conn.Close();
            }
            return result;
        }
    }
}
