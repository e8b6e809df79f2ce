// The completion delegates and event arguments of the ServiceUser proxy's asynchronous calls.
namespace ClassLibraryData.ServiceUser {
    public partial class ChangeUserIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of ChangeUserID, stored as the same array reference the proxy passed in.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The constructor is internal, so only this assembly creates these arguments. The error
        /// and cancel state go to the base class.
        /// </summary>
        internal ChangeUserIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class ExistNewVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of ExistNewVersion, kept by reference.
        /// </summary>
        private object[] results;
        internal ExistNewVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class FeedBackupErrorMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of FeedBackupErrorMessage, kept by reference.
        /// </summary>
        private object[] results;
        internal FeedBackupErrorMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetBoolSystemParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of GetBoolSystemParameter, kept by reference.
        /// </summary>
        private object[] results;
        internal GetBoolSystemParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetIntSystemParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of GetIntSystemParameter, kept by reference.
        /// </summary>
        private object[] results;
        internal GetIntSystemParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetServerDatetimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of GetServerDatetime, kept by reference.
        /// </summary>
        private object[] results;
        internal GetServerDatetimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStaffPermissionListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of GetStaffPermissionList, kept by reference.
        /// </summary>
        private object[] results;
        internal GetStaffPermissionListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStringSystemParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of GetStringSystemParameter, kept by reference.
        /// </summary>
        private object[] results;
        internal GetStringSystemParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetSystemParametersListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of GetSystemParametersList, kept by reference.
        /// </summary>
        private object[] results;
        internal GetSystemParametersListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetUpdateFileListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of GetUpdateFileList, kept by reference.
        /// </summary>
        private object[] results;
        internal GetUpdateFileListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class NewUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of NewUser, kept by reference.
        /// </summary>
        private object[] results;
        internal NewUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class SaveSystemParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of SaveSystemParameter, kept by reference.
        /// </summary>
        private object[] results;
        internal SaveSystemParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class UserIDExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Response values of UserIDExist, kept by reference.
        /// </summary>
        private object[] results;
        internal UserIDExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
