/*
 * Connects .NET event handlers to a COM connection point for five update and download
 * notifications. Each add method lazily calls Init on first use, registers a new
 * _IUpdateEvents_SinkHelper with Advise and keeps it in a shared list with its cookie and the one
 * delegate it carries. Each remove method finds the first helper holding an equal delegate for
 * that event, unregisters it with Unadvise, and releases the connection point when that was the
 * last helper, so a later add runs Init again. The connection point and helper list are shared by
 * all five event pairs and are only touched inside lock(this).
 */
namespace AgentWrapper
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    sealed partial class _IUpdateEvents_EventProvider : AgentWrapper._IUpdateEvents_Event , IDisposable
    {    
        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point.
        /// </summary>
        UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per active subscription across all five events. It is null before the first
        /// add and again after the last subscription is removed, which is why each remove method
        /// checks it before looping.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not currently connected; each add method uses this to decide whether Init
        /// must run first.
        /// </summary>
        UCOMIConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Only called while m_ConnectionPoint is null, so replacing the helper list with a new
        /// empty one cannot drop live subscriptions.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint tmpConnectionPoint;
            // Interface identifier passed by reference to FindConnectionPoint; its bytes are taken
            // as given.
            System.Guid tmpIID = new Guid(new byte[] { 0x6d, 0x67, 0xd2, 0x6b, 0xc5, 0x70, 0xf0, 0x45, 0xa1, 0x1d, 0xb0, 0x8a, 0x54, 0xd3, 0xfa, 0xd7 });

            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = (UCOMIConnectionPoint) tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public void add_OnUpdateComplete(_IUpdateEvents_OnUpdateCompleteEventHandler _OnUpdateCompleteDelegate)
        { 
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // Every subscription gets its own helper, so adding the same delegate twice
                // creates two helpers and two Advise registrations.
                _IUpdateEvents_SinkHelper tmpSinkHelper = new _IUpdateEvents_SinkHelper();
                int tmpCookie;
                // Advise hands back a cookie identifying this registration; it is stored on the
                // helper because Unadvise needs it at removal.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);          
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnUpdateCompleteDelegate = _OnUpdateCompleteDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        } 

        public void remove_OnUpdateComplete(_IUpdateEvents_OnUpdateCompleteEventHandler _OnUpdateCompleteDelegate)
        { 
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                // Taken before RemoveAt, so a value of 1 means the list is empty after this
                // removal. Example: with helpers [A, B], removing A sees 2 and keeps the
                // connection; removing B later sees 1 and releases it.
                int helperCounts = m_aEventSinkHelpers.Count;

                // Helpers for the other four events have a null field for this event and are
                // skipped by the null check below. The loop breaks at the first match, so one call
                // undoes one add; an unmatched delegate leaves everything unchanged.
                for (int index = 0; index < m_aEventSinkHelpers.Count; index++)
                {
                    _IUpdateEvents_SinkHelper tmpSinkHelper = (_IUpdateEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (tmpSinkHelper.m_OnUpdateCompleteDelegate != null &&
                         tmpSinkHelper.m_OnUpdateCompleteDelegate.Equals(_OnUpdateCompleteDelegate) == true)
                    {
                        // Removing the entry before breaking out of the loop keeps the index
                        // valid, since iteration stops immediately afterwards.
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // Releasing the connection point and nulling both fields returns the
                        // object to its initial state, so the next add for any event calls Init
                        // again.
                        if (helperCounts == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as add_OnUpdateComplete, storing the delegate in the helper's begin-update
        /// field.
        /// </summary>
        public void add_OnUpdateBegin(_IUpdateEvents_OnUpdateBeginEventHandler _OnUpdateBeginDelegate)
        { 
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IUpdateEvents_SinkHelper tmpSinkHelper = new _IUpdateEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);          
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnUpdateBeginDelegate = _OnUpdateBeginDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        } 

        /// <summary>
        /// Same matching and release rules as remove_OnUpdateComplete, comparing only the
        /// begin-update field.
        /// </summary>
        public void remove_OnUpdateBegin(_IUpdateEvents_OnUpdateBeginEventHandler _OnUpdateBeginDelegate)
        { 
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int helperCounts = m_aEventSinkHelpers.Count;

                for (int index = 0; index < m_aEventSinkHelpers.Count; index++)
                {
                    _IUpdateEvents_SinkHelper tmpSinkHelper = (_IUpdateEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (tmpSinkHelper.m_OnUpdateBeginDelegate != null &&
                         tmpSinkHelper.m_OnUpdateBeginDelegate.Equals(_OnUpdateBeginDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // Counts helpers of every event, so the connection point stays while any
                        // other event still has a subscriber.
                        if (helperCounts == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Shares the single connection point and helper list with the other events; only the
        /// delegate field set differs.
        /// </summary>
        public void add_OnDownloadComplete(_IUpdateEvents_OnDownloadCompleteEventHandler _OnDownloadCompleteDelegate)
        { 
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IUpdateEvents_SinkHelper tmpSinkHelper = new _IUpdateEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);          
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnDownloadCompleteDelegate = _OnDownloadCompleteDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        } 

        /// <summary>
        /// If m_aEventSinkHelpers is null there is nothing registered, so the call returns without
        /// touching the connection point.
        /// </summary>
        public void remove_OnDownloadComplete(_IUpdateEvents_OnDownloadCompleteEventHandler _OnDownloadCompleteDelegate)
        { 
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int helperCounts = m_aEventSinkHelpers.Count;

                for (int index = 0; index < m_aEventSinkHelpers.Count; index++)
                {
                    _IUpdateEvents_SinkHelper tmpSinkHelper = (_IUpdateEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (tmpSinkHelper.m_OnDownloadCompleteDelegate != null &&
                         tmpSinkHelper.m_OnDownloadCompleteDelegate.Equals(_OnDownloadCompleteDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // Count was captured before RemoveAt, so 1 here means this was the last
                        // subscription of any kind.
                        if (helperCounts == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Lazily connects on first subscription, then records the cookie and the progress delegate
        /// on a fresh helper.
        /// </summary>
        public void add_OnProgressChanged(_IUpdateEvents_OnProgressChangedEventHandler _OnProgressChangedDelegate)
        { 
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IUpdateEvents_SinkHelper tmpSinkHelper = new _IUpdateEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);          
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnProgressChangedDelegate = _OnProgressChangedDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        } 

        /// <summary>
        /// Only helpers whose progress field equals the given delegate match; the first one found
        /// is removed and unadvised.
        /// </summary>
        public void remove_OnProgressChanged(_IUpdateEvents_OnProgressChangedEventHandler _OnProgressChangedDelegate)
        { 
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int helperCounts = m_aEventSinkHelpers.Count;

                for (int index = 0; index < m_aEventSinkHelpers.Count; index++)
                {
                    _IUpdateEvents_SinkHelper tmpSinkHelper = (_IUpdateEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (tmpSinkHelper.m_OnProgressChangedDelegate != null &&
                         tmpSinkHelper.m_OnProgressChangedDelegate.Equals(_OnProgressChangedDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        if (helperCounts == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same add pattern; a helper carries exactly one delegate, so this subscription's helper
        /// ignores the other events' fields.
        /// </summary>
        public void add_OnDownloadBegin(_IUpdateEvents_OnDownloadBeginEventHandler _OnDownloadBeginDelegate)
        { 
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IUpdateEvents_SinkHelper tmpSinkHelper = new _IUpdateEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);          
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnDownloadBeginDelegate = _OnDownloadBeginDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        } 

        /// <summary>
        /// Same removal pattern; when the list held a single helper before removal, the connection
        /// point is released and both fields are reset to null.
        /// </summary>
        public void remove_OnDownloadBegin(_IUpdateEvents_OnDownloadBeginEventHandler _OnDownloadBeginDelegate)
        { 
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int helperCounts = m_aEventSinkHelpers.Count;

                for (int index = 0; index < m_aEventSinkHelpers.Count; index++)
                {
                    _IUpdateEvents_SinkHelper tmpSinkHelper = (_IUpdateEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (tmpSinkHelper.m_OnDownloadBeginDelegate != null &&
                         tmpSinkHelper.m_OnDownloadBeginDelegate.Equals(_OnDownloadBeginDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        if (helperCounts == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Only stores the container; the cast throws InvalidCastException if the object does not
        /// implement the container interface, and no connection point is requested until the first
        /// add.
        /// </summary>
        public _IUpdateEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }
        public void Dispose()
        {
            // Looks up the non-public instance method named Finalize by reflection and invokes it
            // directly, then the next call stops the runtime from running finalization again for
            // this object.
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);  // finalizer calls all necessary cleanup
            System.GC.SuppressFinalize(this);  // supress finalization
        }
    }
}
