using System;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryUserInfo;

namespace Main
{
	/// <summary>
	/// 主窗口：基本信息菜单（ClassStaticData.Menu* 各项）与各功能窗口的菜单项
	/// </summary>
	public class FormMain : Form
	{
		private MenuStrip menuStrip = new MenuStrip();
		/// <summary>
		/// Set before logging out, so OnFormClosing logs out at most once even if closing runs
		/// again.
		/// </summary>
		private bool terminating = false;

		public FormMain()
		{
			ToolStripMenuItem system = new ToolStripMenuItem("系统(&S)");
			system.DropDownItems.Add("退出(&X)", null, delegate { Close(); });
			ToolStripMenuItem baseInfo = new ToolStripMenuItem("基本信息(&B)");
			// These items live in ClassStaticData so other code can reach them. Only staff and
			// merchandise get click handlers here.
			ClassStaticData.MenuStaffInfo = new ToolStripMenuItem("员工信息");
			ClassStaticData.MenuMerchandiseInfo = new ToolStripMenuItem("商品信息");
			ClassStaticData.MenuStoreInfo = new ToolStripMenuItem("门店信息");
			ClassStaticData.MenuWarehouseInfo = new ToolStripMenuItem("仓库信息");
			ClassStaticData.MenuAccountInfo = new ToolStripMenuItem("资金账户");
			ClassStaticData.MenuIncomeCategory = new ToolStripMenuItem("收入类别");
			ClassStaticData.MenuPayoutCategory = new ToolStripMenuItem("支出类别");
			ClassStaticData.MenuBargainer = new ToolStripMenuItem("往来单位");
			ClassStaticData.MenuMemberInfo = new ToolStripMenuItem("会员信息");
			ClassStaticData.MenuPOSCustomPayMethod = new ToolStripMenuItem("POS结算方式");
			// 其余 Menu* 项没有对应的窗口，只作为选择窗口的权限和员工可用功能的名称，不放进菜单
			baseInfo.DropDownItems.AddRange(new ToolStripItem[] { ClassStaticData.MenuStaffInfo, ClassStaticData.MenuMerchandiseInfo,
				new ToolStripMenuItem("计量单位", null, delegate { OpenScreen(new ClassLibraryMerchandiseInfo.FormMerchandiseUnitInfo()); }),
				new ToolStripMenuItem("赠品设置", null, delegate { OpenScreen(new ClassLibraryBaseInfo.Member.FormSetPresent()); }) });
			ClassStaticData.MenuStaffInfo.Click += delegate { OpenScreen(new ClassLibraryBaseInfo.StaffInfo.FormStaffInfo("管理")); };
			ClassStaticData.MenuMerchandiseInfo.Click += delegate { OpenScreen(new ClassLibraryMerchandiseInfo.FormMerchandiseInfo()); };
			ToolStripMenuItem money = new ToolStripMenuItem("资金管理(&F)");
			money.DropDownItems.Add("应付款明细账", null, delegate { OpenScreen(new ClassLibraryMoneyOperation.DuePayout.FormDuePayoutBook()); });
			ToolStripMenuItem sell = new ToolStripMenuItem("销售(&S)");
			sell.DropDownItems.Add("销售单", null, delegate { OpenScreen(new ClassLibraryMerchandiseOperation.Sell.FormSell()); });
			ToolStripMenuItem storage = new ToolStripMenuItem("库存管理(&K)");
			storage.DropDownItems.Add("商品库存", null, delegate { OpenScreen(new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseStorage1()); });
			ToolStripMenuItem office = new ToolStripMenuItem("日常办公(&O)");
			office.DropDownItems.Add("记事中心", null, delegate { OpenScreen(new ClassLibraryMemo.Memo.FormMemoMain()); });
			office.DropDownItems.Add("店面视频监视", null, delegate { OpenScreen(new ClassLibraryMonitor.FrmMonitor(ClassStaticData.SystemParameter)); });
			ToolStripMenuItem report = new ToolStripMenuItem("报表(&R)");
			report.DropDownItems.Add("员工业绩汇总表", null, delegate { OpenScreen(new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStaffAchievementSummary()); });
			report.DropDownItems.Add("员工业绩明细表", null, delegate { OpenScreen(new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStaffAchievementDetail()); });
			report.DropDownItems.Add("商品类别库存汇总表", null, delegate { OpenScreen(new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStorageTypeSummary()); });
			report.DropDownItems.Add("库存账汇总表", null, delegate { OpenScreen(new ClassLibraryReport.Report.TALREFENReport.WinForm.FormMerchandiseStorageSummary()); });
			// The POS opens as a separate window, not an MDI child.
			ToolStripMenuItem pos = new ToolStripMenuItem("收款机", null, delegate { OpenPOS(); });
			menuStrip.Items.AddRange(new ToolStripItem[] { system, baseInfo, sell, money, storage, office, report, pos });
			Controls.Add(menuStrip);
			MainMenuStrip = menuStrip;
			// OpenScreen sets MdiParent to this form, which requires it to be an MDI container.
			IsMdiContainer = true;
			Size = new System.Drawing.Size(1024, 700);
			WindowState = FormWindowState.Maximized;

			// Offline, the user info string holds only the UserID, StaffName and Password that
			// SignIn set from the config file.
			ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
			Text = ClassStaticData.SystemParameter.CalneTraSCBHeader + ClassStaticData.SystemParameter.CalneTraShowVersion + " - ";
			// The remaining days show only at 90 or fewer, zero and negative counts included.
			if (ClassStaticData.loginState == "已登录")
				Text += user.UserID + "/" + user.UserName + "（" + user.StaffName + "）" + (ClassStaticData.effectiveDays <= 90 ? "    剩余有效天数：" + ClassStaticData.effectiveDays + "天" : "");
			else
				Text += ClassStaticData.loginState;
			StatusStrip status = new StatusStrip();
			// The status bar copies the title once. Later changes to Text do not reach it.
			status.Items.Add(Text);
			Controls.Add(status);
		}

		/// <summary>
		/// 将功能窗口作为主窗口的子窗口打开
		/// </summary>
		public void OpenScreen(Form screen)
		{
			// MdiParent is set before Show so the window opens inside the main form.
			screen.MdiParent = this;
			screen.Show();
		}

		/// <summary>
		/// 将收款机作为独立窗口打开（未登录时收款机以临时销售状态运行）；运行期间配置文件中 IsRunningPOS 为“是”，收款机关闭时写回“否”
		/// </summary>
		public void OpenPOS()
		{
			string errorMessage = "";
			// The flag is written before the POS window exists. Setting it back is left to the POS
			// window's close.
			ClassLibraryCommon.ClassXML.Write(ClassStaticData.AppConfigFileName, "IsRunningPOS", "是", ref errorMessage);
			new ClassLibraryPOS.POS.FormPOSMain().Show();
		}

		/// <summary>
		/// 退出时注销当前用户
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!terminating && ClassStaticData.loginState == "已登录")
			{
				terminating = true;
				// 子窗口先关闭：注销后退出线程时，Mono 关闭已脱离主窗口的子窗口会出错
				foreach (Form child in MdiChildren)
					child.Close();
				ClassStaticData.TerminateApplication();
			}
		}
	}
}
