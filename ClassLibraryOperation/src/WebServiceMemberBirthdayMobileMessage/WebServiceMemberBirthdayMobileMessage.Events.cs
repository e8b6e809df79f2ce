// The completion delegates and event arguments of the WebServiceMemberBirthdayMobileMessage proxy's asynchronous calls.
namespace ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage {
    public delegate void LoadMemberBirthdayMobileMessageInfoCompletedEventHandler(object sender, LoadMemberBirthdayMobileMessageInfoCompletedEventArgs e);

    public delegate void SaveMemberBirthdayMobileMessageInfoCompletedEventHandler(object sender, SaveMemberBirthdayMobileMessageInfoCompletedEventArgs e);
}
