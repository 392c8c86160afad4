// Drives the control against the terminal stand-in in stubs/: connects over TCP/IP, enrolls two
// users, has the terminal verify one enrolled and one unknown number, and reads the log back.
namespace Example
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AxBioBridgeSDKv3;
    using BioBridgeSDKv3.Stubs;

    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 4370;

            // As a form's InitializeComponent creates the control.
            var form = new Form();
            var control = new AxBioBridgeSDKv3lib();
            ((ISupportInitialize)control).BeginInit();
            control.Name = "axBioBridgeSDKv3lib1";
            form.Controls.Add(control);
            ((ISupportInitialize)control).EndInit();

            var terminal = new Terminal();
            // Hands the control the Terminal as its ActiveX object before any call goes through
            // it. The cookie it returns is kept for Detach at the end.
            int cookie = ActiveXHost.Attach(control, terminal);
            // The handlers go on before Connect_TCPIP, because connecting raises OnConnect.
            control.OnConnect += (sender, e) => Console.WriteLine("OnConnect");
            control.OnAttTransaction += (sender, e) => Console.WriteLine(
                "OnAttTransaction: {0} {1} at {2:D4}-{3:D2}-{4:D2} {5:D2}:{6:D2}:{7:D2}",
                e.enrollNo, e.isInValid == 0 ? "valid" : "invalid", e.year, e.month, e.day, e.hour, e.minute, e.second);

            // The last argument, 0, must equal the terminal's comm key, which a new Terminal
            // leaves at 0; otherwise the call returns 0 and every later call returns 0 too.
            Console.WriteLine("Connect_TCPIP {0}:{1} -> {2}", address, port, control.Connect_TCPIP("", 1, address, port, 0));
            Console.WriteLine("SSR_SetUserInfo 1001 -> {0}", control.SSR_SetUserInfo("1001", "Ann", "", 0, true));
            Console.WriteLine("SSR_SetUserInfo 1002 -> {0}", control.SSR_SetUserInfo("1002", "Bob", "", 0, true));
            // 1001 is enrolled, so its punch is logged and reported as valid. 9999 is not
            // enrolled, so it becomes an error card, is reported as invalid, and never reaches the
            // log.
            terminal.Verify("1001", 1, 0, 0);
            terminal.Verify("9999", 1, 0, 0);

            int count = 0;
            // Arguments are evaluated left to right, so count is read after ReadGeneralLog has
            // filled it. The result is 1 record, from the 1001 punch.
            Console.WriteLine("ReadGeneralLog -> {0}, {1} record(s)", control.ReadGeneralLog(ref count), count);
            string enrollNo = "";
            int year = 0, month = 0, day = 0, hour = 0, minute = 0, second = 0, verifyMode = 0, inOutMode = 0, workCode = 0;
            // Each call moves on by one record; after the last record it returns 0 and the loop
            // ends.
            while (control.SSR_GetGeneralLog(ref enrollNo, ref year, ref month, ref day, ref hour, ref minute, ref second, ref verifyMode, ref inOutMode, ref workCode) == 1)
            {
                Console.WriteLine("SSR_GetGeneralLog: {0} at {1:D4}-{2:D2}-{3:D2} {4:D2}:{5:D2}:{6:D2}, verify mode {7}", enrollNo, year, month, day, hour, minute, second, verifyMode);
            }
            Console.WriteLine("Disconnect -> {0}", control.Disconnect());

            // Must come before form.Dispose, which disposes the control along with the form.
            ActiveXHost.Detach(control, cookie);
            form.Dispose();
            return 0;
        }
    }
}
