/*
 * Receives callbacks from the BioBridgeSDKv3 COM event interface and turns each into a .NET event
 * on the owning AxBioBridgeSDKv3lib. Each callback packs its arguments into an event-args object,
 * or a plain System.EventArgs when it has none, and passes it to the parent's matching RaiseOn
 * method. The parent is given as the sender, so handlers see the control rather than this object.
 */
namespace AxBioBridgeSDKv3
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface, not a generated
    /// class interface.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxBioBridgeSDKv3libEventMulticaster : BioBridgeSDKv3.IBioBridgeSDKv3libEvents {
        /// <summary>
        /// Every callback forwards through this reference, which is set once in the constructor and
        /// never reassigned.
        /// </summary>
        private AxBioBridgeSDKv3lib parent;

        public AxBioBridgeSDKv3libEventMulticaster(AxBioBridgeSDKv3lib parent) {
            this.parent = parent;
        }

        public virtual void OnConnect() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnect(parent, e);
        }
        
        /// <summary>
        /// The date and time arrive as separate integers and are passed on unchanged, in the same
        /// order.
        /// </summary>
        public virtual void OnAttTransaction(string enrollNo, int isInValid, int attState, int verifyMode, int year, int month, int day, int hour, int minute, int second, int workCode) {
            IBioBridgeSDKv3libEvents_OnAttTransactionEvent e = new IBioBridgeSDKv3libEvents_OnAttTransactionEvent(enrollNo, isInValid, attState, verifyMode, year, month, day, hour, minute, second, workCode);
            parent.RaiseOnOnAttTransaction(parent, e);
        }
        
        public virtual void OnDisConnect() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDisConnect(parent, e);
        }
        
        public virtual void OnDoor(int eventType) {
            IBioBridgeSDKv3libEvents_OnDoorEvent e = new IBioBridgeSDKv3libEvents_OnDoorEvent(eventType);
            parent.RaiseOnOnDoor(parent, e);
        }
        
        public virtual void OnFinger() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnFinger(parent, e);
        }
        
        public virtual void OnAlarm(int alarmType, int enrollNo, int verified) {
            IBioBridgeSDKv3libEvents_OnAlarmEvent e = new IBioBridgeSDKv3libEvents_OnAlarmEvent(alarmType, enrollNo, verified);
            parent.RaiseOnOnAlarm(parent, e);
        }
        
        /// <summary>
        /// Takes the same arguments as OnAttTransaction but raises its own, separate event.
        /// </summary>
        public virtual void OnAttTransactionEx(string enrollNo, int isInValid, int attState, int verifyMode, int year, int month, int day, int hour, int minute, int second, int workCode) {
            IBioBridgeSDKv3libEvents_OnAttTransactionExEvent e = new IBioBridgeSDKv3libEvents_OnAttTransactionExEvent(enrollNo, isInValid, attState, verifyMode, year, month, day, hour, minute, second, workCode);
            parent.RaiseOnOnAttTransactionEx(parent, e);
        }
    }
}
