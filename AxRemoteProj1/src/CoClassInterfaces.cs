namespace AxRemoteProj1
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interfaces: each coclass's default interface joined with its event interface.
    /// </summary>
    [ComImport, Guid("D462F412-6F64-4DD7-9922-745699229F1B"), CoClass(typeof(ActiveFormXClass))]
    public interface ActiveFormX : IActiveFormX, IActiveFormXEvents_Event
    {
    }

    [ComImport, Guid("E080432F-D4B6-4F65-ACB2-CF3566D6B383"), CoClass(typeof(AxRemoteClass))]
    public interface AxRemote : IAxRemote, IAxRemoteEvents_Event
    {
    }

    [ComImport, Guid("2330131E-C5B7-468E-9A19-B77E0CA8DF69"), CoClass(typeof(ZPlayerClass))]
    public interface ZPlayer : IZPlayer, IZPlayerEvents_Event
    {
    }

    /// <summary>
    /// The event interfaces as .NET events. ActiveFormXClass, AxRemoteClass and ZPlayerClass list
    /// them but declare no events, so they carry none here; IActiveFormXEvents_EventProvider adds
    /// its own.
    /// </summary>
    [ComVisible(false)]
    public interface IActiveFormXEvents_Event
    {
    }

    [ComVisible(false)]
    public interface IAxRemoteEvents_Event
    {
    }

    [ComVisible(false)]
    public interface IZPlayerEvents_Event
    {
    }

    /// <summary>
    /// The sink IActiveFormXEvents_EventProvider advises for each handler: it calls the one
    /// delegate set on it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class IActiveFormXEvents_SinkHelper : IActiveFormXEvents
    {
        public int m_dwCookie;
        public IActiveFormXEvents_OnActivateEventHandler m_OnActivateDelegate;
        public IActiveFormXEvents_OnClickEventHandler m_OnClickDelegate;
        public IActiveFormXEvents_OnCreateEventHandler m_OnCreateDelegate;
        public IActiveFormXEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public IActiveFormXEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        public IActiveFormXEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public IActiveFormXEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public IActiveFormXEvents_OnPaintEventHandler m_OnPaintDelegate;
        public IActiveFormXEvents_OnConnectedEventHandler m_OnConnectedDelegate;

        public void OnActivate() { if (m_OnActivateDelegate != null) m_OnActivateDelegate(); }
        public void OnClick() { if (m_OnClickDelegate != null) m_OnClickDelegate(); }
        public void OnCreate() { if (m_OnCreateDelegate != null) m_OnCreateDelegate(); }
        public void OnDblClick() { if (m_OnDblClickDelegate != null) m_OnDblClickDelegate(); }
        public void OnDestroy() { if (m_OnDestroyDelegate != null) m_OnDestroyDelegate(); }
        public void OnDeactivate() { if (m_OnDeactivateDelegate != null) m_OnDeactivateDelegate(); }
        public void OnKeyPress(ref short Key) { if (m_OnKeyPressDelegate != null) m_OnKeyPressDelegate(ref Key); }
        public void OnPaint() { if (m_OnPaintDelegate != null) m_OnPaintDelegate(); }
        public void OnConnected() { if (m_OnConnectedDelegate != null) m_OnConnectedDelegate(); }
    }
}
