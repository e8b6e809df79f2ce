using System;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 新增客户：在网络数据库中新增一个客户，其名称写入 ClassStaticData.ChoosedBargainerName（取消时为空）
    /// </summary>
    public class FormPOSAddBuyer : FormPOSFields
    {
        private TextBox textBoxBargainerName, textBoxLeader, textBoxPhone, textBoxAddress;

        /// <param name="CustomCode">收款机上输入的客户名称或编号</param>
        public FormPOSAddBuyer(string CustomCode)
            : base("新增客户")
        {
            textBoxBargainerName = AddField("客户名称", new TextBox());
            textBoxBargainerName.Text = CustomCode;
            textBoxLeader = AddField("联系人", new TextBox());
            textBoxPhone = AddField("联系电话", new TextBox());
            textBoxAddress = AddField("地址", new TextBox());
            AddButtons("保存", new EventHandler(buttonSave_Click));
            // 调用者在窗口关闭后总会读取此名称，取消时不应留下上一次的名称
            ClassStaticData.ChoosedBargainerName = "";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string bargainerName = textBoxBargainerName.Text.Trim();
            string errorMessage = "";
            // Every check writes into the same errorMessage. A non-empty result after the four
            // checks stops the save before anything is written.
            ClassData.CheckStringLength(bargainerName, 100, "客户名称", ref errorMessage);
            ClassData.CheckStringLength(textBoxLeader.Text.Trim(), 50, "联系人", ref errorMessage);
            ClassData.CheckStringLength(textBoxPhone.Text.Trim(), 50, "联系电话", ref errorMessage);
            ClassData.CheckStringLength(textBoxAddress.Text.Trim(), 100, "地址", ref errorMessage);
            if (errorMessage != "")
            {
                ClassStaticData.ShowMessage(this, errorMessage, "客户信息无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The spell code is cut to at most 20 characters before it is stored as the aid code.
            string aidCode = ClassData.MakeSpellCode(bargainerName, false, false, true);
            if (aidCode.Length > 20)
            {
                aidCode = aidCode.Substring(0, 20);
            }
            // 收款机的往来单位列表来自本地数据库，而新增时 ClassBargainer 要把新客户加到网络数据库的列表中，
            // 所以先装载网络数据库的列表（收款机下次查客户时会重新装载本地的列表）
            if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref errorMessage)
                && ClassStaticData.Bargainer.Add(bargainerName, "否", "是", "否", "否", "", "", DateTime.Today, DateTime.Today, "", "", "", "",
                    aidCode, textBoxLeader.Text.Trim(), "", "", "", textBoxPhone.Text.Trim(), "", textBoxAddress.Text.Trim(), "", "", "", ref errorMessage))
            {
                ClassStaticData.ChoosedBargainerName = bargainerName;
                // OK closes the dialog only after the customer is stored. Until then
                // ChoosedBargainerName stays at the empty value set in the constructor.
                DialogResult = DialogResult.OK;
            }
            else
            {
                ClassStaticData.ShowMessage(this, "新增客户时发生错误，请参考以下错误信息：\n\n" + errorMessage, "新增客户失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
