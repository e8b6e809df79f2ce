/*
 * Declares the state and controls of the main point-of-sale window as one part of a partial
 * WinForms Form. This includes mode and session flags, member state, a set of -1 offsets, the grid
 * columns, buttons, labels and timers, and the print forms it holds. It also imports the Win32
 * CreateFile and CloseHandle functions so a raw file handle can be opened and released. Dispose is
 * overridden to free the component container before the base Form cleans up.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClassLibraryReport.Report.TALREFENReport.WinForm;
using ClassLibraryAD.AD;

namespace ClassLibraryPOS.POS
{
	public partial class FormPOSMain : Form
	{	
		public bool expertMode=false;

		public bool sellListWideMode;
		
		bool SellBaseInfoSaved=false;

		bool ForceQuit=false;

		bool Layoutting=false;

		/// <summary>
		/// This field and the four below start at -1, which is not a valid string index or length.
		/// </summary>
		int scalorBarCodeLength=-1;

		int PLUBegin=-1;
		int PLULength=-1;
		int moneyBegin=-1;
		int moneyLength=-1;

		//记录本张小票退货商品的最终金额
		public decimal ReturnedTotalMoney=0;
		public bool IsMemberBuying;		
		decimal CurrentMemberPrepaidBalance=0;

		/// <summary>
		/// Holds components that must be disposed along with the form; it may stay null, which
		/// Dispose checks before using it.
		/// </summary>
		private IContainer components;
		private Button buttonSelectMerchandise;
		private TextBox textBoxPrice;
		private DataGridViewTextBoxColumn 单内序号;
		private DataGridViewTextBoxColumn 商品名称;
		private DataGridViewTextBoxColumn 计量单位;
		private Label label5;
		private Button buttonSystemParameter;
		private DataGridViewTextBoxColumn 零售价;
		private DataGridViewTextBoxColumn 销售单价;
		private DataGridViewColumn DGVC_RetailPrice;
		private DataGridViewTextBoxColumn 销售数量;
		private DataGridViewTextBoxColumn 金额;
		private DataGridViewTextBoxColumn 商品内码;
		private Button buttonModifySellID;
		private Button buttonDeleteBill;
		private Button buttonResume;
		private Button buttonPrintRegister;
		private Button buttonOnCredit;
		private Button buttonPrint;
		public TextBox textBoxCustom;
		private TextBox textBoxDiscount;
		private TextBox textBoxMerchandiseCode;
		public TextBox textBoxSellID;
		private Label label4;
		private Label label3;
		private Label labelSum;
		private Button buttonInputAmount;
		private Button buttonInputMerchandise;
		private Button buttonNewCustom;
		private Button buttonDeleteRow;
		private Button buttonCheckOut;
		private Timer timerClock;
		private Button buttonQuit;
		private Label label2;
		private Label label1;
		private Button buttonHandOver;
		private GroupBox groupBox1;
		private Button buttonDownloadBaseInfo;
		private Button buttonRecivableGather;
		private Button buttonPractice;
		private Label labelOperatingMode;
		private Button buttonReturn;
		private Button buttonNextBill;
		private Button buttonPreBill;
		private Button buttonBillList;
		private Label labelReturn;
		private Button buttonBillDiscount;
		private Button buttonCal;
		private Label labelGather;
		private Label labelOnCer;
		private Label labelPOSID;
		private Label labelWarehouse;
		private Label labelBlank;
		private Label labelHandOver;
		private Button buttonCheckStorage;
		private Button buttonCheckPrice;
		private Button buttonIntegral;
		public DataGridView dataGridViewDetail;
		private Label label6;
		private Button buttonLock;
		private Button buttonPOSSummary;
		private Button buttonCheckMerchandiseStorage;
		private Button buttonBuyer;
		public Button buttonDailyCollect;
		public Label labelOnlineState;
		public Label labelCheckOut;
		public Label labelUpLoad;
		private FormADMain FormADMainWindow;
		private ToolStripStatusLabel toolStripStatusLabelAD;
		private StatusStrip statusStripAD;
		public Button buttonUpload;
		private Button buttonOpenMoneyBox;
		public bool CustomMonitorUsing;
		private Timer timerCustomMonitorClock;
		
		/// <summary>
		/// These print forms are only declared here, so each one is null until it is assigned.
		/// </summary>
		private FrmNewPOSBillPrint frmNewPOSBillPrint;
		private FrmNewPOSBillWithPricePrint frmNewPOSBillWithPricePrint;
		private FrmNewPOSBillPrintWithMemo frmNewPOSBillPrintWithMemo;
		private FrmNewPOSBillWithPricePrintWithMemo frmNewPOSBillWithPricePrintWithMemo;
		private FrmMemberPrepaidPrint frmMemberPrepaidPrint;
		private FrmYSKSKDPrint frmYSKSKDPrint;
		public Label labelMemberInfo;
		private Button buttonChangeUser;
		public Button buttonInputSN;
		private Label labelSNTip;
		public Label labelClock;
		private Button buttonMemberPrepaid;
		private Label labelMemberPrepaid;
		private Button buttonHelp;
		private Button buttonHandOverCash;
		private Button buttonChat;
		private Timer timerNeedDownloadBaseInfoNotice;
		private Timer timerChat;
		private Timer timerChangeColor;
		private Button buttonQQ;
		private TextBox textBoxMerchandiseMemo;
		private Label labelPicture;
		private ToolTip toolTip;
		
		/// <summary>
		/// Returns an unmanaged handle that the garbage collector does not track, so every
		/// successful call must be paired with CloseHandle or the handle stays open until the
		/// process ends. The three enum parameters are passed as 32-bit unsigned values.
		/// </summary>
		[DllImport("Kernel32.dll")]
		private static extern IntPtr CreateFile(
			string filename, 
			[MarshalAs(UnmanagedType.U4)] FileAccess fileaccess, 
			[MarshalAs(UnmanagedType.U4)] FileShare fileshare, 
			int securityattributes, 
			[MarshalAs(UnmanagedType.U4)] FileMode creationdisposition, 
			int flags, 
			IntPtr template);
		/// <summary>
		/// Releases a handle obtained from CreateFile and returns false if the close fails.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern bool CloseHandle(IntPtr hObject);

		
		/// <summary>
		/// disposing is true when called through Dispose() and false when called from the
		/// finalizer, where other managed objects may already be finalized. For that reason the
		/// container is released only in the first case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) 
			{
				components.Dispose();
			}
			// Runs after the container is freed so the Form's own window and child controls are
			// released last.
			base.Dispose(disposing);
		}
	}
}
