// The completion delegates and event arguments of the ServiceMerchandiseColor proxy's asynchronous calls.
namespace ClassLibraryOperation.MerchandiseColor {
    /// <summary>
    /// Each asynchronous operation has its own handler type, paired with its own event-args class.
    /// </summary>
    public delegate void DeleteMerchandiseColorCompletedEventHandler(object sender, DeleteMerchandiseColorCompletedEventArgs e);

    public delegate void GetMerchandiseColorCompletedEventHandler(object sender, GetMerchandiseColorCompletedEventArgs e);

    public delegate void InsertMerchandiseColorCompletedEventHandler(object sender, InsertMerchandiseColorCompletedEventArgs e);

    public delegate void UpdateMerchandiseColorInfoCompletedEventHandler(object sender, UpdateMerchandiseColorInfoCompletedEventArgs e);

    public partial class DeleteMerchandiseColorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The call's output values as an untyped array, in the order the service returns them.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The exception and cancelled flag pass to AsyncCompletedEventArgs, which exposes them as
        /// Error and Cancelled; check those before trusting results.
        /// </summary>
        internal DeleteMerchandiseColorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class InsertMerchandiseColorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertMerchandiseColorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UpdateMerchandiseColorInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateMerchandiseColorInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
