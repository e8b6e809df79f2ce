using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.Sell
{
    //类描述：销售单列表窗体（新增、退货、修改、删除销售单）
    public class FormSell : Form
    {
        private DateTimePicker dateTimePickerFrom = new DateTimePicker();
        private DateTimePicker dateTimePickerTo = new DateTimePicker();
        private DataGridView dataGridView = new DataGridView();

        public FormSell()
        {
            Text = "销售单";
            Size = new System.Drawing.Size(900, 500);
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            // Starts the range on the first day of the current month. On the 15th, AddDays(1 - 15)
            // moves back 14 days to the 1st.
            dateTimePickerFrom.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            bar.Controls.Add(new Label { Text = "销售日期", AutoSize = true });
            bar.Controls.Add(dateTimePickerFrom);
            bar.Controls.Add(new Label { Text = "至", AutoSize = true });
            bar.Controls.Add(dateTimePickerTo);
            AddButton(bar, "查询", delegate { LoadList(); });
            // An empty ID opens the input form for a new document. The second argument chooses a
            // sale or a return.
            AddButton(bar, "新增", delegate { new FormInputSell(this, "销售", "").ShowDialog(this); });
            AddButton(bar, "退货", delegate { new FormInputSell(this, "退货", "").ShowDialog(this); });
            AddButton(bar, "修改", delegate { ModifySell(); });
            AddButton(bar, "删除", delegate { DeleteCurrentSell(); });
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.ReadOnly = true;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.CellDoubleClick += delegate { ModifySell(); };
            Controls.Add(dataGridView);
            // Docking runs from the last added control to the first. So the bar takes the top
            // strip and the grid fills what is left. Adding them in the other order would put the
            // bar over the grid.
            Controls.Add(bar);
            Load += delegate { LoadList(); };
        }

        private static void AddButton(Control bar, string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            bar.Controls.Add(button);
        }

        //装载日期范围内的销售单
        private void LoadList()
        {
            string ErrorMessage = "";
            ClassStaticData.Sell.Loaded = false;
            // The end passed is midnight after the To date, so sales at any time on that day fall
            // below it.
            if (ClassStaticData.Sell.Load(dateTimePickerFrom.Value.Date, dateTimePickerTo.Value.Date.AddDays(1), ref ErrorMessage))
            {
                dataGridView.DataSource = ClassStaticData.Sell.SellListDS.Tables[0];
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private string CurrentSellID()
        {
            // An empty string means no row is current. Callers must check for it before using the
            // ID.
            return dataGridView.CurrentRow == null ? "" : dataGridView.CurrentRow.Cells["销售单编号"].Value.ToString();
        }

        private void ModifySell()
        {
            string SellID = CurrentSellID();
            if (SellID != "")
            {
                new FormInputSell(this, SellID).ShowDialog(this);
            }
        }

        private void DeleteCurrentSell()
        {
            string SellID = CurrentSellID();
            string ErrorMessage = "";
            if (SellID != "" && ClassStaticData.ShowMessage(this, "是否真的删除销售单" + SellID + "？", "确认",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && !DeleteSell(SellID, ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "删除销售单失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //删除销售单（连同其明细）
        public bool DeleteSell(string SellID, ref string ErrorMessage)
        {
            return ClassStaticData.Sell.Delete(SellID, ref ErrorMessage);
        }

        //销售单已由ClassStaticData.Sell.Add加入列表数据，此处只刷新显示
        public void AddDS(string SellID)
        {
            dataGridView.Refresh();
        }

        /// <summary>
        /// Makes the first row whose ID matches current. If no row matches, the selection stays as
        /// it was.
        /// </summary>
        public void SelectRow(string SellID)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells["销售单编号"].Value.ToString() == SellID)
                {
                    dataGridView.CurrentCell = row.Cells["销售单编号"];
                    break;
                }
            }
        }

        //销售单已由ClassStaticData.Sell.Update更新列表数据，此处只刷新显示
        public void UpdateDS(string OldSellID, string SellID, DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money,
            decimal GatherMoney, string PayMode, string Account, string Seller, string Memo)
        {
            dataGridView.Refresh();
        }
    }
}
