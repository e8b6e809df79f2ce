using ClassLibraryData;

namespace ClassLibraryBaseInfo.Member
{
    /// <summary>
    /// 会员选择窗口：列出会员，选中的会员编号写入 ClassStaticData.ChoosedMemberID（调用者打开前自行清空）
    /// </summary>
    public class FormMemberBaseInfo : FormChoose
    {
        /// <param name="Action">“选择”</param>
        public FormMemberBaseInfo(string Action)
            : base("选择会员", "往来单位名称", delegate(string id) { ClassStaticData.ChoosedMemberID = id; },
                ClassStaticData.MemberBaseInfo.Load, delegate { return ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS; }, "", "往来单位名称", "姓名", "当前等级", "手机电话")
        {
        }
    }
}
