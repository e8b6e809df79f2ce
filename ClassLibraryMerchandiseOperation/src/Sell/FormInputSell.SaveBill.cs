/*
 * Handles saving a sale or return bill's header from this form and showing and editing its item
 * lines. SaveSellBaseInfo runs the save: it refreshes the staff list, checks any member number,
 * then inserts or updates the header, then inserts, updates or deletes the member's points. After
 * that it records what was saved through SetSavedValue. ShowSellBaseInfo and RefreshDetail fill
 * the form from the shared ClassStaticData.Sell row and detail object at OperatingSellRow, which
 * InsertSellBaseInfo sets. The add and modify item buttons save the header first, because the item
 * form is opened with the bill's ID and row.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb; //操作OleDb数据库的命名空间
using System.Data;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryHelp;
using ClassLibraryOperation;
using ClassLibraryOperation.Sell;

namespace ClassLibraryMerchandiseOperation.Sell
{
	/// <summary>
	/// 添加和修改销售单基本信息
	/// </summary>
    public partial class FormInputSell : System.Windows.Forms.Form
    {
		#region 公共方法
		/// <summary>
		/// Returns true only when both the header and any points change succeed; messages are added
		/// to ErrorMessage, which callers pass in empty and show when this returns false.
		/// </summary>
		private bool SaveSellBaseInfo(ref string ErrorMessage)
		{
			// 保存销售单基本信息
			//    成功 - true
			//    失败 - false
			bool IsSaved=false;

			// Becomes false at the first failed check, and every later step is skipped.
			bool ReadyForSave=true;

			// 自动维护员工信息列表
			if(!ClassStaticData.Staff.UpdateList(ref this.comboBoxStaff, ref ErrorMessage))
			{
				// A cancel message from the staff-list update is not an error, so it is cleared
				// and the save goes on.
				if(ErrorMessage.IndexOf("用户取消恢复操作")>=0)
				{
					ErrorMessage="";
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0606281100。自动维护员工信息列表失败。\n";
					ReadyForSave=false;
				}
			}

			if(ReadyForSave)
			{
                // 检查会员信息
                string textBoxBuyerText=comboBoxBuyer.Text.Trim();
				// A buyer text of eight or more characters that passes IsValidInteger counts as a
				// member number, for example "10000001"; shorter or non-numeric text is saved as a
				// plain buyer name.
				if(textBoxBuyerText.Length>=8 && ClassLibraryCommon.ClassData.IsValidInteger(textBoxBuyerText))
				{
					// A member number cannot be saved while the member function is set to "关闭".
					if(ClassStaticData.SystemParameter.MemberFunctionState=="关闭")
					{
						ErrorMessage=ErrorMessage+"您在“客户/会员”中输入了会员编号，但是您现在尚未开启会员功能。请开启会员功能或重新输入客户信息。"+"\n";
						ReadyForSave=false;
					}
					else
					{
						string LoadErrorMessage="";

						// 检查会员信息
						if(!ClassStaticData.MemberBaseInfo.MemberIDExist(textBoxBuyerText, ref ErrorMessage))
						{
							// LoadErrorMessage is never assigned, so this branch always adds the
							// "member number does not exist" text.
							if(LoadErrorMessage=="")
							{
								ErrorMessage=ErrorMessage+"您输入的会员编号不存在，请核对并重新输入。\n";
							}
							else
							{
								ErrorMessage=ErrorMessage+"检查会员编号失败，请参考以下信息："+"\n"+LoadErrorMessage+"\n";
							}
							ReadyForSave=false;
						}
					}
				}
			}

			string sellID=textBoxSellID.Text.Trim();

			if(ReadyForSave)
			{
				// Staff without permission to change the date get the server's date and time, so
				// the bill date cannot be set by hand.
				if(!ClassStaticData.currentStaffModifyDatePermission)
				{
					dateTimePickerSellDate.Value=ClassLibraryData.ClassStaticData.GetServerDateTime();
				}

				// 检查销售单基本信息是否已经存在
				bool SellExist=SellBaseInfoExist(sellID, ref ErrorMessage);

				// The ID is read again because SellBaseInfoExist may have replaced the placeholder
				// text with a newly generated ID.
				sellID=textBoxSellID.Text.Trim();
				string buyer=comboBoxBuyer.Text.Trim();

				// Any message from the existence check or ID generation stops the save, even
				// though SellBaseInfoExist then returns true.
				if(ErrorMessage=="")
				{
					if(!SellExist)
					{
		                if(InsertSellBaseInfo(ref ErrorMessage))
						{
							// Points are inserted only for a member number while the member
							// function is "开启"; without them the save counts as done after the
							// header insert.
							if(buyer.Length>=8 && ClassLibraryCommon.ClassData.IsValidInteger(buyer) && ClassStaticData.SystemParameter.MemberFunctionState=="开启")
							{
								if(InsertIntegral(ref ErrorMessage)==true)
								{
									IsSaved=true;

									if(ParentWindow2!=null)
									{
										ParentWindow2.sellSaved=true;
									}

									if(ParentWindowAlmighty!=null)
									{
										ParentWindowAlmighty.SellSaved=true;
									}
								}
							}
							else
							{
								IsSaved=true;

								if(ParentWindow2!=null)
								{
									ParentWindow2.sellSaved=true;
								}

								if(ParentWindowAlmighty!=null)
								{
									ParentWindowAlmighty.SellSaved=true;
								}
							}
						}
						else
						{
							// When the insert message contains "PRIMARY", the ID is taken to clash
							// with an existing key. The box is reset to the placeholder and
							// re-enabled so that the next save generates a fresh ID.
							if(ErrorMessage.IndexOf("PRIMARY")>=0)
							{
								if(checkBoxReturn.Checked)
								{
									textBoxSellID.Text="自动生成退货单编号";
								}
								else
								{
									textBoxSellID.Text="自动生成销售单编号";
								}

								textBoxSellID.Enabled=true;
								textBoxSellID.SelectAll();
								textBoxSellID.Focus();
							}
						}
					}
					else
					{
						if(UpdateSellBaseInfo(ref ErrorMessage))
						{
							// The member test is the same as at insert time; on this branch the
							// bill's existing points record is updated.
							if(buyer.Length>=8 && ClassLibraryCommon.ClassData.IsValidInteger(buyer) && ClassStaticData.SystemParameter.MemberFunctionState=="开启")
							{
								bool UpdateIntegralResult=false;
								UpdateIntegralResult=UpdateIntegral(ref ErrorMessage);

								if(UpdateIntegralResult==true)
								{
									// 保存成功
									IsSaved=true;

									if(ParentWindow2!=null)
									{
										ParentWindow2.sellSaved=true;
									}

									if(ParentWindowAlmighty!=null)
									{
										ParentWindowAlmighty.SellSaved=true;
									}
								}
							}
							else
							{
								// If the bill no longer has a member buyer, or the member function
								// is off, any points recorded earlier for it are removed. The
								// update then counts as saved only if that removal works.
								IsSaved=DeleteIntegral(sellID, ref ErrorMessage);

								if(IsSaved==true & ParentWindow2!=null)
								{
									ParentWindow2.sellSaved=true;
								}

								if(IsSaved==true & ParentWindowAlmighty!=null)
								{
									ParentWindowAlmighty.SellSaved=true;
								}
							}
						}
					}
				}
			}

			// 刷新资金账户余额查询结果
			if(IsSaved==true)
			{
				// Marking the account balance list as not loaded makes it reload, so it shows this
				// bill's received amount.
				ClassStaticData.Account.BalanceListLoaded=false;
				DataModified=false;
			}

			// 保存已经保存的销售单的编号、会员编号和业务类型
			SetSavedValue(sellID);

			return IsSaved;
		}

		/// <summary>
		/// Looks for a points item under "销售" first, and only if none is found and no error
		/// occurred, under "退货". Any match is deleted with the member auto-grade setting. It
		/// returns true when the delete works, or when neither item exists and no error was
		/// reported.
		/// </summary>
		private bool DeleteIntegral(string sellID, ref string errorMessage)
		{
			bool IsSaved=false;

			// 删除以前保存的销售信息产生的积分
			string ItemID="";
			string OldType="销售";
			bool Found=ClassStaticData.MemberBaseInfo.IntegralItemExist("销售", sellID, ref ItemID, ref errorMessage);
			if(!Found && errorMessage=="")
			{
				OldType="退货";
				Found=ClassStaticData.MemberBaseInfo.IntegralItemExist("退货", sellID, ref ItemID, ref errorMessage);
			}
			if(Found)
			{
				if(ClassStaticData.MemberBaseInfo.DeleteIntegral(ItemID, OldType, sellID, ClassStaticData.SystemParameter.MemberAutoGrade, ref errorMessage)==true)
				{
					IsSaved=true;
				}
			}
			else
            {
                if (errorMessage == "")
                {
                    IsSaved = true;
                }
            }

			return IsSaved;
		}

		/// <summary>
		/// SellBaseInfoSaved and SavedSellID are set only for a real ID, never for either
		/// placeholder. SavedMID keeps the buyer text only when Member is true, and
		/// ShowSellBaseInfo sets Member only after it finds the member.
		/// </summary>
		private void SetSavedValue(string sellID)
		{
			if(sellID!="自动生成销售单编号" &&sellID!="自动生成退货单编号")
			{
				SellBaseInfoSaved=true;
				SavedSellID=sellID;
			}

			if(Member==true)
			{
				SavedMID=comboBoxBuyer.Text.Trim();
			}
			else
			{
				SavedMID="";
			}

			SavedCategory="销售";
			if(checkBoxReturn.Checked==true)
			{
				SavedCategory="退货";
			}
		}

		/// <summary>
		/// Defaults to true, so a failure while making an ID reads as "exists". The caller then
		/// relies on ErrorMessage, not on this result. For a placeholder, GetNewSellID makes a new
		/// ID, which is written into the text box and SavedSellID, and false is returned so that
		/// the caller inserts.
		/// </summary>
		private bool SellBaseInfoExist(string SellID, ref string ErrorMessage)
		{
			// 检查销售单基本信息是否已经存在

   			bool SellExist=true;

			if(SellID!="自动生成销售单编号" && SellID!="自动生成退货单编号")
			{
				SellExist=ClassStaticData.Sell.SellIDExist(SellID, ref ErrorMessage);
			}
			else
			{
				// 自动生成销售单编号
				string AutoSellID=ClassStaticData.Sell.GetNewSellID(SellID, ref ErrorMessage);
				if(ErrorMessage=="")
				{
					this.textBoxSellID.Text=AutoSellID;
					SavedSellID=AutoSellID;

					SellExist=false;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0803270943。自动生成销售单编号失败。\n";
				}
			}

			return SellExist;
		}

		/// <summary>
		/// Compares the trimmed account text with each list item's trimmed text and returns true at
		/// the first match; empty text matches only an item that trims to empty.
		/// </summary>
		private bool AccountExist()
		{
			// 检查账户是否已经存在
			// 存在 - true
			// 不存在 - false
			
			bool AccountExist=false;

			string SelectText=comboBoxAccount.Text.Trim();

			for(int i=0; i<comboBoxAccount.Items.Count; i++)
			{
				if(comboBoxAccount.Items[i].ToString().Trim()==SelectText)
				{
					AccountExist=true;
					break;
				}
			}

			return AccountExist;
		}

		/// <summary>
		/// Builds the header values from the controls and adds them through
		/// ClassStaticData.Sell.Add. On success it adds and selects the row in ParentWindow1 and
		/// records OperatingSellID and OperatingSellRow.
		/// </summary>
		private bool InsertSellBaseInfo(ref string ErrorMessage)
		{
			bool IsInserted=false;

			string sellID=textBoxSellID.Text.Trim();
			System.DateTime sellDate=dateTimePickerSellDate.Value;
			string category="";
			if(checkBoxReturn.Checked==true)
			{
				category="退货";
			}
			else
			{
				category="销售";
			}
			
			string warehouse=comboBoxWarehouse.Text.Trim();
			// The prompt entries of the warehouse box are stored as an empty warehouse.
			if(warehouse=="- 请选择 -" || warehouse=="- 请输入或选择 -")
			{
				warehouse="";
			}

			string buyer="";
			if(comboBoxBuyer.Text.Trim()=="" || comboBoxBuyer.Text.Trim()=="- 请选择 -" ||comboBoxBuyer.Text.Trim()=="- 请输入或选择 -")
			{
				// An empty buyer, or a buyer left on a prompt entry, is saved under this default
				// name, leading space included.
				buyer=" 一般往来单位";
			}
			else
			{
				buyer=comboBoxBuyer.Text.Trim();
			}

			decimal money=new decimal(0);
			if(textBoxMoney.Text!="" )
			{
				// decimal.Parse throws on text that is not a number, so only an empty box is
				// handled here.
				money=decimal.Parse(textBoxMoney.Text);
			}
			if(checkBoxReturn.Checked==true)
			{
				// Returns are stored with negative amounts, so a return of 50.00 is saved as
				// -50.00; ShowSellBaseInfo and RefreshDetail show them again as absolute values.
				money=new decimal(0)-money;
			}

			decimal gatherMoney=new decimal(0);
			if(textBoxGatherMoney.Text!="" )
			{
				gatherMoney=decimal.Parse(textBoxGatherMoney.Text.Trim());
			}
			if(checkBoxReturn.Checked==true)
			{
				gatherMoney=new decimal(0)-gatherMoney;
			}
			
			// payMode is always passed empty.
			string payMode="";
			string account="";
			if(comboBoxAccount.Text.Trim()!="- 请选择 -")
			{
				account=comboBoxAccount.Text.Trim();
			}

			string seller=comboBoxStaff.Text.Trim();
			if(seller=="" || seller=="- 请选择 -" ||seller=="- 请输入或选择 -")
			{
				// A missing seller is saved under this default name.
				seller=" 未知经手人";
			}
			string memo=textBoxMemo.Text;

			decimal getIntegral=new decimal(0);
			if(ClassStaticData.SystemParameter.MemberFunctionState=="开启")
			{
				getIntegral=GetTotalIntegral(ref ErrorMessage);
				// Points are rounded to a whole number. Decimal Math.Round rounds halves to even,
				// so 2.5 becomes 2 and 3.5 becomes 4.
				getIntegral=System.Math.Round(getIntegral);
			}

			if(ClassStaticData.Sell.Add(sellID, sellDate, category, warehouse, buyer, money, gatherMoney, payMode, account, seller, memo, getIntegral, ref  ErrorMessage))
			{
				ParentWindow1.AddDS(sellID);
				ParentWindow1.SelectRow(sellID);

				OperatingSellID=sellID;
				// The new bill's row is taken to be the last row of the shared sale list after
				// Add.
				OperatingSellRow=ClassStaticData.Sell.RowCount-1;

				IsInserted=true;
			}

			return IsInserted;
		}

        /// <summary>
        /// Builds the same values in the same way as InsertSellBaseInfo and writes them with
        /// ClassStaticData.Sell.Update. The parent list row is refreshed only when ParentWindow1 is
        /// set, and the ID is passed as both the old and the new key.
        /// </summary>
        private bool UpdateSellBaseInfo(ref string ErrorMessage)
        {
            bool IsUpdated = false;

            string sellID = textBoxSellID.Text.Trim();
            System.DateTime sellDate = dateTimePickerSellDate.Value;
            string category = "";
            if (checkBoxReturn.Checked == true)
            {
                category = "退货";
            }
            else
            {
                category = "销售";
            }

            string warehouse = comboBoxWarehouse.Text.Trim();
            if (warehouse == "- 请选择 -" || warehouse == "- 请输入或选择 -")
            {
                warehouse = "";
            }

            string buyer = "";
            if (comboBoxBuyer.Text.Trim() == "" || comboBoxBuyer.Text.Trim() == "- 请选择 -" || comboBoxBuyer.Text.Trim() == "- 请输入或选择 -")
            {
                buyer = " 一般往来单位";
            }
            else
            {
                buyer = comboBoxBuyer.Text.Trim();
            }

            decimal money = new decimal(0);
            if (textBoxMoney.Text != "")
            {
                money = decimal.Parse(textBoxMoney.Text.Trim());
            }
            if (checkBoxReturn.Checked == true)
            {
                money = new decimal(0) - money;
            }

            decimal gatherMoney = new decimal(0);
            if (textBoxGatherMoney.Text != "")
            {
                gatherMoney = decimal.Parse(textBoxGatherMoney.Text.Trim());
            }
            if (checkBoxReturn.Checked == true)
            {
                gatherMoney = new decimal(0) - gatherMoney;
            }

            string payMode = "";
            string account = "";
            if (comboBoxAccount.Text.Trim() != "- 请选择 -")
            {
                account = comboBoxAccount.Text.Trim();
            }

            string seller = comboBoxStaff.Text.Trim();
            if (seller == "" || seller == "- 请选择 -" || seller == "- 请输入或选择 -")
            {
                seller = " 未知经手人";
            }
            string memo = textBoxMemo.Text;

            decimal getIntegral = new decimal(0);
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                getIntegral = GetTotalIntegral(ref ErrorMessage);
                getIntegral = System.Math.Round(getIntegral);
            }

            if (ClassStaticData.Sell.Update(sellID, sellDate, category, warehouse, buyer, money, gatherMoney, payMode, account, seller, memo, getIntegral, ref ErrorMessage))
            {
                if (ParentWindow1 != null)
                {
                    ParentWindow1.UpdateDS(sellID, sellID, sellDate, category, warehouse, buyer, money, gatherMoney, payMode, account, seller, memo);
                    ParentWindow1.SelectRow(sellID);
                }

                IsUpdated = true;
            }

            return IsUpdated;
        }
        #endregion

        #region 事件
        private void buttonSaveClose_Click(object sender, System.EventArgs e)
        {
			// 保存，并退出

			// 离开当前焦点域，使之引发编辑事件
			buttonSaveClose.Focus();

			// Moving focus first makes the focused control finish its edit. If focus stays put,
			// for example because a Validating handler cancels, nothing is saved.
			if(buttonSaveClose.Focused==true)
			{
				// CheckData must return an empty string before saving starts. Its message and
				// SaveSellBaseInfo's message share the same variable.
				string ErrorMessage=CheckData(true, true, true);

				if(ErrorMessage=="")
				{
					ClassWaitMessage ClassWaitMessage1=new ClassWaitMessage("正在保存数据，请稍候......");
					ClassWaitMessage1.Show();

					if(SaveSellBaseInfo(ref ErrorMessage))
					{
						ClassWaitMessage1.Hide();

						// AllDataSaved is set before Close, so closing after a successful save is
						// treated as having no unsaved data.
						AllDataSaved=true;
						this.Close();
					}
					else
					{
						ClassWaitMessage1.Hide();

						ErrorMessage=ErrorMessage+"错误代码：0508200305。保存销售单信息失败。\n";
						ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存销售单信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
        }
        #endregion

        #region 方法
		/// <summary>
		/// Copies the shared sale row at OperatingSellRow into the controls; nothing is done when
		/// the row is negative, which marks a new bill.
		/// </summary>
		private void ShowSellBaseInfo()
		{
			if(this.OperatingSellRow>=0)
			{
				textBoxSellID.Text=OperatingSellID;
				SavedSellID=OperatingSellID;

				string category=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["业务类型"].ToString();
				// A sale hides the return box and a return locks it, so an existing bill's type
				// cannot be switched.
				if(category=="销售")
				{
					checkBoxReturn.Checked=false;
					checkBoxReturn.Visible=false;
				}
				else
				{
					checkBoxReturn.Checked=true;
					checkBoxReturn.Enabled=false;

					SetReturnTips(true);
				}

				string buyer=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["顾客"].ToString();

				string sType=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["总金额"].ToString();
				decimal tempMoney=new decimal(0);
				// A total that fails to parse shows as 0.00; the received amount below uses
				// decimal.Parse and throws instead.
				if(decimal.TryParse(sType, out tempMoney))
				{
					tempMoney=System.Math.Abs(tempMoney);
				}
				this.textBoxMoney.Text=tempMoney.ToString("0.00");

				decimal tempGatherMoney=System.Math.Abs(decimal.Parse(ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["收款金额"].ToString()));
				this.textBoxGatherMoney.Text=tempGatherMoney.ToString("0.00");

				// The same eight-character numeric test as in saving decides whether the buyer is
				// shown as a member with name, level and points.
				if(buyer.Length>=8 && ClassLibraryCommon.ClassData.IsValidInteger(buyer))
				{
					comboBoxBuyer.Text=buyer;
					SavedMID=buyer;
					
					string LoadErrorMessage="";

					// 装载会员信息
					if(ClassStaticData.MemberBaseInfo.Load(ref LoadErrorMessage))
					{
						DataRow dr1=ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].NewRow();

						dr1=ClassStaticData.MemberBaseInfo.Decode(buyer);
						// A null result means the number is no longer found, so the labels show a
						// deleted-member notice and Member is left unchanged.
						if(dr1!=null)
						{
							labelName.Text=dr1["姓名"].ToString();
							labelLevel.Text=dr1["当前等级"].ToString();

							decimal TotalIntegral=new decimal(0);
							string TotalIntegralString=dr1["当前总积分"].ToString();
							if(ClassLibraryCommon.ClassData.IsValidNumber(TotalIntegralString))
							{
								TotalIntegral=decimal.Parse(TotalIntegralString);
							}

							decimal UsageIntegral=new decimal(0);
							string UsageIntegralString=dr1["当前可用积分"].ToString();
							if(ClassLibraryCommon.ClassData.IsValidNumber(UsageIntegralString))
							{
								UsageIntegral=decimal.Parse(UsageIntegralString);
							}

							// The format "0.#######" drops trailing zeros, so 120.50 shows as
							// 120.5 and 120 as 120.
							labelTotalIntegral.Text=TotalIntegral.ToString("0.#######");
							labelUsageIntegral.Text=UsageIntegral.ToString("0.#######");

							// 显示客户往来账目余额
							SetDRBalance(buyer);

							Member=true;
						}
						else
						{
							labelName.Text="该会员已删除";
							labelLevel.Text="";
							labelTotalIntegral.Text="";
							labelUsageIntegral.Text="";
						}
					}
					else
					{
						labelName.Text="装载会员信息失败";
						labelLevel.Text="";
						labelTotalIntegral.Text="";
						labelUsageIntegral.Text="";
					}

					decimal tempIntegral=new decimal(0);
					// A missing or non-numeric earned-points value shows as 0.
					try
					{
						tempIntegral=decimal.Parse(ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["获得积分"].ToString());
					}
					catch
					{
					}

					labelGetIntegral.Text=tempIntegral.ToString("0.#######");
				}
				else
				{
					ClassLibraryCommon.ClassData.SetText(ref comboBoxBuyer, buyer);
				}

				DateTime TempSellDate=DateTime.Parse(ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["销售日期"].ToString());
				dateTimePickerSellDate.Value=TempSellDate;

				string TempWarehouseText=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["仓库"].ToString();
				ClassLibraryCommon.ClassData.SetText(ref comboBoxWarehouse, TempWarehouseText);

				string TempAccountText=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["货款收款账户"].ToString();
				ClassLibraryCommon.ClassData.SetText(ref comboBoxAccount, TempAccountText);

				string TempSellerText=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["收款员"].ToString();
				ClassLibraryCommon.ClassData.SetText(ref comboBoxStaff, TempSellerText);

				textBoxMemo.Text=ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow]["备注"].ToString();

				SavedCategory=category;
			}
		}

		/// <summary>
		/// Loads the detail object at OperatingSellRow from the shared sale list and rebinds the
		/// grid to a rebuilt copy of its table. Quantities and amounts are shown as absolute
		/// values, and each row gets a discount column. It returns false when no bill row is set or
		/// the load fails, and shows the message in the second case.
		/// </summary>
		private bool RefreshDetail(bool RefreshIntegral)
		{
			bool IsRefreshed=true;

			if(this.OperatingSellRow>=0)
			{
				string ErrorMessage1="";
				ClassSellDetail TempSellDetail=(ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];

				if(TempSellDetail.Load(ref ErrorMessage1))
				{
					DS.Clear();
					DS=ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(TempSellDetail.SellDetailListDS, ClassStaticData.SystemParameter.MerchandiseNameMode);
					
					// The discount column is added to the rebuilt copy, so it exists only for
					// display.
					DS.Tables[0].Columns.Add("折扣率", System.Type.GetType("System.Int32"));

					dataGridView.AutoGenerateColumns=false;
					dataGridView.DataSource=DS;
					dataGridView.DataMember= DS.Tables[0].TableName;

					for(int i=0; i<DS.Tables[0].Rows.Count; i++)
					{
						// 连接序列号
						string IS=DS.Tables[0].Rows[i]["序列号"].ToString();
						if(IS.Length>0)
						{
							IS=IS.Replace("\\", ", ");
							// The value is expected to begin and end with a backslash. After the
							// replace, "\A\B\" becomes ", A, B, ", and this cut keeps "A, B".
							// Shorter text makes Substring throw.
							IS=IS.Substring(2, IS.Length-4);

							string MerchandiseName=DS.Tables[0].Rows[i]["商品名称"].ToString();
							DS.Tables[0].Rows[i]["商品名称"]=MerchandiseName+"["+IS.Trim()+"]";
						}

						DS.Tables[0].Rows[i]["销售数量"]=System.Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["销售数量"].ToString()));
						DS.Tables[0].Rows[i]["金额"]=System.Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["金额"].ToString()));

						decimal RetailPrice=new decimal(0);
						try
						{
							RetailPrice=decimal.Parse(DS.Tables[0].Rows[i]["零售价"].ToString());
						}
						catch
						{
						}

						decimal UnitPrice=decimal.Parse(DS.Tables[0].Rows[i]["销售单价"].ToString());

						int Discount=100;
						// A zero or unparsable retail price leaves the discount at 100. Otherwise
						// the ratio is truncated, for example 8.99 over 10.00 gives 89.
						if(RetailPrice!=new decimal(0))
						{
                            Discount = (int)((UnitPrice / RetailPrice) * 100);
						}
						DS.Tables[0].Rows[i]["折扣率"]=Discount;
					}

					// Expected points are recalculated only when asked and only for a member buyer
					// while the member function is "开启".
					if(RefreshIntegral==true)
					{
						// 显示将要积分
						string textBoxBuyerText=comboBoxBuyer.Text.Trim();
						if(textBoxBuyerText.Length>=8 && ClassLibraryCommon.ClassData.IsValidInteger(textBoxBuyerText) && ClassStaticData.SystemParameter.MemberFunctionState=="开启")
						{
							SetIntegral();
						}
					}
				}
				else
				{
					ErrorMessage1=ErrorMessage1+"错误代码：0508200306。装载销售单详细列表失败。\n";
					ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage1, "装载销售单详细列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
					IsRefreshed=false;
				}
			}
			else
			{
				IsRefreshed=false;
			}

			return IsRefreshed;
		}

		private void buttonModifyDetail_Click(object sender, System.EventArgs e)
		{
			// 修改
			
			// 离开当前焦点域，使之引发编辑事件
			this.buttonModifyDetail.Focus();


			// Editing continues only if the button could take focus. The header is saved first
			// when it has not been saved yet, and the selected grid row must still exist.
			if(this.buttonModifyDetail.Focused==true)
			{
				// 检查当前销售单操作行是否已经确定
				int currentRow=dataGridView.CurrentCellAddress.Y;
				if(currentRow>=0)
				{
					bool SellBaseInfoSavedError=false;

					if(this.SellBaseInfoSaved==false)
					{
                        string ErrorMessage = CheckData(true, true, true);

						if(ErrorMessage=="")
						{
							ClassWaitMessage ClassWaitMessage1=new ClassWaitMessage("正在保存数据，请稍候......");
							ClassWaitMessage1.Show();

							if(SaveSellBaseInfo(ref ErrorMessage))
							{
								ClassWaitMessage1.Hide();
								this.SellBaseInfoSaved=true;
							}
							else
							{
								ClassWaitMessage1.Hide();
								SellBaseInfoSavedError=true;

								ErrorMessage=ErrorMessage+"错误代码：0508200307。在修改销售商品之前，系统需要自动保存销售单的基本信息。自动保存销售单基本信息失败。\n";
								ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						else
						{
							SellBaseInfoSavedError=true;

							ErrorMessage=ErrorMessage+"在修改销售商品之前，系统需要自动保存销售单的基本信息。自动保存销售单基本信息失败。\n";
							ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}

					if(SellBaseInfoSavedError==false)
					{
						bool IsReturn=checkBoxReturn.Checked;
						string TempWarehouseName=comboBoxWarehouse.Text.Trim();
						if(TempWarehouseName=="- 请选择 -")
						{
							TempWarehouseName="";
						}

						if(dataGridView.RowCount>currentRow)
						{
							// Column 0 holds the item's number, which starts at 1. The item form
							// receives it both as given and minus one, for example 3 and 2.
							int SINumber=int.Parse(dataGridView[0,currentRow].Value.ToString());

							FormInputSellDetail ChildForm;
							ChildForm=new FormInputSellDetail(this, TempWarehouseName, this.OperatingSellID, this.OperatingSellRow, SINumber, SINumber-1, IsReturn, comboBoxBuyer.Text.Trim(), labelLevel.Text, "");
				
							ChildForm.ShowDialog(this);

							// After the item form closes, the bill is marked as changed so that it
							// must be saved again.
							if(RunningMode=="新增")
							{
								buttonSaveNew.Enabled=true;
							}
							buttonSaveClose.Enabled=true;
							AllDataSaved=false;
						}
					}
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "请先选择需要修改的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		private void buttonNewDetail_Click(object sender, System.EventArgs e)
		{
			// 添加一条新的详细

			// 离开当前焦点域，使之引发编辑事件
			this.buttonNewDetail.Focus();

			// Like modifying, except that after the first header save the grid is reloaded and the
			// ID box and its buttons are locked, because the ID is now in use. -1 is passed for
			// both item positions to open the form for a new item.
			if(this.buttonNewDetail.Focused==true)
			{
				bool SellBaseInfoSavedSuccess=true;

				if(this.SellBaseInfoSaved==false)
				{
                    string ErrorMessage = CheckData(true, true, true);

					if(ErrorMessage=="")
					{
						ClassWaitMessage ClassWaitMessage1=new ClassWaitMessage("正在生成数据，请稍候......");
						ClassWaitMessage1.Show();

						if(SaveSellBaseInfo(ref ErrorMessage))
						{
							ClassSellDetail curSellDetail=(ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];
							if(RefreshDetail(true))
							{
								ClassWaitMessage1.Hide();
								
								this.SellBaseInfoSaved=true;

								textBoxSellID.Enabled=false;
								buttonCheckSellIDDup.Enabled=false;
								buttonNewSellID.Enabled=false;
							}
							else
							{
								ClassWaitMessage1.Hide();
								SellBaseInfoSavedSuccess=false;
							}
						}
						else
						{
							ClassWaitMessage1.Hide();
							SellBaseInfoSavedSuccess=false;

							ErrorMessage=ErrorMessage+"错误代码：0508200308。自动保存销售单基本信息失败。\n";
							ErrorMessage=ErrorMessage+"在新增销售商品之前，系统需要自动保存销售单的基本信息。自动保存销售单基本信息失败。\n";
							ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else
					{
						SellBaseInfoSavedSuccess=false;

						ErrorMessage=ErrorMessage+"在新增销售商品之前，系统需要自动保存销售单的基本信息。自动保存销售单基本信息失败。\n";
						ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}

				if(SellBaseInfoSavedSuccess==true)
				{
					bool IsReturn=checkBoxReturn.Checked;
					string TempWarehouseName=comboBoxWarehouse.Text.Trim();
					if(TempWarehouseName=="- 请选择 -")
					{
						TempWarehouseName="";
					}

					ClassSellDetail TempSellDetail=(ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];

					FormInputSellDetail ChildForm;
					ChildForm=new FormInputSellDetail(this, TempWarehouseName, this.OperatingSellID, this.OperatingSellRow, -1, -1, IsReturn, comboBoxBuyer.Text.Trim(), labelLevel.Text, "");
				
					ChildForm.ShowDialog(this);

					if(RunningMode=="新增")
					{
						buttonSaveNew.Enabled=true;
					}
					buttonSaveClose.Enabled=true;
					AllDataSaved=false;
				}
			}
		}

		/// <summary>
		/// Turns every action button on this form on or off together, along with the keep-info box.
		/// </summary>
		private void EnableButtons(bool State)
		{
			// 设置按钮是否可用

			this.buttonCheckSellIDDup.Enabled=State;
			this.buttonNewSellID.Enabled=State;
			this.buttonNewDetail.Enabled=State;
			this.buttonModifyDetail.Enabled=State;
			this.buttonDeleteDetail.Enabled=State;
			this.buttonSaveNew.Enabled=State;
			this.buttonSaveClose.Enabled=State;
			this.buttonCancel.Enabled=State;
			this.checkBoxKeepInfo.Enabled=State;
            this.buttonPrint.Enabled = State;
            this.buttonPrintPreview.Enabled = State;
		}

		private void LoadStaffList()
		{
			// 加载可供选择的员工列表
			string ErrorMessage="";

			if(ClassStaticData.Staff.Load(ref ErrorMessage)==true)
			{
				// A list load failure only shows a message and leaves the box unfilled.
				ClassStaticData.Staff.FillComboBox(ref this.comboBoxStaff, 1);
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0508200309。装载员工信息列表失败。\n";
				ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载员工信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		private void LoadBuyerList()
		{
			// 加载可供选择的往来单位列表
			string ErrorMessage="";

			// Loads buyers with the filter values shown and fills the box. It then removes the
			// first item named "POS零售客户", and the early return means any later duplicates stay.
			if(ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref ErrorMessage)==true)
			{
				ClassStaticData.Bargainer.FillComboBox(ref this.comboBoxBuyer, 1);

				// 删除指定往来单位
				for(int i=0; i<comboBoxBuyer.Items.Count; i++)
				{
					string TempComboItemString=comboBoxBuyer.Items[i].ToString().Trim();
					if(TempComboItemString=="POS零售客户")
					{
						// 删除指定顾客
						this.comboBoxBuyer.Items.RemoveAt(i);
						return;
					}
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0508200310。装载客户信息列表失败。\n";
				ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载客户信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		private void LoadAccountList()
		{
			// 加载可供选择的资金账户列表
			string ErrorMessage="";
			
			if(ClassStaticData.Account.Load(ref ErrorMessage)==true)
			{
				ClassStaticData.Account.FillComboBox(ref comboBoxAccount);
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0508200311。装载资金账户信息列表失败。\n";
				ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载资金账户信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Selects the first grid row whose column 0 number equals Number. Zero or a negative
		/// number does nothing, and a number that is not found leaves the current cell unchanged.
		/// </summary>
		public void SelectRow(int Number)
		{
			if(Number>0)
			{
                for(int i=0; i<dataGridView.RowCount; i++)
				{
					if(int.Parse(dataGridView[0,i].Value.ToString())==Number)
					{
                        dataGridView.CurrentCell = dataGridView[0, i];
						break;
					}
				}
			}
		}
        #endregion
    }
}
