/*
 * Carries the terminal's event callbacks to .NET handlers. Each callback gets a delegate type and
 * an argument class. The argument class's constructor copies every parameter unchanged into the
 * public field of the same name, so handlers read e.enrollNo, e.year and so on directly. The Ex
 * argument class derives from the attendance one and adds nothing, but it still has its own
 * delegate type.
 */
namespace AxBioBridgeSDKv3
{
    public delegate void IBioBridgeSDKv3libEvents_OnAttTransactionEventHandler(object sender, IBioBridgeSDKv3libEvents_OnAttTransactionEvent e);

    /// <summary>
    /// The arguments of the terminal's OnAttTransaction callback, as the multicaster received them.
    /// </summary>
    public class IBioBridgeSDKv3libEvents_OnAttTransactionEvent
    {
        public string enrollNo;
        /// <summary>
        /// The example reads 0 here as a valid punch and any other value as invalid.
        /// </summary>
        public int isInValid;
        public int attState;
        public int verifyMode;
        /// <summary>
        /// The transaction time arrives as six separate ints rather than one DateTime. The example
        /// prints them zero-padded with D4 and D2.
        /// </summary>
        public int year;
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;
        public int workCode;

        public IBioBridgeSDKv3libEvents_OnAttTransactionEvent(string enrollNo, int isInValid, int attState, int verifyMode, int year, int month, int day, int hour, int minute, int second, int workCode)
        {
            this.enrollNo = enrollNo;
            this.isInValid = isInValid;
            this.attState = attState;
            this.verifyMode = verifyMode;
            this.year = year;
            this.month = month;
            this.day = day;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.workCode = workCode;
        }
    }

    public delegate void IBioBridgeSDKv3libEvents_OnDoorEventHandler(object sender, IBioBridgeSDKv3libEvents_OnDoorEvent e);

    /// <summary>
    /// The arguments of the terminal's OnDoor callback, as the multicaster received them.
    /// </summary>
    public class IBioBridgeSDKv3libEvents_OnDoorEvent
    {
        public int eventType;

        public IBioBridgeSDKv3libEvents_OnDoorEvent(int eventType)
        {
            this.eventType = eventType;
        }
    }

    public delegate void IBioBridgeSDKv3libEvents_OnAlarmEventHandler(object sender, IBioBridgeSDKv3libEvents_OnAlarmEvent e);

    /// <summary>
    /// The arguments of the terminal's OnAlarm callback, as the multicaster received them.
    /// </summary>
    public class IBioBridgeSDKv3libEvents_OnAlarmEvent
    {
        public int alarmType;
        /// <summary>
        /// Unlike the attendance events, the enroll number here is an int, not a string. Code
        /// matching alarms to attendance records has to convert one side.
        /// </summary>
        public int enrollNo;
        public int verified;

        public IBioBridgeSDKv3libEvents_OnAlarmEvent(int alarmType, int enrollNo, int verified)
        {
            this.alarmType = alarmType;
            this.enrollNo = enrollNo;
            this.verified = verified;
        }
    }

    public delegate void IBioBridgeSDKv3libEvents_OnAttTransactionExEventHandler(object sender, IBioBridgeSDKv3libEvents_OnAttTransactionExEvent e);

    /// <summary>
    /// The arguments of the terminal's OnAttTransactionEx callback, the same as OnAttTransaction's.
    /// </summary>
    public class IBioBridgeSDKv3libEvents_OnAttTransactionExEvent : IBioBridgeSDKv3libEvents_OnAttTransactionEvent
    {
        /// <summary>
        /// Forwards every argument to the base in the same order, so an Ex argument is also an
        /// OnAttTransactionEvent and exposes the same fields.
        /// </summary>
        public IBioBridgeSDKv3libEvents_OnAttTransactionExEvent(string enrollNo, int isInValid, int attState, int verifyMode, int year, int month, int day, int hour, int minute, int second, int workCode)
            : base(enrollNo, isInValid, attState, verifyMode, year, month, day, hour, minute, second, workCode)
        {
        }
    }
}
