using System;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 新增会员：用收款机或销售单上输入的会员编号在网络数据库中新增会员，其编号、姓名和等级写入
    /// ClassStaticData.ChoosedMemberID / ChoosedMemberName / ChoosedMemberLevel（取消时为空）
    /// </summary>
    public class FormPOSAddMember : FormPOSFields
    {
        private string memberID;
        private TextBox textBoxName, textBoxMobile;
        private ComboBox comboBoxSex, comboBoxLevel;
        private DateTimePicker dateTimePickerBirthday;

        /// <param name="MemberID">会员编号</param>
        public FormPOSAddMember(string MemberID)
            : this(MemberID, true)
        {
        }

        /// <param name="MemberID">会员编号</param>
        /// <param name="IsPOS">是否由收款机打开（销售单打开时为 false）</param>
        public FormPOSAddMember(string MemberID, bool IsPOS)
            : base("新增会员")
        {
            memberID = MemberID;
            AddField("会员编号", new Label()).Text = MemberID;
            textBoxName = AddField("姓名", new TextBox());
            comboBoxSex = AddField("性别", new ComboBox());
            comboBoxSex.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSex.Items.AddRange(new object[] { "男", "女" });
            comboBoxSex.SelectedIndex = 0;
            textBoxMobile = AddField("手机电话", new TextBox());
            dateTimePickerBirthday = AddField("生日", new DateTimePicker());
            dateTimePickerBirthday.Format = DateTimePickerFormat.Short;
            comboBoxLevel = AddField("会员等级", new ComboBox());
            comboBoxLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            AddButtons("保存", new EventHandler(buttonSave_Click));
            Load += new EventHandler(FormPOSAddMember_Load);
            // 调用者在窗口关闭后读取这些值（销售单以会员编号是否为空判断是否新增了会员），取消时不应留下上一次的值
            ClassStaticData.ChoosedMemberID = "";
            ClassStaticData.ChoosedMemberName = "";
            ClassStaticData.ChoosedMemberLevel = "";
        }

        private void FormPOSAddMember_Load(object sender, EventArgs e)
        {
            string errorMessage = "";
            // If loading fails, the level list stays empty, SelectedIndex stays -1, and save
            // always reports that no level was chosen.
            if (ClassStaticData.MemberLevel.Load(ref errorMessage))
            {
                // 第一项“- 请选择 -”，第二项“无等级”
                ClassStaticData.MemberLevel.FillComboBox(ref comboBoxLevel, 3);
                // Index 1 is "无等级", so a member gets no level unless the operator picks one.
                comboBoxLevel.SelectedIndex = 1;
            }
            else
            {
                ClassStaticData.ShowMessage(this, "装载会员等级时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载会员等级失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string memberName = textBoxName.Text.Trim();
            string errorMessage = "";
            // The name check assigns the message. The later checks append to it, so every problem
            // is reported in one message.
            if (memberName == "")
            {
                errorMessage = "请输入会员的姓名。\n\n";
            }
            ClassData.CheckStringLength(memberName, 50, "姓名", ref errorMessage);
            ClassData.CheckStringLength(textBoxMobile.Text.Trim(), 50, "手机电话", ref errorMessage);
            // Index 0 is the "- 请选择 -" placeholder and -1 means nothing is selected. Both are
            // rejected.
            if (comboBoxLevel.SelectedIndex < 1)
            {
                errorMessage = errorMessage + "请选择会员等级。\n\n";
            }
            if (errorMessage != "")
            {
                ClassStaticData.ShowMessage(this, errorMessage, "会员信息无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The level is stored by its displayed name, not by its index.
            string memberLevel = comboBoxLevel.Text;
            string aidCode = ClassData.MakeSpellCode(memberName, false, false, true);
            if (aidCode.Length > 20)
            {
                aidCode = aidCode.Substring(0, 20);
            }
            // 新会员没有积分，会员卡没有到期日
            if (ClassStaticData.MemberBaseInfo.Add(memberID, memberName, "", "", comboBoxSex.Text, "", DateTime.Today, dateTimePickerBirthday.Value.Date,
                "", "", "", "", textBoxMobile.Text.Trim(), "", "", 0, 0, memberLevel, "", aidCode, DateTime.MaxValue.Date, ref errorMessage))
            {
                // These are set only after Add succeeds, so a failed save leaves them empty for
                // the caller.
                ClassStaticData.ChoosedMemberID = memberID;
                ClassStaticData.ChoosedMemberName = memberName;
                ClassStaticData.ChoosedMemberLevel = memberLevel;
                DialogResult = DialogResult.OK;
            }
            else
            {
                ClassStaticData.ShowMessage(this, "新增会员时发生错误，请参考以下错误信息：\n\n" + errorMessage, "新增会员失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
