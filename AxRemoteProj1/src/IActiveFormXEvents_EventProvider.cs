#pragma warning disable 1591

namespace AxRemoteProj1 {
    
    
    /// <summary>
    /// Implements the event interface and IDisposable; it is internal, so it is visible only within
    /// its assembly.
    /// </summary>
    internal sealed class IActiveFormXEvents_EventProvider : IActiveFormXEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and only read afterwards, by Init, which uses it to look the
        /// connection point up again after every reset.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add, in the order they were added; it is null
        /// before the first add and again after the last helper is removed, which is how remove
        /// tells it has nothing to search.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Also serves as the initialized flag: each add calls Init when it is null, and the remove
        /// of the last helper releases it and sets it back to null.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only under the lock, from an add accessor that finds the connection point null;
        /// it asks the container for the connection point of the event interface identified below,
        /// and starts an empty helper list.
        /// </summary>
        private void Init() {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The sixteen bytes form the interface identifier of the outgoing event interface;
            // FindConnectionPoint takes it by ref, so it has to be a local variable rather than a
            // constant.
            System.Guid g = new System.Guid(new byte[] { 23, 167, 8, 99, 187, 147, 64, 70, 186, 163, 74, 28, 160, 69, 232, 64 });
            // If the container does not support that interface, the interop call throws, and the
            // add fails before any helper exists; the caller's finally block still releases the
            // lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // Created together with the connection point, so the two lazy fields are set, and
            // later reset, as a pair.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        
        /// <summary>
        /// OnActivate and the eight events after it repeat the same add and remove pattern,
        /// differing only in which delegate field of the sink helper they set and compare.
        /// </summary>
        public event IActiveFormXEvents_OnActivateEventHandler OnActivate {
            add {
                // Locks on this instance, the same lock every accessor uses, because all events
                // share the connection point and helper list; without it, a concurrent add and
                // remove on different events could race on Init or on the last-helper reset.
                System.Threading.Monitor.Enter(this);
                try {
                    // First add after construction, or after the last remove: look the connection
                    // point up again.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    // A fresh helper per handler, even for a handler already added, so adding the
                    // same delegate twice gives two registrations and needs two removes.
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    // Advise registers the helper as a sink with the COM object and returns the
                    // cookie needed later to unregister exactly this helper; if it throws, the
                    // helper never reaches the list.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    // Kept on the helper itself, because remove finds the helper by its delegate
                    // and needs this cookie for Unadvise.
                    helper.m_dwCookie = cookie;
                    // Only this event's delegate field is set here; the remove accessors of other
                    // events compare only their own field, so they never match this helper.
                    helper.m_OnActivateDelegate = value;
                    // List position matters only as search order: remove takes the first match.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    // Released in finally so that an exception from Init or Advise does not leave
                    // the instance locked.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Does nothing when there are no helpers or none holds an equal delegate, so removing
            // a handler that was never added has no effect.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    // Null means no subscription is live on any event, either because none was
                    // added or because the last one was removed.
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        // The loop leaves with break right after the single RemoveAt, so reading
                        // the count only once never lets it index past the shortened list.
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate Equals compares target and method, so a new delegate built
                            // from the same method on the same object matches; helpers added by
                            // other events have this field unset and are skipped by the null
                            // check.
                            if (((helper.m_OnActivateDelegate != null) 
                                        && helper.m_OnActivateDelegate.Equals(value))) {
                                // Example: OnClick handler A and then OnPaint handler B were
                                // added, so the list holds two helpers; removing A finds it at
                                // index 0 with count 2, drops it and unadvises its cookie, and
                                // keeps the connection point for B.
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unregisters only this helper's cookie; the other helpers stay
                                // advised.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the size before RemoveAt, so 1 means the list is now
                                // empty. Continuing the example, removing B sees count 1, so after
                                // its Unadvise the connection point is released and both fields
                                // are nulled, and the next add calls Init again.
                                if ((count <= 1)) {
                                    // Drops the runtime's reference to the connection point now
                                    // rather than waiting for garbage collection.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Nulling the list as well makes later removes exit at the
                                    // null check until an add runs Init.
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first matching helper is removed per call, matching the
                                // one helper that each add created.
                                break;
                            }
                        }
                    }
                }
                finally {
                    // Always releases the lock taken at the start of remove, including when
                    // Unadvise throws.
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnClick follows the OnActivate pattern; its helpers carry only the click delegate, and
        /// removing one releases the connection point if it was the last helper of any event.
        /// </summary>
        public event IActiveFormXEvents_OnClickEventHandler OnClick {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnClickDelegate != null) 
                                        && helper.m_OnClickDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnCreate uses the same pattern; a remove here can close the shared connection even when
        /// another event's add opened it.
        /// </summary>
        public event IActiveFormXEvents_OnCreateEventHandler OnCreate {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnCreateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnCreateDelegate != null) 
                                        && helper.m_OnCreateDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnDblClick uses the same pattern, keyed on the double-click delegate field.
        /// </summary>
        public event IActiveFormXEvents_OnDblClickEventHandler OnDblClick {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnDblClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnDblClickDelegate != null) 
                                        && helper.m_OnDblClickDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnDestroy uses the same lock, lazy Init, per-handler Advise and cookie, and first-match
        /// removal as the other events.
        /// </summary>
        public event IActiveFormXEvents_OnDestroyEventHandler OnDestroy {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnDestroyDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnDestroyDelegate != null) 
                                        && helper.m_OnDestroyDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnDeactivate uses the same pattern; because the list is shared, an OnActivate handler
        /// and an OnDeactivate handler each occupy their own helper and cookie.
        /// </summary>
        public event IActiveFormXEvents_OnDeactivateEventHandler OnDeactivate {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnDeactivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnDeactivateDelegate != null) 
                                        && helper.m_OnDeactivateDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnKeyPress uses the same pattern, keyed on the key-press delegate field.
        /// </summary>
        public event IActiveFormXEvents_OnKeyPressEventHandler OnKeyPress {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnKeyPressDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnKeyPressDelegate != null) 
                                        && helper.m_OnKeyPressDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnPaint uses the same pattern, keyed on the paint delegate field.
        /// </summary>
        public event IActiveFormXEvents_OnPaintEventHandler OnPaint {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnPaintDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnPaintDelegate != null) 
                                        && helper.m_OnPaintDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// OnConnected uses the same pattern, keyed on the connected delegate field.
        /// </summary>
        public event IActiveFormXEvents_OnConnectedEventHandler OnConnected {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IActiveFormXEvents_SinkHelper helper = new IActiveFormXEvents_SinkHelper();
                    int cookie;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnConnectedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            IActiveFormXEvents_SinkHelper helper = ((IActiveFormXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnConnectedDelegate != null) 
                                        && helper.m_OnConnectedDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Casting a COM object to IConnectionPointContainer makes the runtime query for that
        /// interface and throws InvalidCastException if the object lacks it; no connection point is
        /// looked up here, only on the first add.
        /// </summary>
        public IActiveFormXEvents_EventProvider(object pUnkCP) {
            this.m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnkCP));
        }
        
        /// <summary>
        /// Runs Finalize through reflection, since C# code cannot call Finalize directly, and then
        /// tells the garbage collector not to finalize the object later.
        /// </summary>
        public void Dispose() {
            // GetMethod finds the protected Finalize declared on Object, which needs both the
            // Instance and NonPublic flags; Invoke then calls it on this instance.
            typeof(object).GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Comes after the Finalize call, so the object is not queued for finalization a second
            // time.
            global::System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
