// The completion delegates and event arguments of the WebServiceRecommend proxy's asynchronous calls.
namespace ClassLibraryOperation.WebServiceRecommend {
    /// <summary>
    /// One delegate per web method; each one is invoked when that method's asynchronous call
    /// completes, with the outcome passed in e.
    /// </summary>
    public delegate void GetMYRecommenderInfoCompletedEventHandler(object sender, GetMYRecommenderInfoCompletedEventArgs e);

    public delegate void GetRecommendCodeCompletedEventHandler(object sender, GetRecommendCodeCompletedEventArgs e);

    public delegate void IsValidRecommendUserCodeCompletedEventHandler(object sender, IsValidRecommendUserCodeCompletedEventArgs e);

    public delegate void LoadRecommendInfoCompletedEventHandler(object sender, LoadRecommendInfoCompletedEventArgs e);

    public delegate void SaveMYRecommenderInfoCompletedEventHandler(object sender, SaveMYRecommenderInfoCompletedEventArgs e);
}
