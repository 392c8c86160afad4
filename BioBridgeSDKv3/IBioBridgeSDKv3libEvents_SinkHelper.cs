/*
 * Receives the BioBridgeSDKv3 COM event callbacks by implementing IBioBridgeSDKv3libEvents and
 * forwards each one to a matching public delegate field. Every callback method checks its own
 * delegate and invokes it with the same arguments, so an event with no delegate assigned is
 * silently dropped. The delegates and m_dwCookie are public fields that outside code sets.
 */
namespace BioBridgeSDKv3 {
    using System.Runtime.InteropServices;


    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface, and FHidden
    /// hides the class in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IBioBridgeSDKv3libEvents_SinkHelper : IBioBridgeSDKv3libEvents {

        /// <summary>
        /// Each delegate field is read by exactly one callback method below; a null value turns
        /// that event into a no-op.
        /// </summary>
        public BioBridgeSDKv3.IBioBridgeSDKv3libEvents_OnConnectEventHandler m_OnConnectDelegate;

        public BioBridgeSDKv3.IBioBridgeSDKv3libEvents_OnAttTransactionEventHandler m_OnAttTransactionDelegate;

        public BioBridgeSDKv3.IBioBridgeSDKv3libEvents_OnDisConnectEventHandler m_OnDisConnectDelegate;

        public BioBridgeSDKv3.IBioBridgeSDKv3libEvents_OnDoorEventHandler m_OnDoorDelegate;

        public BioBridgeSDKv3.IBioBridgeSDKv3libEvents_OnFingerEventHandler m_OnFingerDelegate;

        public BioBridgeSDKv3.IBioBridgeSDKv3libEvents_OnAlarmEventHandler m_OnAlarmDelegate;

        public BioBridgeSDKv3.IBioBridgeSDKv3libEvents_OnAttTransactionExEventHandler m_OnAttTransactionExDelegate;

        /// <summary>
        /// Set to zero at construction and not read or written anywhere else in this class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Being internal, instances can only be created inside this assembly, and each starts with
        /// every delegate null.
        /// </summary>
        internal IBioBridgeSDKv3libEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnConnectDelegate = null;
            this.m_OnAttTransactionDelegate = null;
            this.m_OnDisConnectDelegate = null;
            this.m_OnDoorDelegate = null;
            this.m_OnFingerDelegate = null;
            this.m_OnAlarmDelegate = null;
            this.m_OnAttTransactionExDelegate = null;
        }

        public void OnConnect() {
            if ((this.m_OnConnectDelegate != null)) {
                this.m_OnConnectDelegate();
            }

            return;
        }

        /// <summary>
        /// The date and time arrive as separate integers and are passed on unchanged, with no range
        /// checks.
        /// </summary>
        public void OnAttTransaction(
                string enrollNumber, int isInvalid, int attState, int verifyMethod, int year, 
                int month, int day, int hour, int minute, int second, int workCode) {
            if ((this.m_OnAttTransactionDelegate != null)) {
                this.m_OnAttTransactionDelegate(enrollNumber, isInvalid, attState, verifyMethod, year, month, day, hour, minute, second, workCode);
            }

            return;
        }

        public void OnDisConnect() {
            if ((this.m_OnDisConnectDelegate != null)) {
                this.m_OnDisConnectDelegate();
            }

            return;
        }

        public void OnDoor(int eventType) {
            if ((this.m_OnDoorDelegate != null)) {
                this.m_OnDoorDelegate(eventType);
            }

            return;
        }

        public void OnFinger() {
            if ((this.m_OnFingerDelegate != null)) {
                this.m_OnFingerDelegate();
            }

            return;
        }

        public void OnAlarm(int alarmType, int enrollNumber, int verified) {
            if ((this.m_OnAlarmDelegate != null)) {
                this.m_OnAlarmDelegate(alarmType, enrollNumber, verified);
            }

            return;
        }

        /// <summary>
        /// The signature matches OnAttTransaction, but this routes to a separate delegate, so
        /// assigning one handler does not also receive the other event.
        /// </summary>
        public void OnAttTransactionEx(
                string enrollNumber, int isInvalid, int attState, int verifyMethod, int year, 
                int month, int day, int hour, int minute, int second, int workCode) {
            if ((this.m_OnAttTransactionExDelegate != null)) {
                this.m_OnAttTransactionExDelegate(enrollNumber, isInvalid, attState, verifyMethod, year, month, day, hour, minute, second, workCode);
            }

            return;
        }
    }
}
