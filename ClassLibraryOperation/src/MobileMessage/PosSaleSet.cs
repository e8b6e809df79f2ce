namespace ClassLibraryOperation.MobileMessage
{
	/// <summary>
	/// POS端销售额短信定时发送设置（一台POS机一条）
	/// </summary>
	public struct PosSaleSet
	{
		/// <summary>
		/// A struct: assignment copies every field, so edits made to a copy are lost.
		/// </summary>
		public string POSID;//POS机编号
		public string Warehouse;//仓库
		public bool PosSaleMessageState;//是否开通
		public string PosSaleContents;//发送内容
		public string PosSaleSendWeek;//发送星期
		public string PosSaleSendTime;//发送时间
		public string PosSalePhoneIDS;//接收手机
	}
}
