/*
 * Runs each control feature through HostedTest's Control against its Terminal. Most tests make a
 * set call, then a get call whose values are compared, and check that lookups of deleted or
 * unknown data return 0. Terminal actions such as Verify, DoorEvent and Alarm are checked for the
 * control events they raise. Calls that fill a list, such as ReadAllUserInfo or ReadGeneralLog,
 * are followed by a loop over the matching get call until it stops returning 1. Tests that touch
 * files use a temporary folder per instance, made in the constructor and deleted with its contents
 * in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace BioBridgeSDKv3.Tests
{
    /// <summary>
    /// The control's features, one test each, run through the control against the terminal stand-in.
    /// </summary>
    public class FeatureTests : HostedTest
    {
        /// <summary>
        /// A new GUID in "N" form (32 hex digits, no hyphens) gives each test instance its own
        /// folder, so tests writing the same file names never share files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FeatureTests()
        {
            Directory.CreateDirectory(folder);
        }

        private string InFolder(string name) => Path.Combine(folder, name);

        public override void Dispose()
        {
            base.Dispose();
            // The delete is recursive, so subfolders such as the "out" folder made by the picture
            // test go too; it runs after the base cleanup.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Connect_and_disconnect_raise_their_events_and_need_the_comm_key()
        {
            var raised = new List<string>();
            Control.OnConnect += (sender, e) => raised.Add("connect");
            Control.OnDisConnect += (sender, e) => raised.Add("disconnect");
            Connect();
            // The comm key is set while connected, so from here on a connection must present 1234.
            Succeeds(Control.SetDeviceCommKey(1234));
            Succeeds(Control.Disconnect());
            // Connecting with key 0 fails with 0 and raises no OnConnect, which is why the
            // expected list holds only two connects.
            Assert.Equal(0, Control.Connect_COMM("", 1, 1, 115200, 0));
            // The right key works over a different transport, so the key belongs to the terminal
            // and not to TCP/IP.
            Succeeds(Control.Connect_USB("", 1, 1234));
            Assert.Equal(new[] { "connect", "disconnect", "connect" }, raised);
        }

        [Fact]
        public void Properties_are_read_back()
        {
            Control.VC = "vc"; Control.SN = "sn"; Control.MAC = "00:17:61"; Control.DC = "dc"; Control.DN = "dn"; Control.PF = "pf";
            Control.Finger10 = 1; Control.cardNo = 2; Control.Reserved = 3; Control.FaceBlockSize = 4; Control.FMM = 5; Control.SSR_UserFile = 6;
            // Each property returns exactly the value assigned, strings and integers alike.
            Assert.Equal(new object[] { "vc", "sn", "00:17:61", "dc", "dn", "pf", 1, 2, 3, 4, 5, 6 },
                new object[] { Control.VC, Control.SN, Control.MAC, Control.DC, Control.DN, Control.PF, Control.Finger10, Control.cardNo, Control.Reserved, Control.FaceBlockSize, Control.FMM, Control.SSR_UserFile });
        }

        [Fact]
        public void Identity_and_status_come_from_the_terminal()
        {
            // These Terminal values are set before Connect, and the control's getters below must
            // return them unchanged.
            Terminal.Firmware = "2.5"; Terminal.SdkVersion = "3.1"; Terminal.Platform = "p"; Terminal.DeviceId = "7"; Terminal.EncodingCode = "GB2312";
            Terminal.SysOptions["~Option"] = "on";
            Terminal.DeviceInfo[2] = 40;
            string firmware = "", sdk = "", platform = "", id = "", encoding = "", option = "";
            int info = 0, users = 0, admins = 0;
            Connect();
            Control.SSR_SetUserInfo("1", "Ann", "", 14, true);
            Control.SSR_SetUserInfo("2", "Bob", "", 0, true);
            Succeeds(Control.GetFirmwareVersion(ref firmware));
            Succeeds(Control.GetSDKVersion(ref sdk, 0));
            Succeeds(Control.GetPlatform(ref platform));
            Succeeds(Control.GetDeviceID(ref id));
            Succeeds(Control.GetEncodingCode(ref encoding));
            Succeeds(Control.GetSysOption("~Option", ref option));
            Succeeds(Control.GetDeviceInfo(2, ref info));
            Succeeds(Control.IsTFT());
            // Status 1 counts both users (2); status 2 counts only Ann, the one user with a
            // nonzero privilege (14), so it gives 1.
            Succeeds(Control.GetDeviceStatus(1, ref users));
            Succeeds(Control.GetDeviceStatus(2, ref admins));
            Assert.Equal(new object[] { "2.5", "3.1", "p", "7", "GB2312", "on", 40, 2, 1 }, new object[] { firmware, sdk, platform, id, encoding, option, info, users, admins });
            // An option key absent from SysOptions makes GetSysOption return 0.
            Assert.Equal(0, Control.GetSysOption("~None", ref option));
        }

        [Fact]
        public void The_clock_is_set_and_read()
        {
            Connect();
            int year = 0, month = 0, day = 0, hour = 0, minute = 0, second = 0;
            Succeeds(Control.SetDeviceTime(2024, 3, 5, 14, 7, 9));
            Succeeds(Control.GetDeviceTime(ref year, ref month, ref day, ref hour, ref minute, ref second));
            // The window lets the read-back be up to two seconds after the set time, 14:07:09 to
            // 14:07:11.
            Assert.InRange(new DateTime(year, month, day, hour, minute, second), new DateTime(2024, 3, 5, 14, 7, 9), new DateTime(2024, 3, 5, 14, 7, 11));
            // Sets the terminal to the computer's local clock; the check below allows two seconds
            // between that and the read, with DateTime.Now taken after the read.
            Succeeds(Control.SetDeviceTimeLocal());
            Succeeds(Control.GetDeviceTime(ref year, ref month, ref day, ref hour, ref minute, ref second));
            Assert.InRange(new DateTime(year, month, day, hour, minute, second), DateTime.Now.AddSeconds(-2), DateTime.Now);
        }

        [Fact]
        public void Device_control_batches_schedules_and_verification()
        {
            int verified = 0, hour = 0, minute = 0;
            // Counts OnAttTransaction events, to show which Verify calls get through while the
            // device is disabled.
            Control.OnAttTransaction += (sender, e) => verified++;
            Connect();
            Succeeds(Control.SetPowerOn(7, 30));
            Succeeds(Control.SetPowerOff(22, 5));
            // Power-off is read first, so the check does not depend on power-on and power-off
            // sharing storage.
            Succeeds(Control.GetPowerOff(ref hour, ref minute));
            Assert.Equal(new[] { 22, 5 }, new[] { hour, minute });
            Succeeds(Control.GetPowerOn(ref hour, ref minute));
            Assert.Equal(new[] { 7, 30 }, new[] { hour, minute });
            Succeeds(Control.SetSleep(1, 2));
            Succeeds(Control.GetSleep(ref hour, ref minute));
            Assert.Equal(new[] { 1, 2 }, new[] { hour, minute });
            Succeeds(Control.SetLastCount(3));
            Succeeds(Control.UnlockDoor(5));
            Succeeds(Control.TurnOffAlarm());

            string name = "", password = "";
            int privilege = 0;
            bool enabled = false;
            Succeeds(Control.BeginBatchUpdate());
            Succeeds(Control.SSR_SetUserInfo("1", "Ann", "", 0, true));
            // Inside a batch the write reports success, but the user cannot be read yet;
            // GetUserInfo returns 0.
            Assert.Equal(0, Control.SSR_GetUserInfo("1", ref name, ref password, ref privilege, ref enabled));
            Succeeds(Control.BatchUpdate());
            // BatchUpdate applies the pending write, and only then does the lookup succeed.
            Succeeds(Control.SSR_GetUserInfo("1", ref name, ref password, ref privilege, ref enabled));

            Succeeds(Control.DisableDevice());
            // While the device is disabled, a verification raises no attendance event.
            Terminal.Verify("1", 1, 0, 0);
            Succeeds(Control.EnableDevice());
            Terminal.Verify("1", 1, 0, 0);
            // A timed disable also blocks events, so of the three Verify calls only the one after
            // EnableDevice counts, giving 1.
            Succeeds(Control.DisableDeviceWithTimeout(60));
            Terminal.Verify("1", 1, 0, 0);
            Assert.Equal(1, verified);
            Succeeds(Control.RestartDevice());
            // The test expects EnableDevice to fail with 0 after RestartDevice.
            Assert.Equal(0, Control.EnableDevice());
        }

        [Fact]
        public void Network_settings_are_read_back()
        {
            string gateway = "", mask = "";
            Connect();
            Succeeds(Control.SetGateway("10.0.0.1"));
            Succeeds(Control.SetSubnetMask("255.255.0.0"));
            Succeeds(Control.GetGateway(ref gateway));
            Succeeds(Control.GetSubnetMask(ref mask));
            Assert.Equal(new[] { "10.0.0.1", "255.255.0.0" }, new[] { gateway, mask });
        }

        [Fact]
        public void Users_by_number()
        {
            Connect();
            Succeeds(Control.SetUserInfo(1, "Ann", "pw", 14, true));
            Succeeds(Control.SetUserInfo(2, "Bob", "", 0, false));
            string name = "", password = "", timezone = "";
            int privilege = 0, size = 0, enrollNo = 0, verType = 0, group = 0;
            bool enabled = false;
            Succeeds(Control.GetUserInfo(1, ref name, ref password, ref privilege, ref enabled));
            Assert.Equal(new object[] { "Ann", "pw", 14, true }, new object[] { name, password, privilege, enabled });
            Succeeds(Control.ReadAllUserInfo(ref size));
            Assert.Equal(2, size);
            var all = new List<object>();
            // GetAllUserInfo steps through the list filled by ReadAllUserInfo in enroll-number
            // order and returns something other than 1 when it is exhausted.
            while (Control.GetAllUserInfo(ref enrollNo, ref name, ref password, ref privilege, ref enabled) == 1)
            {
                all.Add(enrollNo + name + enabled);
            }
            Assert.Equal(new[] { "1AnnTrue", "2BobFalse" }, all);
            Succeeds(Control.SetUserVerType(2, 3));
            Succeeds(Control.SetUserGroup(2, 4));
            // The timezone string is stored and returned as given, with no parsing.
            Succeeds(Control.SetUserTimezone(2, "0001000200030"));
            Succeeds(Control.GetUserVerType(2, ref verType));
            Succeeds(Control.GetUserGroup(2, ref group));
            Succeeds(Control.GetUserTimezone(2, ref timezone));
            Assert.Equal(new object[] { 3, 4, "0001000200030" }, new object[] { verType, group, timezone });
            Succeeds(Control.DeleteUserData(1));
            // After DeleteUserData the number no longer resolves, so the lookup returns 0.
            Assert.Equal(0, Control.GetUserInfo(1, ref name, ref password, ref privilege, ref enabled));
        }

        [Fact]
        public void Users_by_string_id_share_the_table_with_numbers()
        {
            Connect();
            Succeeds(Control.SSR_SetUserInfo("A7", "Ann", "", 0, true));
            Succeeds(Control.SSR_SetUserInfo("12", "Bob", "", 3, true));
            string enrollNo = "", name = "", password = "";
            int privilege = 0, size = 0;
            bool enabled = false;
            // A user set by the string id "12" is found by the number 12, so both APIs share one
            // user table.
            Succeeds(Control.GetUserInfo(12, ref name, ref password, ref privilege, ref enabled));
            Assert.Equal("Bob", name);
            Succeeds(Control.SSR_GetUserInfo("A7", ref name, ref password, ref privilege, ref enabled));
            Assert.Equal("Ann", name);
            Succeeds(Control.ReadAllUserInfo(ref size));
            var all = new List<string>();
            while (Control.SSR_GetAllUserInfo(ref enrollNo, ref name, ref password, ref privilege, ref enabled) == 1)
            {
                all.Add(enrollNo + name);
            }
            // "12" is listed before "A7" although it was added second, because the ids come back
            // in ordinal string order: '1' is before 'A'.
            Assert.Equal(new[] { "12Bob", "A7Ann" }, all);
            Succeeds(Control.SSR_DeleteUserData("A7"));
            Assert.Equal(0, Control.SSR_GetUserInfo("A7", ref name, ref password, ref privilege, ref enabled));
        }

        [Fact]
        public void Cards_and_administrators()
        {
            Connect();
            string card = "", name = "", password = "";
            int adminCard = 0, privilege = 0;
            bool enabled = false;
            Succeeds(Control.SetCardNo("0012345"));
            // The card number keeps its leading zeros because it is stored as a string, unlike the
            // integer admin card number.
            Succeeds(Control.SetAdminCardNumber(99));
            Succeeds(Control.GetCardNo(ref card));
            Succeeds(Control.GetAdminCardNumber(ref adminCard));
            Assert.Equal(new object[] { "0012345", 99 }, new object[] { card, adminCard });
            Control.SSR_SetUserInfo("1", "Ann", "", 14, true);
            Control.SSR_SetUserInfo("2", "Bob", "", 3, true);
            // ClearAdministrator resets every privilege to 0 but keeps the users: Bob's privilege
            // 3 reads back as 0.
            Succeeds(Control.ClearAdministrator());
            Succeeds(Control.SSR_GetUserInfo("2", ref name, ref password, ref privilege, ref enabled));
            Assert.Equal(0, privilege);
            Succeeds(Control.ClearAllData());
            // ClearAllData removes the users themselves, so even Ann's lookup fails.
            Assert.Equal(0, Control.SSR_GetUserInfo("1", ref name, ref password, ref privilege, ref enabled));
        }

        [Fact]
        public void Fingerprint_templates()
        {
            Connect();
            string data = "";
            int size = 0;
            Succeeds(Control.SetUserTemplate(1, 0, "T10"));
            Succeeds(Control.SSR_SetUserTemplate("1", 6, "T16"));
            // A template stored by number 1 is read by string "1" and the other way round, keyed
            // by user and finger index.
            Succeeds(Control.SSR_GetUserTemplate("1", 0, ref data));
            Assert.Equal("T10", data);
            Succeeds(Control.GetUserTemplate(1, 6, ref data));
            Assert.Equal("T16", data);
            Succeeds(Control.DeleteUserTemplate(1, 0));
            Succeeds(Control.SSR_DeleteUserTemplate("1", 6));
            // After both deletes, finger 6 of user 1 is gone and the lookup returns 0.
            Assert.Equal(0, Control.GetUserTemplate(1, 6, ref data));
            Succeeds(Control.ConvertFPtoFT("ABCD", ref data, ref size));
            // The conversion returns its input unchanged, with size set to its length: "ABCD"
            // gives 4, "XYZ" gives 3.
            Assert.Equal(new object[] { "ABCD", 4 }, new object[] { data, size });
            Succeeds(Control.ConvertFPtoOFIS("XYZ", ref data, ref size));
            Assert.Equal(new object[] { "XYZ", 3 }, new object[] { data, size });
        }

        [Fact]
        public void Faces()
        {
            Connect();
            string face = "";
            Succeeds(Control.SetUserFace("1", "F1"));
            Succeeds(Control.SetUserFace("2", "F2"));
            Succeeds(Control.GetUserFace("2", ref face));
            Assert.Equal("F2", face);
            Succeeds(Control.DeleteUserFace("2"));
            Assert.Equal(0, Control.GetUserFace("2", ref face));
            // Deleting face 2 leaves face 1 readable.
            Succeeds(Control.GetUserFace("1", ref face));
        }

        [Fact]
        public void Attendance_log_and_live_attendance()
        {
            var raised = new List<string>();
            Control.OnFinger += (sender, e) => raised.Add("finger");
            // Fields are separated by spaces so the order enrollNo, isInValid, verifyMode,
            // attState, workCode is visible in the expected strings.
            Control.OnAttTransaction += (sender, e) => raised.Add("att " + e.enrollNo + " " + e.isInValid + " " + e.verifyMode + " " + e.attState + " " + e.workCode);
            Control.OnAttTransactionEx += (sender, e) => raised.Add("ex " + e.enrollNo);
            Connect();
            Control.SetDeviceTime(2024, 3, 5, 14, 7, 9);
            Control.SSR_SetUserInfo("1", "Ann", "", 0, true);
            Control.SSR_SetUserInfo("2", "Bob", "", 0, true);
            // Verify takes id, verify mode, attendance state and work code. Here that gives
            // verifyMode 1, attState 0 and workCode 5, with isInValid 0 because user 1 is
            // enrolled.
            Terminal.Verify("1", 1, 0, 5);
            Terminal.Verify("2", 15, 1, 0);
            Assert.Equal(new[] { "finger", "att 1 0 1 0 5", "ex 1", "finger", "att 2 0 15 1 0", "ex 2" }, raised);

            int size = 0, enrollNo = 0, year = 0, month = 0, day = 0, hour = 0, minute = 0, second = 0, verifyMode = 0, inOutMode = 0, workCode = 0;
            string id = "";
            // Each Verify above appended one log record, so the count is 2.
            Succeeds(Control.ReadGeneralLog(ref size));
            Assert.Equal(2, size);
            Succeeds(Control.GetGeneralLog(ref enrollNo, ref year, ref month, ref day, ref hour, ref minute, ref second, ref verifyMode, ref inOutMode, ref workCode));
            // The date comes from the device clock set earlier, 2024-03-05. Hour, minute and
            // second are not checked because the clock runs on.
            Assert.Equal(new[] { 1, 2024, 3, 5, 1, 0, 5 }, new[] { enrollNo, year, month, day, verifyMode, inOutMode, workCode });
            // The SSR getter continues the same cursor as GetGeneralLog, so it returns the second
            // record, user "2" with mode 15 and state 1.
            Succeeds(Control.SSR_GetGeneralLog(ref id, ref year, ref month, ref day, ref hour, ref minute, ref second, ref verifyMode, ref inOutMode, ref workCode));
            Assert.Equal("2 15 1", id + " " + verifyMode + " " + inOutMode);
            // Both records are consumed, so a third read returns 0.
            Assert.Equal(0, Control.SSR_GetGeneralLog(ref id, ref year, ref month, ref day, ref hour, ref minute, ref second, ref verifyMode, ref inOutMode, ref workCode));
            Succeeds(Control.DeleteGeneralLog());
            Succeeds(Control.ReadGeneralLog(ref size));
            Assert.Equal(0, size);
        }

        [Fact]
        public void Error_cards_come_from_unknown_numbers()
        {
            Connect();
            Control.SetDeviceTime(2024, 3, 5, 14, 7, 9);
            // Verifications by numbers that no user is enrolled under are recorded as error cards,
            // with the number as the card value.
            Terminal.Verify("777", 2, 0, 0);
            Terminal.Verify("888", 2, 0, 0);
            int card = 0;
            string stamp = "";
            var cards = new List<int>();
            Succeeds(Control.ReadErrorCard());
            while (Control.GetErrorCardData(ref card, ref stamp) == 1)
            {
                cards.Add(card);
            }
            Assert.Equal(new[] { 777, 888 }, cards);
            // Only the date and minute are checked, so seconds the clock has moved since it was
            // set do not matter.
            Assert.StartsWith("2024-03-05 14:07", stamp);
            Succeeds(Control.ClearErrorCard());
            Succeeds(Control.ReadErrorCard());
            // After ClearErrorCard, a fresh ReadErrorCard finds nothing, so the first get returns
            // 0.
            Assert.Equal(0, Control.GetErrorCardData(ref card, ref stamp));
        }

        [Fact]
        public void Attendance_report_files()
        {
            Connect();
            File.WriteAllText(InFolder("log.txt"), "1\t2024-03-05 14:07:09");
            string text = "";
            // DecryptLog returns the file's text unchanged here; a missing file gives 0.
            Succeeds(Control.DecryptLog(InFolder("log.txt"), ref text));
            Assert.Equal("1\t2024-03-05 14:07:09", text);
            Assert.Equal(0, Control.DecryptLog(InFolder("none.txt"), ref text));

            // Builds one record of 22 tab-separated fields, one per ref parameter of GetTCMSv2 in
            // the same order. The 17th, "8", lands in work and the 18th, "0.5", in overtime.
            Func<string, string, string> record = (id, day) => string.Join("\t", id, "Ann", "E" + id, "D", "S", "G", day, "W", "C", "1", "08:00", "12:00", "13:00", "17:00", "0", "Y", "8", "0.5", "0", "0", "", "ok");
            // The report is written under the file name held by Terminal.ReportFile inside the
            // folder passed to ReadTCMSv2.
            File.WriteAllLines(InFolder(Stubs.Terminal.ReportFile), new[] { record("1", "2024-03-01"), record("2", "2024-03-05"), record("3", "2024-04-01") });
            int count = 0;
            // The range keeps records dated 2024-03-01 and 2024-03-05, so the start date is
            // inclusive; 2024-04-01 is outside, giving 2.
            Succeeds(Control.ReadTCMSv2(folder, "2024-03-01", "2024-03-31", ref count));
            Assert.Equal(2, count);
            string enrollNo = "", empName = "", empNo = "", dept = "", section = "", grpCode = "", date = "", dayType = "", scheCode = "", shiftNo = "", @in = "", @break = "", resume = "", @out = "", ot = "", done = "", leaveType = "", remark = "";
            double work = 0, overtime = 0, diffOt = 0, @short = 0;
            var read = new List<string>();
            while (Control.GetTCMSv2(ref enrollNo, ref empName, ref empNo, ref dept, ref section, ref grpCode, ref date, ref dayType, ref scheCode, ref shiftNo, ref @in, ref @break, ref resume, ref @out, ref ot, ref done, ref work, ref overtime, ref diffOt, ref @short, ref leaveType, ref remark) == 1)
            {
                read.Add(enrollNo + " " + date + " " + @in + " " + overtime);
            }
            Assert.Equal(new[] { "1 2024-03-01 08:00 0.5", "2 2024-03-05 08:00 0.5" }, read);
        }

        [Fact]
        public void Time_zones()
        {
            Connect();
            string info = "", verify = "";
            int tz1 = 0, tz2 = 0, tz3 = 0, holiday = 0, verType = 0;
            Succeeds(Control.SetTimezoneInfo(1, "08001700"));
            Succeeds(Control.SetGroupTimezone(2, "0001"));
            Succeeds(Control.GetTimezoneInfo(1, ref info));
            Assert.Equal("08001700", info);
            Succeeds(Control.GetGroupTimezone(2, ref info));
            Assert.Equal("0001", info);
            Succeeds(Control.SSR_SetGroupTZ(3, 1, 2, 3, 1, 4));
            // The five values come back in the order they were passed to SSR_SetGroupTZ.
            Succeeds(Control.SSR_GetGroupTimezone(3, ref tz1, ref tz2, ref tz3, ref holiday, ref verType));
            Assert.Equal(new[] { 1, 2, 3, 1, 4 }, new[] { tz1, tz2, tz3, holiday, verType });
            Succeeds(Control.SetGroupTimezoneVerify(2, "0002", "FP"));
            Succeeds(Control.GetGroupTimezoneVerify(2, ref info, ref verify));
            Assert.Equal("0002 FP", info + " " + verify);
            Succeeds(Control.SetEveryWeekTimeZone(1, "0900", "PW"));
            Succeeds(Control.GetEveryWeekTimeZone(1, ref info, ref verify));
            Assert.Equal("0900 PW", info + " " + verify);
            // Day 2 was never set, so the lookup returns 0.
            Assert.Equal(0, Control.GetEveryWeekTimeZone(2, ref info, ref verify));
        }

        [Fact]
        public void Door_access_settings_and_events()
        {
            var raised = new List<string>();
            Control.OnDoor += (sender, e) => raised.Add("door " + e.eventType);
            Control.OnAlarm += (sender, e) => raised.Add("alarm " + e.alarmType + " " + e.enrollNo + " " + e.verified);
            Connect();
            string text = "";
            int a = 0, b = 0, c = 0, d = 0, e5 = 0;
            Succeeds(Control.SetUnlockGroup("1:2"));
            Succeeds(Control.GetUnlockGroup(ref text));
            Assert.Equal("1:2", text);
            Succeeds(Control.SSR_SetUnLockGroup(1, 1, 2, 3, 4, 5));
            Succeeds(Control.SSR_GetUnlockGroup(1, ref a, ref b, ref c, ref d, ref e5));
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { a, b, c, d, e5 });
            Succeeds(Control.SetHolidayParam(1, 2, 12, 24, 12, 26));
            // Both holiday APIs share one table but order the fields differently.
            // SetHolidayParam(1, 2, 12, 24, 12, 26) reads back through SSR_GetHoliday as 12, 24,
            // 12, 26, 2, with the leading value moved last.
            Succeeds(Control.SSR_GetHoliday(1, ref a, ref b, ref c, ref d, ref e5));
            Assert.Equal(new[] { 12, 24, 12, 26, 2 }, new[] { a, b, c, d, e5 });
            Succeeds(Control.SSR_SetHoliday(2, 1, 1, 1, 2, 3));
            // The reverse also holds: SSR_SetHoliday(2, 1, 1, 1, 2, 3) reads back through
            // GetHolidayParam as 3, 1, 1, 1, 2, with the trailing value moved first.
            Succeeds(Control.GetHolidayParam(2, ref a, ref b, ref c, ref d, ref e5));
            Assert.Equal(new[] { 3, 1, 1, 1, 2 }, new[] { a, b, c, d, e5 });
            Succeeds(Control.SetAntipassback("out"));
            Succeeds(Control.GetAntipassback(ref text));
            Assert.Equal("out", text);
            Terminal.DoorEvent(4);
            Terminal.Alarm(53, 1001, 1);
            // Door and alarm events carry the terminal's values unchanged in eventType, alarmType,
            // enrollNo and verified.
            Assert.Equal(new[] { "door 4", "alarm 53 1001 1" }, raised);
        }

        [Fact]
        public void Short_messages()
        {
            Connect();
            int tag = 0, minutes = 0;
            string start = "", content = "";
            Succeeds(Control.SetSMS(1, 253, 60, "2024-03-05 08:00", "hello"));
            Succeeds(Control.SetSMS(2, 254, 0, "2024-03-06 08:00", "all"));
            Succeeds(Control.GetSMS(1, ref tag, ref minutes, ref start, ref content));
            Assert.Equal(new object[] { 253, 60, "2024-03-05 08:00", "hello" }, new object[] { tag, minutes, start, content });
            // The user message calls are only checked for success; nothing reads them back.
            Succeeds(Control.SetUserSMS(1001, 1));
            Succeeds(Control.SSR_SetUserSMS("1002", 1));
            Succeeds(Control.DeleteUserSMS(1001, 1));
            Succeeds(Control.SSR_DeleteUserSMS("1002", 1));
            Succeeds(Control.ClearUserSMS());
            Succeeds(Control.DeleteSMS(1));
            // DeleteSMS removes only message 1; ClearSMS below removes the remaining message 2.
            Assert.Equal(0, Control.GetSMS(1, ref tag, ref minutes, ref start, ref content));
            Succeeds(Control.ClearSMS());
            Assert.Equal(0, Control.GetSMS(2, ref tag, ref minutes, ref start, ref content));
        }

        [Fact]
        public void Work_codes()
        {
            Connect();
            string desc = "";
            Succeeds(Control.SSR_SetWorkCode(1, "office"));
            Succeeds(Control.SSR_SetWorkCode(2, "field"));
            Succeeds(Control.SSR_GetWorkCode(2, ref desc));
            Assert.Equal("field", desc);
            Succeeds(Control.SSR_DeleteWorkCode(2));
            // Deleting code 2 leaves code 1 until SSR_ClearWorkCode removes it too.
            Assert.Equal(0, Control.SSR_GetWorkCode(2, ref desc));
            Succeeds(Control.SSR_ClearWorkCode());
            Assert.Equal(0, Control.SSR_GetWorkCode(1, ref desc));
        }

        [Fact]
        public void User_files_round_trip()
        {
            Connect();
            Succeeds(Control.PutUserFileDataCard(1, "Ann", "pw", 14, 1, "0001", "111", 72));
            Succeeds(Control.SSR_PutUserFileDataCard(2, "Bob", "", 0, 2, "0002", "222", 72));
            // The two records put above go to user.dat, and the later read of empty.dat finds no
            // records.
            Succeeds(Control.WriteUserFile(InFolder("user.dat")));
            Succeeds(Control.SSR_WriteUserFile(InFolder("empty.dat")));
            int enrollNo = 0, privilege = 0, group = 0;
            string name = "", password = "", tz = "", card = "";
            Succeeds(Control.ReadUserFile(InFolder("user.dat")));
            Succeeds(Control.GetUserFileData(ref enrollNo, ref name, ref password, ref privilege, ref group, ref tz));
            Assert.Equal(new object[] { 1, "Ann", "pw", 14, 1, "0001" }, new object[] { enrollNo, name, password, privilege, group, tz });
            // GetUserFileDataCard continues after the record GetUserFileData returned, so it
            // yields the second record, Bob with card "222".
            Succeeds(Control.GetUserFileDataCard(ref enrollNo, ref name, ref password, ref privilege, ref group, ref tz, ref card));
            Assert.Equal("2 Bob 222", enrollNo + " " + name + " " + card);
            // A new read restarts at the first record, so the SSR getter returns Ann with card
            // "111".
            Succeeds(Control.SSR_ReadUserFile(InFolder("user.dat")));
            Succeeds(Control.SSR_GetUserFileDataCard(ref enrollNo, ref name, ref password, ref privilege, ref group, ref tz, ref card));
            Assert.Equal("1 Ann 111", enrollNo + " " + name + " " + card);
            Succeeds(Control.SSR_ReadUserFile(InFolder("empty.dat")));
            Assert.Equal(0, Control.SSR_GetUserFileDataCard(ref enrollNo, ref name, ref password, ref privilege, ref group, ref tz, ref card));
        }

        [Fact]
        public void Template_and_ten_finger_files_round_trip()
        {
            Connect();
            // In every Put call of this test the last argument equals the data's length: "T10" is
            // 3.
            Succeeds(Control.PutTemplateFileData(1, 0, "T10", 3));
            Succeeds(Control.PutTemplateFileData(2, 6, "T26", 3));
            Succeeds(Control.WriteTemplateFile(InFolder("template.dat")));
            Succeeds(Control.PutFinger10FileData(3, 9, "T39", 3));
            // Ten-finger data is written to its own file and read back through its own getter
            // after the template file's records.
            Succeeds(Control.WriteFinger10File(InFolder("finger10.dat")));
            int enrollNo = 0, finger = 0;
            string data = "";
            var read = new List<string>();
            Succeeds(Control.ReadTemplateFile(InFolder("template.dat")));
            while (Control.GetTemplateFileData(ref enrollNo, ref finger, ref data) == 1)
            {
                read.Add(enrollNo + " " + finger + " " + data);
            }
            Succeeds(Control.ReadFinger10File(InFolder("finger10.dat")));
            while (Control.GetFinger10FileData(ref enrollNo, ref finger, ref data) == 1)
            {
                read.Add(enrollNo + " " + finger + " " + data);
            }
            Assert.Equal(new[] { "1 0 T10", "2 6 T26", "3 9 T39" }, read);
        }

        [Fact]
        public void Face_files_round_trip()
        {
            Connect();
            Succeeds(Control.PutFaceFileData(1, "F1", 2));
            Succeeds(Control.PutFaceFileData(2, "F2", 2));
            Succeeds(Control.WriteFaceFile(InFolder("face.dat")));
            int enrollNo = 0;
            string face = "";
            var read = new List<string>();
            Succeeds(Control.ReadFaceFile(InFolder("face.dat")));
            while (Control.GetFaceFileData(ref enrollNo, ref face) == 1)
            {
                read.Add(enrollNo + " " + face);
            }
            Assert.Equal(new[] { "1 F1", "2 F2" }, read);
            // Reading a face file that does not exist returns 0.
            Assert.Equal(0, Control.ReadFaceFile(InFolder("none.dat")));
        }

        [Fact]
        public void Pictures_and_photos()
        {
            Connect();
            string outFolder = Directory.CreateDirectory(InFolder("out")).FullName;
            File.WriteAllBytes(InFolder("ad.jpg"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(InFolder("1.jpg"), new byte[] { 4, 5 });
            // Pictures are uploaded by full path, and the download and delete calls below address
            // them by file name only.
            Succeeds(Control.UploadPicture(InFolder("ad.jpg")));
            Succeeds(Control.UploadUserPhoto(InFolder("1.jpg")));
            Succeeds(Control.DownloadPicture("ad.jpg", outFolder));
            Succeeds(Control.DownloadUserPhoto("1.jpg", outFolder));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(outFolder, "ad.jpg")));
            Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(outFolder, "1.jpg")));
            Succeeds(Control.DeletePicture("ad.jpg"));
            Succeeds(Control.DeleteUserPhoto("1.jpg"));
            // Once deleted, a picture cannot be downloaded and the call returns 0.
            Assert.Equal(0, Control.DownloadPicture("ad.jpg", outFolder));
            Assert.Equal(0, Control.DownloadUserPhoto("1.jpg", outFolder));

            string names = "";
            // No verification has happened yet, so there is no photo to fetch and the call returns
            // 0.
            Assert.Equal(0, Control.GetSuccessPhotos(outFolder, ref names));
            Control.SSR_SetUserInfo("1", "Ann", "", 0, true);
            Terminal.Verify("1", 1, 0, 0);
            // User 1 is enrolled and user 9 is not, so the first counts as a success photo and the
            // second as a failure photo.
            Terminal.Verify("9", 1, 0, 0);
            Succeeds(Control.GetSuccessPhotos(outFolder, ref names));
            // names is a file name inside outFolder ending with the user's number, such as
            // "...-1.jpg" for user 1.
            Assert.EndsWith("-1.jpg", names);
            Assert.True(File.Exists(Path.Combine(outFolder, names)));
            Succeeds(Control.GetFailPhotos(outFolder, ref names));
            Assert.EndsWith("-9.jpg", names);
        }

        [Fact]
        public void Backup_and_restore()
        {
            Connect();
            Control.SSR_SetUserInfo("1", "Ann", "", 0, true);
            Control.SSR_SetUserInfo("2", "Bob", "", 0, true);
            Succeeds(Control.BackupData(InFolder("backup.dat")));
            // Clearing all data between backup and restore makes the user count of 2 come only
            // from the backup.
            Control.ClearAllData();
            Succeeds(Control.RestoreData(InFolder("backup.dat")));
            int size = 0;
            Succeeds(Control.ReadAllUserInfo(ref size));
            Assert.Equal(2, size);
            // Restoring from a file that does not exist returns 0.
            Assert.Equal(0, Control.RestoreData(InFolder("none.dat")));
        }
    }
}
