/*
 * Adapts a COM connection-point event source to .NET events. Each handler added to one of the
 * seven events gets its own sink helper, which is advised on the connection point for the events
 * interface and kept in a list together with its cookie. The connection point is looked up on the
 * first subscription. It is released again when the last helper is removed or when the provider is
 * disposed. Removal finds the helper by comparing the delegate stored for that event, unadvises it
 * by cookie and drops it from the list. A lock on the instance serializes all of these steps.
 */
#pragma warning disable 1591

namespace BioBridgeSDKv3
{
    internal sealed class IBioBridgeSDKv3libEvents_EventProvider : IBioBridgeSDKv3libEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Raw bytes of the events interface id; Init turns them into a Guid to look up the
        /// connection point.
        /// </summary>
        private static readonly byte[] EventsInterfaceId = new byte[]
        {
            119, 44, 105, 30, 63, 77, 117, 68, 131, 253, 133, 216, 174, 195, 28, 188
        };

        /// <summary>
        /// Set by casting the source object in the constructor, so a source that does not implement
        /// the container interface makes construction throw InvalidCastException.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per subscribed handler, in subscription order. It is null before the
        /// first subscription and after the last removal or Cleanup.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        public IBioBridgeSDKv3libEvents_EventProvider(object source)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
        }

        /// <summary>
        /// Called only from AddSink when no connection point is held. Along with the lookup, it
        /// replaces the helper list with an empty one.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            global::System.Guid interfaceId = new global::System.Guid(EventsInterfaceId);
            m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        private void AddSink(global::System.Action<IBioBridgeSDKv3libEvents_SinkHelper> attach)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IBioBridgeSDKv3libEvents_SinkHelper helper = new IBioBridgeSDKv3libEvents_SinkHelper();
                int cookie = 0;
                // Advise hands back a cookie identifying this subscription, which is stored on the
                // helper because Unadvise needs it later.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The handler is attached and the helper listed only after Advise returns, so an
                // Advise that throws leaves the list unchanged.
                attach(helper);
                m_aEventSinkHelpers.Add(helper);
            }
        }

        private void RemoveSink(global::System.Func<IBioBridgeSDKv3libEvents_SinkHelper, global::System.Delegate> select, global::System.Delegate handler)
        {
            lock (this)
            {
                // Covers removal before any handler was added and removal after the last helper or
                // Cleanup cleared the list.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                // count is read before removal, so a value of 1 means the list has just become
                // empty.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    IBioBridgeSDKv3libEvents_SinkHelper helper = (IBioBridgeSDKv3libEvents_SinkHelper)m_aEventSinkHelpers[index];
                    global::System.Delegate current = select(helper);
                    // Helpers without a handler for this event are skipped. Only the first match
                    // is removed, so a handler added twice needs two removals.
                    if (current != null && current.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With no helpers left, the connection point is released and both fields
                        // are cleared, so the next AddSink runs Init again.
                        if (count <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public event IBioBridgeSDKv3libEvents_OnConnectEventHandler OnConnect
        {
            // Each add creates a separate helper and Advise call, even for a handler already
            // added.
            add { AddSink(helper => helper.m_OnConnectDelegate = value); }
            remove { RemoveSink(helper => helper.m_OnConnectDelegate, value); }
        }

        public event IBioBridgeSDKv3libEvents_OnAttTransactionEventHandler OnAttTransaction
        {
            add { AddSink(helper => helper.m_OnAttTransactionDelegate = value); }
            remove { RemoveSink(helper => helper.m_OnAttTransactionDelegate, value); }
        }

        public event IBioBridgeSDKv3libEvents_OnDisConnectEventHandler OnDisConnect
        {
            add { AddSink(helper => helper.m_OnDisConnectDelegate = value); }
            remove { RemoveSink(helper => helper.m_OnDisConnectDelegate, value); }
        }

        public event IBioBridgeSDKv3libEvents_OnDoorEventHandler OnDoor
        {
            add { AddSink(helper => helper.m_OnDoorDelegate = value); }
            remove { RemoveSink(helper => helper.m_OnDoorDelegate, value); }
        }

        public event IBioBridgeSDKv3libEvents_OnFingerEventHandler OnFinger
        {
            add { AddSink(helper => helper.m_OnFingerDelegate = value); }
            remove { RemoveSink(helper => helper.m_OnFingerDelegate, value); }
        }

        public event IBioBridgeSDKv3libEvents_OnAlarmEventHandler OnAlarm
        {
            add { AddSink(helper => helper.m_OnAlarmDelegate = value); }
            remove { RemoveSink(helper => helper.m_OnAlarmDelegate, value); }
        }

        public event IBioBridgeSDKv3libEvents_OnAttTransactionExEventHandler OnAttTransactionEx
        {
            add { AddSink(helper => helper.m_OnAttTransactionExDelegate = value); }
            remove { RemoveSink(helper => helper.m_OnAttTransactionExDelegate, value); }
        }

        private void Cleanup()
        {
            lock (this)
            {
                // Returns at once when no subscription is active, which is also the path a second
                // Dispose call takes.
                if (m_ConnectionPoint == null)
                {
                    return;
                }

                // Every sink still advised is detached by its cookie before the connection point
                // is released. Teardown never throws, and both fields are reset either way.
                try
                {
                    foreach (IBioBridgeSDKv3libEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (global::System.Exception)
                {
                }
                finally
                {
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose()
        {
            // Unadvises and releases everything still subscribed. Handlers added afterwards start
            // a fresh connection through Init.
            Cleanup();
            global::System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
