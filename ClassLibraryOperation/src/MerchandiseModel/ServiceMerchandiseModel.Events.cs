// The completion delegates and event arguments of the ServiceMerchandiseModel proxy's asynchronous calls.
namespace ClassLibraryOperation.MerchandiseModel {
    /// <summary>
    /// Declares four completion delegates, for delete, get, insert and update-info. Each takes a
    /// sender object and an event-arguments type of its own, so every operation's completion
    /// handler is typed for that operation's arguments.
    /// </summary>
    public delegate void DeleteMerchandiseModelCompletedEventHandler(object sender, DeleteMerchandiseModelCompletedEventArgs e);

    public delegate void GetMerchandiseModelCompletedEventHandler(object sender, GetMerchandiseModelCompletedEventArgs e);

    public delegate void InsertMerchandiseModelCompletedEventHandler(object sender, InsertMerchandiseModelCompletedEventArgs e);

    public delegate void UpdateMerchandiseModelInfoCompletedEventHandler(object sender, UpdateMerchandiseModelInfoCompletedEventArgs e);
}
