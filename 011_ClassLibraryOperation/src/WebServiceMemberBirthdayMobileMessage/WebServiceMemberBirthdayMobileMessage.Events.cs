// The completion delegates and event arguments of the WebServiceMemberBirthdayMobileMessage proxy's asynchronous calls.
namespace ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage {
    public delegate void LoadMemberBirthdayMobileMessageInfoCompletedEventHandler(object sender, LoadMemberBirthdayMobileMessageInfoCompletedEventArgs e);

    public delegate void SaveMemberBirthdayMobileMessageInfoCompletedEventHandler(object sender, SaveMemberBirthdayMobileMessageInfoCompletedEventArgs e);

    public partial class AsyncCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AsyncCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class InvokeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InvokeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
