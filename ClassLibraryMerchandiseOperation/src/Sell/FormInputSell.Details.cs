/*
 * Handles the sale and return document editor's detail grid, ID check, pick-lists and
 * backup/restore logic, with the return checkbox switching each message between return-document
 * and sale-document wording. Detail rows live in the shared ClassStaticData.Sell.SellDetail entry
 * at OperatingSellRow, and AddDS, UpdateDS and DeleteDS copy that data into this.DS, which the
 * grid is bound to. Quantities and amounts are shown as absolute values and a discount percentage
 * is derived per row. BackupSell snapshots the header and detail before editing so DetailModified
 * can compare against it and RestoreStore can rebuild the document from it. Each picker button
 * opens a selection form modally, reloads its combo box and then selects the name the form left in
 * ClassStaticData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryUserInfo;
using ClassLibraryBaseInfo;
using ClassLibraryBaseInfo.StaffInfo;
using ClassLibraryBaseInfo.AccountInfo;
using ClassLibraryBaseInfo.BargainerInfo;
using ClassLibraryBaseInfo.WarehouseInfo;
using ClassLibraryOperation;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 商品销售管理模块
    /// </summary>
    public partial class FormInputSell:Form
    {
        /// <summary>
        /// Checks a typed document ID in three stages: it must not be empty, it must pass the
        /// 20-character length check, and then it must not already exist. Each stage reports
        /// through a message box, and any failure stops the later stages.
        /// </summary>
        private void buttonCheckSellIDDup_Click(object sender, System.EventArgs e)
        {
            string ErrorMessage="";
            // Surrounding spaces are trimmed, so an entry of only spaces counts as empty.
            string SellID=textBoxSellID.Text.Trim();

            if(SellID!="")
            {
                // Only the label passed to the length check changes with return mode; the
                // 20-character limit is the same for both.
                if(this.checkBoxReturn.Checked)
                {
                    ClassData.CheckStringLength(SellID,20,"退货单编号",ref ErrorMessage);
                }
                else
                {
                    ClassData.CheckStringLength(SellID,20,"销售单编号",ref ErrorMessage);
                }
            
                // An ErrorMessage that is still empty means the length check passed. Only then is
                // the existence query run, and it reuses the same ErrorMessage variable to report
                // a failed lookup.
                if(ErrorMessage=="")
                {
                    bool TheSellExist=ClassLibraryData.ClassStaticData.Sell.SellIDExist(SellID,ref ErrorMessage);
                    // A failed query goes to the error branch below, so TheSellExist is trusted
                    // only when no error text came back.
                    if(ErrorMessage=="")
                    {
                        if(TheSellExist==true)
                        {
                            if(this.checkBoxReturn.Checked)
                            {
                                ClassStaticData.ShowMessage(this,"该退货单 “"+SellID+"” 已经存在，请重新输入一个退货单编号，或让系统自动生成一个退货单编号。","退货单编号重复",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this,"该销售单 “"+SellID+"” 已经存在，请重新输入一个销售单编号，或让系统自动生成一个销售单编号。","销售单编号重复",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            if(this.checkBoxReturn.Checked)
                            {
                                ClassStaticData.ShowMessage(this,"该退货单编号 “"+SellID+"” 有效，您可以输入退货单的其它信息了。","退货单编号有效",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this,"该销售单编号 “"+SellID+"” 有效，您可以输入销售单的其它信息了。","销售单编号有效",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        if(this.checkBoxReturn.Checked)
                        {
                            ClassStaticData.ShowMessage(this,ErrorMessage,"检查退货单编号是否重复失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this,ErrorMessage,"检查销售单编号是否重复失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    if(this.checkBoxReturn.Checked)
                    {
                        ClassStaticData.ShowMessage(this,ErrorMessage,"检查退货单编号是否重复失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this,ErrorMessage,"检查销售单编号是否重复失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                if(this.checkBoxReturn.Checked)
                {
                    ClassStaticData.ShowMessage(this,"“退货单编号”不能为空，请您输入一个退货单编号或自动生成退货单编号。","退货单编号无效",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
                else
                {
                    ClassStaticData.ShowMessage(this,"“销售单编号”不能为空，请您输入一个销售单编号或自动生成销售单编号。","销售单编号无效",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
                // Selecting the text and refocusing the box lets the user type a replacement ID
                // straight away.
                this.textBoxSellID.SelectAll();
                this.textBoxSellID.Focus();
            } 
        }

        /// <summary>
        /// Asks for confirmation, then deletes the current grid row's detail item through
        /// DeleteDetail. On success it refreshes the money display and marks the document as
        /// unsaved.
        /// </summary>
        private void buttonDeleteDetail_Click(object sender, System.EventArgs e)
        {
            // Focus is moved to the button first so the grid stops being the active control. The
            // delete goes ahead only if the button really got focus, so nothing is deleted when
            // the control being left keeps focus.
            this.buttonDeleteDetail.Focus();
            if(this.buttonDeleteDetail.Focused)
            {
                if(this.dataGridView.CurrentRow!=null)
                {
                    // Column 0 holds the row's in-document sequence number and column 1 the
                    // merchandise name. Both are read from the current row and used for the prompt
                    // and the delete.
                    int Number=(int.Parse(dataGridView[0,dataGridView.CurrentCellAddress.Y].Value.ToString()));
                    string MerchandiseName=dataGridView[1,dataGridView.CurrentCellAddress.Y].Value.ToString();

                    DialogResult ClickResult;

                    if(this.checkBoxReturn.Checked)
                    {
                        ClickResult=ClassStaticData.ShowMessage(this,"是否删除第"+Number.ToString()+"行（商品为 “"+MerchandiseName + "” ）退货信息？","请确认删除",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                    }
                    else
                    {
                        ClickResult=ClassStaticData.ShowMessage(this,"是否删除第"+Number.ToString()+"行（商品为 “"+MerchandiseName + "” ）销售信息？","请确认删除",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                    }
                
                    if(ClickResult==DialogResult.Yes)
                    {
                        string ErrorMessage="";

                        ClassWaitMessage ThisWaitMessage=new ClassWaitMessage("正在删除数据，请稍候......");
                        ThisWaitMessage.Show();
                        if(DeleteDetail(Number,ref ErrorMessage)==true)
                        {
                            // DeleteDetail has just written the recalculated total into
                            // textBoxMoney, so this passes the new total on to SetMoneyText.
                            string MoneyText=this.textBoxMoney.Text;
                            SetMoneyText(MoneyText);

                            ThisWaitMessage.Hide();

                            // Save-and-new is re-enabled only when the form is adding a document,
                            // while save-and-close is enabled in every mode. AllDataSaved=false
                            // records that the deletion is not yet saved.
                            if(RunningMode=="新增")
                            {
                                buttonSaveNew.Enabled=true;
                            }
                            this.buttonSaveClose.Enabled=true;
                            AllDataSaved=false;
                        }
                        else
                        {
                            ThisWaitMessage.Hide();
                            ClassStaticData.ShowMessage(this,ErrorMessage,"删除失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this,"请先选择需要删除的商品。","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Removes detail item Number from the shared detail object, rebuilds the grid and writes
        /// the new total. Returns false and appends an error code line to ErrorMessage when the
        /// underlying Delete fails.
        /// </summary>
        private bool DeleteDetail(int Number,ref string ErrorMessage)
        {
            bool Result=false;

            ClassLibraryOperation.Sell.ClassSellDetail SellDetail=(ClassLibraryOperation.Sell.ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];
            if(SellDetail.Delete(Number,ref ErrorMessage)==true)
            {
                DeleteDS(Number);

                // The total is shown without its sign and rounded to two decimals. For example, a
                // TotalMoney of -123.456 is displayed as 123.46.
                decimal SellMoney=Math.Abs(SellDetail.TotalMoney());
                this.textBoxMoney.Text=SellMoney.ToString("0.00");

                Result=true;
            }
            else
            {
                ErrorMessage+="错误代码：0508200312。删除销售单详细信息失败。\n";
            }

            return Result;
        }

        #region 装载基本信息列表的函数:LoadWarehouseList…………
        /// <summary>
        /// Loads the store/warehouse list and fills comboBoxWarehouse from it. If loading fails,
        /// the box is left as it was and the error plus an error code is shown.
        /// </summary>
        private void LoadWarehouseList()
        {
            string ErrorString="";
            if(ClassStaticData.Warehouse.Load(ref ErrorString)==true)
            {
                ClassStaticData.Warehouse.FillComboBox(ref this.comboBoxWarehouse);
            }
            else
            {
                ErrorString+="错误代码：0508200315。装载店铺/仓库信息列表失败。\n";
                ClassStaticData.ShowMessage(this,ErrorString,"装载店铺/仓库信息列表失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 操作DataGridView的函数：AddDS、UpdateDS、DeleteDS…………
        /// <summary>
        /// Appends the detail row whose 单内序号 equals Number to the grid data set and formats it for
        /// display. It then selects the last grid row. If no row matches, the grid is left
        /// unchanged, but the member points step at the end still runs.
        /// </summary>
        public void AddDS(int Number)
        {
            string ReadItemCondition="单内序号="+Number.ToString();
            ClassLibraryOperation.Sell.ClassSellDetail SellDetailClass=(ClassLibraryOperation.Sell.ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];
            // Select can return several rows, but only the first match is imported.
            DataRow[] SellDetailItems=SellDetailClass.SellDetailListDS.Tables[0].Select(ReadItemCondition);        
            
            if(SellDetailItems.Length>0)
            {
                DataRow SellDetailItem=SellDetailItems[0];
                // ImportRow adds a copy at the end of this.DS's first table, which is why the new
                // row's index is Rows.Count-1. This.DS must already have the 折扣率 column, which
                // UpdateDS and DeleteDS add after reloading, because it is written below.
                this.DS.Tables[0].ImportRow(SellDetailItem);

                int LineIndex=DS.Tables[0].Rows.Count-1;

                // Quantity and amount are stored back as absolute values, so a row kept as -2 with
                // an amount of -50 shows as 2 and 50.
                this.DS.Tables[0].Rows[LineIndex]["销售数量"]=Math.Abs(decimal.Parse(this.DS.Tables[0].Rows[LineIndex]["销售数量"].ToString()));
                this.DS.Tables[0].Rows[LineIndex]["金额"]=Math.Abs(decimal.Parse(this.DS.Tables[0].Rows[LineIndex]["金额"].ToString()));

                decimal TradePrice=decimal.Parse(this.DS.Tables[0].Rows[LineIndex]["零售价"].ToString());
                decimal SellPrice=decimal.Parse(this.DS.Tables[0].Rows[LineIndex]["销售单价"].ToString());
                int DiscountRate=100;
                if(TradePrice!=0)
                {
                    // The discount is the unit price as a whole percentage of the 零售价 column,
                    // truncated by the int cast. For example, 85/100 gives 85, and 99.9/100 gives
                    // 99. A zero 零售价 leaves the default of 100 and avoids a division by zero.
                    DiscountRate=(int)(SellPrice/TradePrice*100);
                }
                this.DS.Tables[0].Rows[LineIndex]["折扣率"]=DiscountRate;

                // The name rebuild runs over the whole data set and replaces this.DS. The
                // serial-number suffix is appended after it, so the rebuild sees the plain
                // merchandise name.
                this.DS=ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(this.DS,ClassStaticData.SystemParameter.MerchandiseNameMode);

                string SerialNumbers=this.DS.Tables[0].Rows[LineIndex]["序列号"].ToString();
                if(SerialNumbers.Length>0)
                {
                    // Backslash separators become ", " and then two characters are cut from each
                    // end. For example, \A\B\ becomes ", A, B, " and then "A, B", which is shown
                    // as Name[A, B].
                    SerialNumbers=SerialNumbers.Replace("\\",", ");
                    SerialNumbers=SerialNumbers.Substring(2,SerialNumbers.Length-4);
                    string OldMerchandiseName=this.DS.Tables[0].Rows[LineIndex]["商品名称"].ToString();
                    this.DS.Tables[0].Rows[LineIndex]["商品名称"]=OldMerchandiseName +"["+SerialNumbers.Trim()+"]";
                }

                // The grid is rebound because this.DS may now be a different object after the name
                // rebuild.
                this.dataGridView.DataSource=this.DS; 
                this.dataGridView.DataMember=this.DS.Tables[0].TableName;

                if(this.dataGridView.RowCount>0)
                {
                    this.dataGridView.CurrentCell=dataGridView[0,dataGridView.RowCount-1];
                }
            }

            string BuyerID=this.comboBoxBuyer.Text.Trim();
            // Points are recalculated only when the buyer text has at least 8 characters, is a
            // valid integer and the member function is set to 开启. The same check closes UpdateDS
            // and DeleteDS.
            if(BuyerID.Length>=8 && ClassData.IsValidInteger(BuyerID) && ClassStaticData.SystemParameter.MemberFunctionState=="开启")
            {
                SetIntegral();
            }
        }

        /// <summary>
        /// Reloads the whole detail list from storage and rebuilds the grid from it. It fills
        /// display names, serial-number suffixes, absolute quantities and amounts, and discounts
        /// for every row, then tries to keep row Number selected.
        /// </summary>
        public void UpdateDS(int Number)
        {
            string ErrorString="";
            ClassLibraryOperation.Sell.ClassSellDetail SellDetailClass=(ClassLibraryOperation.Sell.ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];

            // If Load fails, the grid keeps its old contents and only the points step below runs.
            if(SellDetailClass.Load(ref ErrorString))
            {
                this.DS.Clear();
                this.DS=ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(SellDetailClass.SellDetailListDS,ClassStaticData.SystemParameter.MerchandiseNameMode);

                // The rebuilt data set comes from the loaded list, so the display-only 折扣率 column
                // has to be added again on every reload.
                this.DS.Tables[0].Columns.Add("折扣率",System.Type.GetType("System.Int32"));

                // The grid is bound before the loop. The per-row edits that follow are made to the
                // bound table, and the grid shows them through the binding.
                this.dataGridView.DataSource=this.DS;
                dataGridView.DataMember=this.DS.Tables[0].TableName;

                for(int i=0;i<this.DS.Tables[0].Rows.Count;i++)
                {
                    string SerialNumbers=this.DS.Tables[0].Rows[i]["序列号"].ToString();
                    if(SerialNumbers.Length>0)
                    {
                        SerialNumbers=SerialNumbers.Replace("\\",", ");
                        SerialNumbers=SerialNumbers.Substring(2,SerialNumbers.Length-4);
                        string OldMerchandiseName=this.DS.Tables[0].Rows[i]["商品名称"].ToString();
                        this.DS.Tables[0].Rows[i]["商品名称"]=OldMerchandiseName +"["+SerialNumbers.Trim()+"]";
                    }

                    this.DS.Tables[0].Rows[i]["销售数量"]=Math.Abs(decimal.Parse(this.DS.Tables[0].Rows[i]["销售数量"].ToString()));
                    this.DS.Tables[0].Rows[i]["金额"]=Math.Abs(decimal.Parse(this.DS.Tables[0].Rows[i]["金额"].ToString()));

                    decimal TradePrice=decimal.Parse(this.DS.Tables[0].Rows[i]["零售价"].ToString());
                    decimal SellPrice=decimal.Parse(this.DS.Tables[0].Rows[i]["销售单价"].ToString());
                    int DiscountRate=100;
                    if(TradePrice!=0)
                    {
                        DiscountRate=(int)(SellPrice/TradePrice*100);
                    }
                    this.DS.Tables[0].Rows[i]["折扣率"]=DiscountRate;
                }

                // Number is treated as a 1-based position: Number 3 in a 5-row grid selects row
                // index 2. If Number is past the end, for example after the last row was removed,
                // the last row is selected instead. An empty grid gets no selection.
                if(Number<=this.dataGridView.RowCount)
                {
                    this.dataGridView.CurrentCell=this.dataGridView[0,Number-1];
                }
                else
                {
                    if(this.dataGridView.RowCount>0)
                    {
                        this.dataGridView.CurrentCell=this.dataGridView[0,dataGridView.RowCount-1];
                    }
                }
            }

            string BuyerID=this.comboBoxBuyer.Text.Trim();
            if(BuyerID.Length>=8 && ClassData.IsValidInteger(BuyerID) && ClassStaticData.SystemParameter.MemberFunctionState=="开启")
            {
                SetIntegral();
            }
        }

        /// <summary>
        /// Rebuilds the grid after a deletion from a reloaded copy of the detail list, and moves
        /// the selection to the row now at position Number. Unlike UpdateDS, it only converts
        /// quantity and amount to absolute values. It does not rebuild names, append serial numbers
        /// or fill the 折扣率 column, which stays empty.
        /// </summary>
        public void DeleteDS(int Number)
        {
            string ErrorString="";
            ClassLibraryOperation.Sell.ClassSellDetail SellDetailClass=(ClassLibraryOperation.Sell.ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];

            if(SellDetailClass.Load(ref ErrorString))
            {
                this.DS.Clear();

                // Copy gives the grid its own data set, so edits to the displayed values, such as
                // the absolute amounts, stay out of the shared detail list.
                this.DS=SellDetailClass.SellDetailListDS.Copy();
                this.DS.Tables[0].Columns.Add("折扣率",System.Type.GetType("System.Int32"));

                this.dataGridView.DataSource=this.DS;       
                this.dataGridView.DataMember=this.DS.Tables[0].TableName;

                for(int i=0;i<this.DS.Tables[0].Rows.Count;i++)
                {
                    this.DS.Tables[0].Rows[i]["销售数量"]=Math.Abs(decimal.Parse(this.DS.Tables[0].Rows[i]["销售数量"].ToString()));
                    this.DS.Tables[0].Rows[i]["金额"]=Math.Abs(decimal.Parse(this.DS.Tables[0].Rows[i]["金额"].ToString()));
                }

                // With rows 1–5 and row 5 deleted, Number 5 is greater than the remaining 4 rows,
                // so the last row is selected. Deleting row 2 selects the row that moved into
                // position 2.
                if(Number<=this.dataGridView.RowCount)
                {
                    this.dataGridView.CurrentCell=this.dataGridView[0,Number-1];
                }
                else
                {
                    if(this.dataGridView.RowCount>0)
                    {
                        this.dataGridView.CurrentCell=this.dataGridView[0,dataGridView.RowCount-1];
                    }
                }
            }

            string BuyerID=this.comboBoxBuyer.Text.Trim();
            if(BuyerID.Length>=8 && ClassData.IsValidInteger(BuyerID) && ClassStaticData.SystemParameter.MemberFunctionState=="开启")
            {
                SetIntegral();
            }
        }
        #endregion

        #region 自动调整DataGridView的各列宽度：dataGridView_ColumnWidthChanged…………
        /// <summary>
        /// ResizeDataGridView changes column widths, which raises this event again. The Layoutting
        /// flag makes those nested calls return at once instead of recursing.
        /// </summary>
        private void dataGridView_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            if(!Layoutting)
            {
                this.Layoutting=true;
                ClassInterface.ResizeDataGridView(ref dataGridView);
                this.Layoutting=false;
            }
        }
        #endregion

        #region GetRowNumber()
        /// <summary>
        /// Returns the index of the first row in the shared sell list whose 销售单编号 matches SellID,
        /// ignoring case, or -1 when none matches. For example, "xs001" finds a row stored as
        /// "XS001".
        /// </summary>
        private int GetRowNumber(string SellID)
        {
            int RowNumber=-1;
            for(int i=0;i<ClassStaticData.Sell.SellListDS.Tables[0].Rows.Count;i++)
            {
                if(SellID.ToUpper()==ClassStaticData.Sell.SellListDS.Tables[0].Rows[i]["销售单编号"].ToString().ToUpper())
                {
                    RowNumber=i;
                    break;
                }
            }
            return RowNumber;
        }
        #endregion

        /// <summary>
        /// Opens the staff form in 选择 mode only when the staff menu is enabled. After the modal
        /// form closes, the combo box is reloaded so staff added there are listed, and then the
        /// name the form chose is selected.
        /// </summary>
        private void buttonManagementStaff_Click(object sender, System.EventArgs e)
        {
            if(ClassStaticData.MenuStaffInfo.Enabled)
            {
                FormStaffInfo ThisChildWindow=new FormStaffInfo("选择");
                ThisChildWindow.MinimizeBox=false;
                ThisChildWindow.WindowState=FormWindowState.Normal;
                ThisChildWindow.StartPosition=FormStartPosition.CenterScreen;
                ThisChildWindow.ShowDialog(this);

                this.LoadStaffList();
                ShowStaffInList(ClassStaticData.ChoosedStaffName);
            }
            else
            {
                ClassStaticData.ShowMessage(this,"您没有使用员工基本信息管理功能的权限。","权限不足",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Selects the first combo-box entry whose trimmed text equals StaffName, ignoring case. If
        /// nothing matches, the current selection is kept. The buyer, warehouse and account helpers
        /// below work the same way.
        /// </summary>
        private void ShowStaffInList(string StaffName)
        {
            for(int i=0;i<this.comboBoxStaff.Items.Count;i++)
            {
                if(this.comboBoxStaff.Items[i].ToString().Trim().ToUpper()==StaffName.Trim().ToUpper())
                {
                    this.comboBoxStaff.SelectedIndex=i;
                    break;
                }
            }
        }

        /// <summary>
        /// Chooses a buyer. When members are enabled and automatic grading is neither 充值金额 nor
        /// 储值余额, the user first picks customer or member mode. Otherwise the bargainer form opens
        /// directly in customer mode.
        /// </summary>
        private void buttonManagementBuyer_Click(object sender, System.EventArgs e)
        {
            // The shared mode is cleared first so a choice left over from an earlier pick can't be
            // reused when the mode dialog is closed without choosing.
            ClassStaticData.ChoosedBargainerMode="";

            if(ClassStaticData.SystemParameter.MemberFunctionState=="开启"
                && ClassStaticData.SystemParameter.MemberAutoGrade!="充值金额"
                && ClassStaticData.SystemParameter.MemberAutoGrade!="储值余额")
            {
                //开启会员功能后，选择往来单位模式……
                FormChooseBargainerMode ThisChildWindow1=new FormChooseBargainerMode();
                ThisChildWindow1.ShowDialog(this);

                // A mode other than 客户 or 会员, such as an empty one when the chooser was cancelled,
                // falls through both branches and changes nothing.
                if(ClassStaticData.ChoosedBargainerMode=="客户")
                {
                    if(ClassStaticData.MenuBargainer.Enabled)
                    {
                        FormBargainer ThisChildWindow2=new FormBargainer("往来单位模式","选择","客户");
                        ThisChildWindow2.MinimizeBox=false;
                        ThisChildWindow2.WindowState=FormWindowState.Normal;
                        ThisChildWindow2.StartPosition=FormStartPosition.CenterScreen;
                        ThisChildWindow2.ShowDialog(this);

                        this.LoadBuyerList();
                        ShowBuyerInList(ClassStaticData.ChoosedBargainerName);
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this,"您没有使用业务往来单位基本信息管理功能的权限。","拒绝访问",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                }
                else if(ClassStaticData.ChoosedBargainerMode=="会员")
                {
                    if(ClassStaticData.MenuMemberInfo.Enabled)
                    {
                        // The member ID is cleared before the dialog opens. If the dialog leaves
                        // it unset, the buyer box is set to an empty string and CheckMember
                        // receives that empty ID.
                        ClassStaticData.ChoosedMemberID="";
                        ClassLibraryBaseInfo.Member.FormMemberBaseInfo ThisChildWindow3=new ClassLibraryBaseInfo.Member.FormMemberBaseInfo("选择");
                        ThisChildWindow3.MinimizeBox=false;
                        ThisChildWindow3.WindowState=FormWindowState.Normal;
                        ThisChildWindow3.StartPosition=FormStartPosition.CenterScreen;
                        ThisChildWindow3.ShowDialog(this);

                        this.comboBoxBuyer.Text=ClassStaticData.ChoosedMemberID;
                        this.CheckMember(ClassStaticData.ChoosedMemberID);
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this,"您没有使用会员基本信息管理功能的权限。","拒绝访问",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                //其它情况下，进入往来单位管理功能……
                if(ClassStaticData.MenuBargainer.Enabled)
                {
                    FormBargainer ThisChildWindow1=new FormBargainer("往来单位模式","选择","客户");
                    ThisChildWindow1.MinimizeBox=false;
                    ThisChildWindow1.WindowState=FormWindowState.Normal;
                    ThisChildWindow1.StartPosition=FormStartPosition.CenterScreen;
                    ThisChildWindow1.ShowDialog(this);

                    this.LoadBuyerList();
                    ShowBuyerInList(ClassStaticData.ChoosedBargainerName);
                }
                else
                {
                    ClassStaticData.ShowMessage(this,"您没有使用业务往来单位基本信息管理功能的权限。","拒绝访问",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
            }
        }

        private void ShowBuyerInList(string BargainerName)
        {
            for(int i=0;i<this.comboBoxBuyer.Items.Count;i++)
            {
                if(this.comboBoxBuyer.Items[i].ToString().Trim().ToUpper()==BargainerName.Trim().ToUpper())
                {
                    this.comboBoxBuyer.SelectedIndex=i;
                    break;
                }
            }
        }
        
        /// <summary>
        /// The store/warehouse mode is chosen first, and an empty mode after that dialog means no
        /// choice was made, so the warehouse form is skipped. Otherwise the chosen mode is passed
        /// to the warehouse form, and the list is reloaded and the chosen name selected.
        /// </summary>
        private void buttonManagementWarehouse_Click(object sender, System.EventArgs e)
        {
            ClassStaticData.ChoosedWarehouseMode="";

            FormChooseMode StoreWarehouseMode=new FormChooseMode();
            StoreWarehouseMode.ShowDialog(this);

            if(ClassStaticData.ChoosedWarehouseMode!="")
            {
                FormWarehouseInfo ThisChildWindow2=new FormWarehouseInfo(ClassStaticData.ChoosedWarehouseMode,"选择");
                ThisChildWindow2.MinimizeBox=false;
                ThisChildWindow2.WindowState=FormWindowState.Normal;
                ThisChildWindow2.StartPosition=FormStartPosition.CenterScreen;
                ThisChildWindow2.ShowDialog(this);

                this.LoadWarehouseList();

                ShowWarehouseInList(ClassStaticData.ChoosedWarehouseName);
            }
        }

        private void ShowWarehouseInList(string WarehouseName)
        {
            for(int i=0;i<this.comboBoxWarehouse.Items.Count;i++)
            {
                if(this.comboBoxWarehouse.Items[i].ToString().Trim().ToUpper()==WarehouseName.Trim().ToUpper())
                {
                    this.comboBoxWarehouse.SelectedIndex=i;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Opens the account form in 选择 mode only when the account menu is enabled, then reloads
        /// the account list and selects the chosen account name.
        /// </summary>
        private void buttonManagementAccount_Click(object sender, System.EventArgs e)
        {
            if(ClassStaticData.MenuAccountInfo.Enabled)
            {
                FormAccountInfo ThisChildWindow=new FormAccountInfo("选择");
                ThisChildWindow.MinimizeBox=false;
                ThisChildWindow.WindowState=FormWindowState.Normal;
                ThisChildWindow.StartPosition=FormStartPosition.CenterScreen;
                ThisChildWindow.ShowDialog(this);

                this.LoadAccountList();
                ShowAccountInList(ClassStaticData.ChoosedAccountName);
            }
            else
            {
                ClassStaticData.ShowMessage(this,"您没有使用资金账户基本信息管理功能的权限。","拒绝访问",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        private void ShowAccountInList(string AccountName)
        {
            for(int i=0;i<comboBoxAccount.Items.Count;i++)
            {
                if(this.comboBoxAccount.Items[i].ToString().Trim().ToUpper()==AccountName.Trim().ToUpper())
                {
                    this.comboBoxAccount.SelectedIndex=i;
                    break;
                }
            }
        }

        /// <summary>
        /// Reports whether the live detail list differs from the BackupSell snapshot. A different
        /// row count counts as a change straight away. Otherwise every cell is compared as a
        /// string, row by row in order, and the search stops at the first difference. It always
        /// returns false when no document row is being edited (OperatingSellRow below 0).
        /// </summary>
        private bool DetailModified()
        {
            bool Changed=false;

            if(OperatingSellRow>=0)
            {
                ClassLibraryOperation.Sell.ClassSellDetail SellDetailClass=(ClassLibraryOperation.Sell.ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];
                if(this.BackupSellDetailItem.RowCount==SellDetailClass.RowCount)
                {
                    for(int i=0;i<this.BackupSellDetailItem.RowCount;i++)
                    {
                        for(int j=0;j<BackupSellDetailItem.SellDetailListDS.Tables[0].Columns.Count;j++)
                        {
                            // Comparison is by position, so the same items in a different order
                            // count as changed. Only the backup's columns are checked.
                            if(this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i][j].ToString()
                                !=SellDetailClass.SellDetailListDS.Tables[0].Rows[i][j].ToString())
                            {
                                Changed=true;
                                break;
                            }
                        }
                        if(Changed)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    Changed=true;
                }	
            }
            return Changed;
        }

        /// <summary>
        /// Puts the document back to its BackupSell state. It deletes the saved document through
        /// the parent window, re-adds every backed-up detail row, then re-adds the header from the
        /// backup fields and selects it in the parent list. Returns false, with ErrorMessage
        /// filled, at the first step that fails.
        /// </summary>
        private bool RestoreStore(string SellID,ref string ErrorMessage)
        {
            bool Result=true;

            // The detail object is fetched before the delete, and the backed-up rows are added to
            // this same object.
            ClassLibraryOperation.Sell.ClassSellDetail SellDetailClass=(ClassLibraryOperation.Sell.ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];

            string BuyerID=this.comboBoxBuyer.Text.Trim();

			if( ParentWindow1.DeleteSell(this.SavedSellID,ref ErrorMessage)==true)
            {
                if(this.BackupSellDetailItem.SellDetailListDS.Tables.Count>0)
                {
                    for(int i=0;i<this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows.Count;i++)
                    {
                        int Number=int.Parse(this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["单内序号"].ToString());
                        string MerchandiseID=this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                        string MerchandiseName=this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["商品名称"].ToString();
                        string MeasuringUnit=this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["计量单位"].ToString();
                        decimal TradePrice=decimal.Parse(this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["销售单价"].ToString());
                        decimal SuggestedRetailPrice=0;
                        try
                        {
                            // A missing or non-numeric 零售价 leaves the suggested retail price at 0
                            // instead of stopping the restore.
                            SuggestedRetailPrice=decimal.Parse(this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["零售价"].ToString());
                        }
                        catch{}
                        
                        decimal MerchandiseCount=decimal.Parse(this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["销售数量"].ToString());
                        decimal TotalMoney=decimal.Parse(this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["金额"].ToString());
                        string SerialNumberList=this.BackupSellDetailItem.SellDetailListDS.Tables[0].Rows[i]["序列号"].ToString();

                        // The first failed Add stops the loop. Rows already added before it are
                        // not removed here, and the header is not restored.
                        if(SellDetailClass.Add(Number,MerchandiseID,MerchandiseName,MeasuringUnit,SuggestedRetailPrice,
                            TradePrice,MerchandiseCount,TotalMoney,SerialNumberList,ref ErrorMessage)==false)
                        {
                            Result=false;
                            break;
                        }
                    }
                }

                if(Result==true)
                {
                    // Every header value, including the buyer, is taken from the backup fields and
                    // not from the current form controls.
                    SellID=this.BackupSellID;
                    string Category=this.BackupCategory;
                    string GatherState="收款状态";
                    string WarehouseName=this.BackupWarehouse;
                    BuyerID=this.BackupBuyer;
                    DateTime SellDate=BackupSellDate;
                    string AccountName=this.BackupAccount;
                    string StaffName=this.BackupStaff;
                    string Memo=this.BackupMemo;
                    decimal Money=this.BackupMoney;
                    decimal GatherMoney=this.BackupGatherMoney;
                    decimal Integral=this.BackupIntegral;

                    if(ClassStaticData.Sell.Add(SellID,SellDate,Category,WarehouseName,BuyerID,Money,GatherMoney,GatherState,AccountName,StaffName,Memo,Integral,ref ErrorMessage)==true)
                    {
                        // The parent list is updated only after the header has been stored, so it
                        // never shows a document that failed to save.
                        this.ParentWindow1.AddDS(SellID);
                        this.ParentWindow1.SelectRow(SellID);
                    }
                    else
                    {
                        Result=false;
                    }
                }                
            }
            else
            {
                ErrorMessage+="错误代码：0512121635。清除临时数据失败。\n";
                Result=false;
            }

            return Result;
        }

        /// <summary>
        /// Snapshots the header fields and the detail list of the document at OperatingSellRow.
        /// DetailModified and RestoreStore can then compare against it or rebuild from it, so it
        /// must run before any edit. It does nothing when OperatingSellRow is negative.
        /// </summary>
        private void BackupSell()
        {
            if(OperatingSellRow>=0)
            {
                this.BackupSellID=OperatingSellID;
                this.BackupCategory=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["业务类型"].ToString();
                this.BackupBuyer=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["顾客"].ToString();
                this.BackupSellDate=DateTime.Parse(ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["销售日期"].ToString());
                this.BackupWarehouse=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["仓库"].ToString();
                this.BackupAccount=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["货款收款账户"].ToString();
                this.BackupStaff=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["收款员"].ToString();
                this.BackupMemo=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["备注"].ToString();

                // A 总金额 that can't be parsed is stored as 0. 收款金额 below is parsed strictly, and a
                // bad value there throws out of this method.
                if(!decimal.TryParse(ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["总金额"].ToString(),out this.BackupMoney))
                {
                    this.BackupMoney=0;
                }
                this.BackupGatherMoney=decimal.Parse(ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["收款金额"].ToString());
                // A 获得积分 that can't be parsed is ignored, and BackupIntegral keeps whatever value
                // it had before.
                try
                {
                    this.BackupIntegral=decimal.Parse(ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["获得积分"].ToString());
                }
                catch{}

                ClassLibraryOperation.Sell.ClassSellDetail SellDetailClass=(ClassLibraryOperation.Sell.ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];

                this.BackupSellDetailItem.RowCount=SellDetailClass.RowCount;
                // The detail data set is copied, so later edits to the live list do not change the
                // snapshot that DetailModified compares against.
                this.BackupSellDetailItem.SellDetailListDS=SellDetailClass.SellDetailListDS.Copy();
            }
        }

        /// <summary>
        /// Each context-menu item passes its sender and arguments to the matching button handler,
        /// so menu actions follow the same checks and confirmations as the buttons.
        /// </summary>
        private void 新增销售商品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonNewDetail_Click(sender,e);
        }

        private void 修改销售商品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonModifyDetail_Click(sender,e);
        }

        private void 删除销售商品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonDeleteDetail_Click(sender,e);
        }
    }
}
