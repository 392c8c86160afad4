// Stand-in for the SDK's COM control together with the terminal behind it, neither of which can be
// had here. Plain and in memory: every answer is computed from what it was given. While not
// connected every method but the Connect_ ones returns 0. Each table keeps its records as text,
// keyed by enroll number (as text), id or name, so that BackupData writes them one a line.
// The stand-in's files hold one record a line, its fields separated by tabs. ReadTCMSv2 reads
// ReportFile in dirPath: the 22 fields of GetTCMSv2 in order, the date as yyyy-MM-dd.
// GetDeviceStatus numbers: 1 users, 2 administrators, 3 passwords, 4 fingerprint templates,
// 5 faces, 6 attendance records, 7 error cards.
namespace BioBridgeSDKv3.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Verify, DoorEvent and Alarm, like the public identity fields, are not members of
    /// IBioBridgeSDKv3lib. They let a program play the terminal's own side.
    /// </summary>
    public class Terminal : IBioBridgeSDKv3lib, IConnectionPointContainer
    {
        public const string ReportFile = "report.txt";

        // The identity the terminal was built with.
        public string Firmware = "1.0", SdkVersion = "1.0", Platform = "stand-in", DeviceId = "1", EncodingCode = "UTF-8";
        public bool Tft = true;
        public readonly Dictionary<string, string> SysOptions = new Dictionary<string, string>();
        public readonly Dictionary<int, int> DeviceInfo = new Dictionary<int, int>();

        private readonly Dictionary<string, SortedDictionary<string, string[]>> tables = new Dictionary<string, SortedDictionary<string, string[]>>();
        private readonly Dictionary<string, Queue<string[]>> cursors = new Dictionary<string, Queue<string[]>>();
        private readonly Dictionary<string, List<string[]>> pending = new Dictionary<string, List<string[]>>();
        private readonly EventPoint events = new EventPoint();
        private bool connected;
        private int commKey;
        private TimeSpan clockOffset;
        private DateTime disabledUntil = DateTime.MinValue;
        private List<Action> batch;

        public string VC { get; set; }
        public string SN { get; set; }
        public string MAC { get; set; }
        public string DC { get; set; }
        public int Finger10 { get; set; }
        public string DN { get; set; }
        public int cardNo { get; set; }
        public int Reserved { get; set; }
        public int FaceBlockSize { get; set; }
        public int FMM { get; set; }
        public string PF { get; set; }
        public int SSR_UserFile { get; set; }

        // What happens at the terminal itself.

        /// <summary>
        /// A verification: an enrolled user's punch is logged, an unknown number is recorded as an
        /// error card; both raise OnFinger, OnAttTransaction and OnAttTransactionEx. Nothing
        /// happens while the terminal is disabled.
        /// </summary>
        public void Verify(string enrollNo, int verifyMode, int attState, int workCode)
        {
            if (DateTime.Now < disabledUntil)
            {
                return;
            }
            DateTime t = Now;
            int invalid = Table("user").ContainsKey(enrollNo) ? 0 : 1;
            if (invalid == 0)
            {
                Store("log", Table("log").Count.ToString("D8"), enrollNo, t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, verifyMode, attState, workCode);
            }
            else
            {
                int card;
                int.TryParse(enrollNo, out card);
                Store("errorcard", Table("errorcard").Count.ToString("D8"), card, t.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            Store(invalid == 0 ? "successphoto" : "failphoto", t.ToString("yyyyMMddHHmmss") + "-" + enrollNo + ".jpg");
            events.Raise(s => s.OnFinger());
            events.Raise(s => s.OnAttTransaction(enrollNo, invalid, attState, verifyMode, t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, workCode));
            events.Raise(s => s.OnAttTransactionEx(enrollNo, invalid, attState, verifyMode, t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, workCode));
        }

        public void DoorEvent(int eventType)
        {
            events.Raise(s => s.OnDoor(eventType));
        }

        public void Alarm(int alarmType, int enrollNo, int verified)
        {
            Store("setting", "alarm", 1);
            events.Raise(s => s.OnAlarm(alarmType, enrollNo, verified));
        }

        // Connection.

        public short Connect_TCPIP(string model, int deviceNo, string iP, int port, int password) => Connect(password);
        public short Connect_COMM(string model, int deviceNo, int commPort, int baudRate, int commKey) => Connect(commKey);
        public short Connect_USB(string deviceModel, int deviceNo, int commKey) => Connect(commKey);

        public short Disconnect()
        {
            if (!connected)
            {
                return 0;
            }
            connected = false;
            events.Raise(s => s.OnDisConnect());
            return 1;
        }

        public short RestartDevice() => Disconnect();
        public short SetDeviceCommKey(int commKey) => Change(() => this.commKey = commKey);

        // Identity, status and clock.

        public short GetFirmwareVersion(ref string firmware) => Answer(ref firmware, Firmware);
        public short GetSDKVersion(ref string sDKVersion, int @base) => Answer(ref sDKVersion, SdkVersion);
        public short GetPlatform(ref string platform) => Answer(ref platform, Platform);
        public short GetDeviceID(ref string deviceID) => Answer(ref deviceID, DeviceId);
        public short GetEncodingCode(ref string sCode) => Answer(ref sCode, EncodingCode);
        public short IsTFT() => (short)(connected && Tft ? 1 : 0);

        public short GetSysOption(string options, ref string value)
        {
            string found;
            return connected && SysOptions.TryGetValue(options, out found) ? Answer(ref value, found) : (short)0;
        }

        public short GetDeviceInfo(int infoId, ref int infoValue)
        {
            int found;
            return connected && DeviceInfo.TryGetValue(infoId, out found) ? Answer(ref infoValue, found) : (short)0;
        }

        public short GetDeviceStatus(int statusId, ref int statusValue)
        {
            var users = Table("user").Values;
            int[] status = { 0, users.Count, users.Count(u => u[2] != "0"), users.Count(u => u[1] != ""), Table("template").Count, Table("face").Count, Table("log").Count, Table("errorcard").Count };
            return connected && statusId > 0 && statusId < status.Length ? Answer(ref statusValue, status[statusId]) : (short)0;
        }

        public short GetDeviceTime(ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second)
        {
            if (!connected)
            {
                return 0;
            }
            DateTime t = Now;
            year = t.Year; month = t.Month; day = t.Day; hour = t.Hour; minute = t.Minute; second = t.Second;
            return 1;
        }

        public short SetDeviceTime(int year, int month, int day, int hour, int minute, int second)
        {
            DateTime time = new DateTime(year, month, day, hour, minute, second);
            return Change(() => clockOffset = time - DateTime.Now);
        }

        public short SetDeviceTimeLocal() => Change(() => clockOffset = TimeSpan.Zero);

        // Device control, schedules and network settings.

        public short EnableDevice() => Act(() => disabledUntil = DateTime.MinValue);
        public short DisableDevice() => Act(() => disabledUntil = DateTime.MaxValue);
        public short DisableDeviceWithTimeout(int timeoutSecond) => Act(() => disabledUntil = DateTime.Now.AddSeconds(timeoutSecond));
        public short BeginBatchUpdate() => Act(() => batch = new List<Action>());

        public short BatchUpdate() => Act(() =>
        {
            List<Action> held = batch ?? new List<Action>();
            batch = null;
            held.ForEach(change => change());
        });

        public short GetPowerOn(ref int hour, ref int minute) => Pair(Find("setting", "poweron"), ref hour, ref minute);
        public short SetPowerOn(int hour, int minute) => Put("setting", "poweron", hour, minute);
        public short GetPowerOff(ref int hour, ref int minute) => Pair(Find("setting", "poweroff"), ref hour, ref minute);
        public short SetPowerOff(int hour, int minute) => Put("setting", "poweroff", hour, minute);
        public short GetSleep(ref int hour, ref int minute) => Pair(Find("setting", "sleep"), ref hour, ref minute);
        public short SetSleep(int hour, int minute) => Put("setting", "sleep", hour, minute);
        public short SetLastCount(int count) => Put("setting", "lastcount", count);
        public short TurnOffAlarm() => Act(() => Store("setting", "alarm", 0));
        public short UnlockDoor(int delay) => Act(() => Store("setting", "unlock", delay));
        public short GetGateway(ref string gateway) => Text(Find("setting", "gateway"), ref gateway);
        public short SetGateway(string gateway) => Put("setting", "gateway", gateway);
        public short GetSubnetMask(ref string subnetMask) => Text(Find("setting", "subnetmask"), ref subnetMask);
        public short SetSubnetMask(string subnetMask) => Put("setting", "subnetmask", subnetMask);

        // Users, cards and administrators.

        public short SetUserInfo(int enrollNo, string name, string password, int privilege, bool enabled) => Put("user", enrollNo, name, password, privilege, enabled);
        public short SSR_SetUserInfo(string enrollNo, string name, string password, int privilege, bool enabled) => Put("user", enrollNo, name, password, privilege, enabled);
        public short GetUserInfo(int enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled) => User(Find("user", enrollNo), 0, ref name, ref password, ref privilege, ref enabled);
        public short SSR_GetUserInfo(string enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled) => User(Find("user", enrollNo), 0, ref name, ref password, ref privilege, ref enabled);
        public short DeleteUserData(int enrollNo) => Remove("user", enrollNo);
        public short SSR_DeleteUserData(string enrollNo) => Remove("user", enrollNo);

        public short ReadAllUserInfo(ref int userSize) => Load("user", Table("user").Select(u => new[] { u.Key }.Concat(u.Value).ToArray()), ref userSize);

        public short GetAllUserInfo(ref int enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            string[] r = Next("user");
            if (r == null)
            {
                return 0;
            }
            int.TryParse(r[0], out enrollNo);
            return User(r, 1, ref name, ref password, ref privilege, ref enabled);
        }

        public short SSR_GetAllUserInfo(ref string enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            string[] r = Next("user");
            if (r == null)
            {
                return 0;
            }
            enrollNo = r[0];
            return User(r, 1, ref name, ref password, ref privilege, ref enabled);
        }

        public short GetUserVerType(int enrollNo, ref int verType) => Number(Find("vertype", enrollNo), ref verType);
        public short SetUserVerType(int enrollNo, int verType) => Put("vertype", enrollNo, verType);
        public short GetUserGroup(int enrollNo, ref int userGroup) => Number(Find("group", enrollNo), ref userGroup);
        public short SetUserGroup(int enrollNo, int userGroup) => Put("group", enrollNo, userGroup);
        public short GetUserTimezone(int enrollNo, ref string timezone) => Text(Find("usertz", enrollNo), ref timezone);
        public short SetUserTimezone(int enrollNo, string timezone) => Put("usertz", enrollNo, timezone);
        public short GetCardNo(ref string cardNo) => Text(Find("setting", "card"), ref cardNo);
        public short SetCardNo(string cardNo) => Put("setting", "card", cardNo);
        public short GetAdminCardNumber(ref int adminCard) => Number(Find("setting", "admincard"), ref adminCard);
        public short SetAdminCardNumber(int adminCard) => Put("setting", "admincard", adminCard);

        public short ClearAdministrator() => Change(() =>
        {
            foreach (string[] user in Table("user").Values)
            {
                user[2] = "0";
            }
        });

        public short ClearAllData() => Change(() =>
        {
            foreach (string name in new[] { "user", "vertype", "group", "usertz", "template", "face", "log" })
            {
                Table(name).Clear();
            }
        });

        // Fingerprint templates and faces.

        public short GetUserTemplate(int enrollNo, int enrollId, ref string enrollData) => Text(Find("template", enrollNo + "|" + enrollId), ref enrollData);
        public short SSR_GetUserTemplate(string enrollNo, int enrollId, ref string enrollData) => Text(Find("template", enrollNo + "|" + enrollId), ref enrollData);
        public short SetUserTemplate(int enrollNo, int enrollId, string enrollData) => Put("template", enrollNo + "|" + enrollId, enrollData);
        public short SSR_SetUserTemplate(string enrollNo, int enrollId, string enrollData) => Put("template", enrollNo + "|" + enrollId, enrollData);
        public short DeleteUserTemplate(int enrollNo, int enrollId) => Remove("template", enrollNo + "|" + enrollId);
        public short SSR_DeleteUserTemplate(string enrollNo, int enrollId) => Remove("template", enrollNo + "|" + enrollId);
        public short ConvertFPtoFT(string enrollData1, ref string enrollData2, ref int enrollSize) => SameTemplate(enrollData1, ref enrollData2, ref enrollSize);
        public short ConvertFPtoOFIS(string enrollData1, ref string enrollData2, ref int enrollSize) => SameTemplate(enrollData1, ref enrollData2, ref enrollSize);
        public short GetUserFace(string enrollNo, ref string faceData) => Text(Find("face", enrollNo), ref faceData);
        public short SetUserFace(string enrollNo, string faceData) => Put("face", enrollNo, faceData);
        public short DeleteUserFace(string enrollNo) => Remove("face", enrollNo);

        // Attendance log, error cards and report files.

        public short ReadGeneralLog(ref int logSize) => Load("log", Table("log").Values, ref logSize);
        public short DeleteGeneralLog() => Change(() => Table("log").Clear());

        public short GetGeneralLog(ref int enrollNo, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode, ref int workCode)
        {
            string r0 = null;
            short found = SSR_GetGeneralLog(ref r0, ref year, ref month, ref day, ref hour, ref minute, ref second, ref verifyMode, ref inOutMode, ref workCode);
            int.TryParse(r0, out enrollNo);
            return found;
        }

        public short SSR_GetGeneralLog(ref string enrollNo, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode, ref int workCode)
        {
            string[] r = Next("log");
            if (r == null)
            {
                return 0;
            }
            enrollNo = r[0];
            year = I(r[1]); month = I(r[2]); day = I(r[3]); hour = I(r[4]); minute = I(r[5]); second = I(r[6]);
            verifyMode = I(r[7]); inOutMode = I(r[8]); workCode = I(r[9]);
            return 1;
        }

        public short ReadErrorCard()
        {
            int count = 0;
            return Load("errorcard", Table("errorcard").Values, ref count);
        }

        public short GetErrorCardData(ref int cardNo, ref string timeStamp)
        {
            string[] r = Next("errorcard");
            if (r == null)
            {
                return 0;
            }
            cardNo = I(r[0]); timeStamp = r[1];
            return 1;
        }

        public short ClearErrorCard() => Change(() => Table("errorcard").Clear());

        public short DecryptLog(string filename, ref string decrypted) => File.Exists(filename) ? Answer(ref decrypted, File.ReadAllText(filename)) : (short)0;

        public short ReadTCMSv2(string dirPath, string dateFrom, string dateTo, ref int recordSize)
        {
            string path = Path.Combine(dirPath, ReportFile);
            if (!File.Exists(path))
            {
                return 0;
            }
            DateTime from = Date(dateFrom), to = Date(dateTo);
            return Load("tcms", File.ReadAllLines(path).Select(l => l.Split('\t')).Where(r => Date(r[6]) >= from && Date(r[6]) <= to), ref recordSize);
        }

        public short GetTCMSv2(ref string enrollNo, ref string empName, ref string empNo, ref string dept, ref string section, ref string grpCode, ref string date, ref string dayType, ref string scheCode, ref string shiftNo, ref string @in, ref string @break, ref string resume, ref string @out, ref string ot, ref string done, ref double work, ref double overtime, ref double diffOt, ref double @short, ref string leaveType, ref string remark)
        {
            string[] r = Next("tcms");
            if (r == null)
            {
                return 0;
            }
            enrollNo = r[0]; empName = r[1]; empNo = r[2]; dept = r[3]; section = r[4]; grpCode = r[5]; date = r[6]; dayType = r[7];
            scheCode = r[8]; shiftNo = r[9]; @in = r[10]; @break = r[11]; resume = r[12]; @out = r[13]; ot = r[14]; done = r[15];
            work = D(r[16]); overtime = D(r[17]); diffOt = D(r[18]); @short = D(r[19]); leaveType = r[20]; remark = r[21];
            return 1;
        }

        // Time zones and door access.

        public short GetTimezoneInfo(int timezoneId, ref string timezoneInfo) => Text(Find("tzinfo", timezoneId), ref timezoneInfo);
        public short SetTimezoneInfo(int timezoneId, string timezoneInfo) => Put("tzinfo", timezoneId, timezoneInfo);
        public short GetGroupTimezone(int groupId, ref string timezone) => Text(Find("grouptz", groupId), ref timezone);
        public short SetGroupTimezone(int groupId, string timezone) => Put("grouptz", groupId, timezone);
        public short SSR_GetGroupTimezone(int groupId, ref int tZ1, ref int tZ2, ref int tZ3, ref int validHoliday, ref int verType) => Five(Find("ssrgrouptz", groupId), ref tZ1, ref tZ2, ref tZ3, ref validHoliday, ref verType);
        public short SSR_SetGroupTZ(int groupId, int tZ1, int tZ2, int tZ3, int validHoliday, int verType) => Put("ssrgrouptz", groupId, tZ1, tZ2, tZ3, validHoliday, verType);
        public short GetGroupTimezoneVerify(int groupId, ref string timezone, ref string verifyStyle) => Texts(Find("grouptzverify", groupId), ref timezone, ref verifyStyle);
        public short SetGroupTimezoneVerify(int groupId, string timezone, string verifyStyle) => Put("grouptzverify", groupId, timezone, verifyStyle);
        public short GetEveryWeekTimeZone(int iDayOfWeek, ref string sTimeZone, ref string sVerifyStyle) => Texts(Find("weektz", iDayOfWeek), ref sTimeZone, ref sVerifyStyle);
        public short SetEveryWeekTimeZone(int iDayOfWeek, string sTimeZone, string sVerifyStyle) => Put("weektz", iDayOfWeek, sTimeZone, sVerifyStyle);
        public short GetUnlockGroup(ref string unlockGroup) => Text(Find("setting", "unlockgroup"), ref unlockGroup);
        public short SetUnlockGroup(string unlockGroup) => Put("setting", "unlockgroup", unlockGroup);
        public short SSR_GetUnlockGroup(int combNo, ref int group1, ref int group2, ref int group3, ref int group4, ref int group5) => Five(Find("unlockgroup", combNo), ref group1, ref group2, ref group3, ref group4, ref group5);
        public short SSR_SetUnLockGroup(int combNo, int group1, int group2, int group3, int group4, int group5) => Put("unlockgroup", combNo, group1, group2, group3, group4, group5);
        public short GetHolidayParam(int iHolidayid, ref int iTZid, ref int iStartMonth, ref int iStartDay, ref int iEndMonth, ref int iEndDay) => Five(Find("holiday", iHolidayid), ref iTZid, ref iStartMonth, ref iStartDay, ref iEndMonth, ref iEndDay);
        public short SetHolidayParam(int iHolidayid, int iTZid, int iStartMonth, int iStartDay, int iEndMonth, int iEndDay) => Put("holiday", iHolidayid, iTZid, iStartMonth, iStartDay, iEndMonth, iEndDay);
        public short SSR_GetHoliday(int holidayId, ref int beginMonth, ref int beginDay, ref int endMonth, ref int endDay, ref int tZgrp) => Five(Find("holiday", holidayId), ref tZgrp, ref beginMonth, ref beginDay, ref endMonth, ref endDay);
        public short SSR_SetHoliday(int holidayId, int beginMonth, int beginDay, int endMonth, int endDay, int tZgrp) => Put("holiday", holidayId, tZgrp, beginMonth, beginDay, endMonth, endDay);
        public short GetAntipassback(ref string value) => Text(Find("setting", "antipassback"), ref value);
        public short SetAntipassback(string value) => Put("setting", "antipassback", value);

        // Short messages and work codes.

        public short SetSMS(int id, int tag, int validMinutes, string startTime, string content) => Put("sms", id, tag, validMinutes, startTime, content);
        public short DeleteSMS(int id) => Remove("sms", id);
        public short ClearSMS() => Change(() => Table("sms").Clear());
        public short SetUserSMS(int enrollNo, int id) => Put("usersms", enrollNo + "|" + id);
        public short SSR_SetUserSMS(string enrollNo, int id) => Put("usersms", enrollNo + "|" + id);
        public short DeleteUserSMS(int enrollNo, int id) => Remove("usersms", enrollNo + "|" + id);
        public short SSR_DeleteUserSMS(string enrollNo, int id) => Remove("usersms", enrollNo + "|" + id);
        public short ClearUserSMS() => Change(() => Table("usersms").Clear());

        public short GetSMS(int id, ref int tag, ref int validMinutes, ref string startTime, ref string content)
        {
            string[] r = Find("sms", id);
            if (r == null)
            {
                return 0;
            }
            tag = I(r[0]); validMinutes = I(r[1]); startTime = r[2]; content = r[3];
            return 1;
        }

        public short SSR_GetWorkCode(int workId, ref string workDesc) => Text(Find("workcode", workId), ref workDesc);
        public short SSR_SetWorkCode(int workId, string workDesc) => Put("workcode", workId, workDesc);
        public short SSR_DeleteWorkCode(int workId) => Remove("workcode", workId);
        public short SSR_ClearWorkCode() => Change(() => Table("workcode").Clear());

        // User, template, ten-finger and face files.

        public short PutUserFileDataCard(int enrollNo, string name, string password, int privilege, int tZgrp, string tZstr, string sCard, int userSize) => Pend("userfile", enrollNo, name, password, privilege, tZgrp, tZstr, sCard);
        public short SSR_PutUserFileDataCard(int enrollNo, string name, string password, int privilege, int tZgrp, string tZstr, string cardNo, int userSize) => Pend("userfile", enrollNo, name, password, privilege, tZgrp, tZstr, cardNo);
        public short WriteUserFile(string filename) => WriteFile("userfile", filename);
        public short SSR_WriteUserFile(string filename) => WriteFile("userfile", filename);
        public short ReadUserFile(string filename) => ReadFile("userfile", filename);
        public short SSR_ReadUserFile(string filename) => ReadFile("userfile", filename);

        public short GetUserFileData(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr)
        {
            string card = null;
            return GetUserFileDataCard(ref enrollNo, ref name, ref password, ref privilege, ref tZgrp, ref tZstr, ref card);
        }

        public short SSR_GetUserFileDataCard(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr, ref string cardNo) => GetUserFileDataCard(ref enrollNo, ref name, ref password, ref privilege, ref tZgrp, ref tZstr, ref cardNo);

        public short GetUserFileDataCard(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr, ref string sCard)
        {
            string[] r = Next("userfile");
            if (r == null)
            {
                return 0;
            }
            enrollNo = I(r[0]); name = r[1]; password = r[2]; privilege = I(r[3]); tZgrp = I(r[4]); tZstr = r[5]; sCard = r[6];
            return 1;
        }

        public short PutTemplateFileData(int enrollNo, int enrollId, string enrollData, int templateSize) => Pend("templatefile", enrollNo, enrollId, enrollData);
        public short WriteTemplateFile(string filename) => WriteFile("templatefile", filename);
        public short ReadTemplateFile(string filename) => ReadFile("templatefile", filename);
        public short GetTemplateFileData(ref int enrollNo, ref int enrollId, ref string sTemplate) => Template(Next("templatefile"), ref enrollNo, ref enrollId, ref sTemplate);
        public short PutFinger10FileData(int enrollNo, int enrollId, string enrollData, int templateSize) => Pend("finger10file", enrollNo, enrollId, enrollData);
        public short WriteFinger10File(string filename) => WriteFile("finger10file", filename);
        public short ReadFinger10File(string filename) => ReadFile("finger10file", filename);
        public short GetFinger10FileData(ref int enrollNo, ref int enrollId, ref string enrollData) => Template(Next("finger10file"), ref enrollNo, ref enrollId, ref enrollData);
        public short PutFaceFileData(int enrollNo, string faceData, int faceSize) => Pend("facefile", enrollNo, faceData);
        public short WriteFaceFile(string filename) => WriteFile("facefile", filename);
        public short ReadFaceFile(string filename) => ReadFile("facefile", filename);

        public short GetFaceFileData(ref int enrollNo, ref string faceData)
        {
            string[] r = Next("facefile");
            if (r == null)
            {
                return 0;
            }
            enrollNo = I(r[0]); faceData = r[1];
            return 1;
        }

        // Pictures and photos.

        public short UploadPicture(string filename) => Upload("picture", filename);
        public short DownloadPicture(string filename, string filepath) => Download("picture", filename, filepath);
        public short DeletePicture(string filename) => Remove("picture", filename);
        public short UploadUserPhoto(string filename) => Upload("photo", filename);
        public short DownloadUserPhoto(string filename, string filepath) => Download("photo", filename, filepath);
        public short DeleteUserPhoto(string filename) => Remove("photo", filename);
        public short GetSuccessPhotos(string filepath, ref string filenames) => Photos("successphoto", filepath, ref filenames);
        public short GetFailPhotos(string filepath, ref string filenames) => Photos("failphoto", filepath, ref filenames);

        // Backup and restore of every table.

        public short BackupData(string dataFile) => Act(() => File.WriteAllLines(dataFile, tables.SelectMany(t => t.Value.Select(r => string.Join("\t", new[] { t.Key, r.Key }.Concat(r.Value))))));

        public short RestoreData(string dataFile)
        {
            if (!File.Exists(dataFile))
            {
                return 0;
            }
            string[][] records = File.ReadAllLines(dataFile).Select(l => l.Split('\t')).ToArray();
            return Change(() =>
            {
                tables.Clear();
                foreach (string[] r in records)
                {
                    Table(r[0])[r[1]] = r.Skip(2).ToArray();
                }
            });
        }

        // Connection point for IBioBridgeSDKv3libEvents.

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // An unknown interface id gives null here, with no error. A COM container returns
            // CONNECT_E_NOCONNECTION instead, which reaches a caller of this managed interface as
            // a COMException.
            ppCP = riid == typeof(IBioBridgeSDKv3libEvents).GUID ? events : null;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // Throws here, where a COM container returns an enumerator over its connection points.
            throw new NotSupportedException();
        }

        private class EventPoint : IConnectionPoint
        {
            private readonly Dictionary<int, IBioBridgeSDKv3libEvents> sinks = new Dictionary<int, IBioBridgeSDKv3libEvents>();
            private int lastCookie;

            public void Raise(Action<IBioBridgeSDKv3libEvents> raise)
            {
                foreach (IBioBridgeSDKv3libEvents sink in sinks.Values.ToList())
                {
                    raise(sink);
                }
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++lastCookie;
                // A sink that does not implement IBioBridgeSDKv3libEvents throws
                // InvalidCastException here. COM's Advise returns CONNECT_E_CANNOTCONNECT instead.
                sinks.Add(pdwCookie, (IBioBridgeSDKv3libEvents)pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                // An unknown cookie is ignored here, whereas COM's Unadvise returns
                // CONNECT_E_NOCONNECTION for it.
                sinks.Remove(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = typeof(IBioBridgeSDKv3libEvents).GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                // Throws here, where a COM connection point hands back its container.
                throw new NotSupportedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }

        // Storage.

        private DateTime Now => DateTime.Now + clockOffset;

        private short Connect(int key)
        {
            if (key != commKey)
            {
                return 0;
            }
            connected = true;
            events.Raise(s => s.OnConnect());
            return 1;
        }

        private SortedDictionary<string, string[]> Table(string name)
        {
            SortedDictionary<string, string[]> table;
            if (!tables.TryGetValue(name, out table))
            {
                tables[name] = table = new SortedDictionary<string, string[]>(StringComparer.Ordinal);
            }
            return table;
        }

        private static string Format(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);
        private static int I(string text) => int.Parse(text, CultureInfo.InvariantCulture);
        private static double D(string text) => double.Parse(text, CultureInfo.InvariantCulture);
        private static DateTime Date(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);

        private void Store(string table, object key, params object[] values)
        {
            Table(table)[Format(key)] = values.Select(Format).ToArray();
        }

        private string[] Find(string table, object key)
        {
            string[] record;
            return connected && Table(table).TryGetValue(Format(key), out record) ? record : null;
        }

        private string[] Next(string cursor)
        {
            Queue<string[]> queue;
            return connected && cursors.TryGetValue(cursor, out queue) && queue.Count > 0 ? queue.Dequeue() : null;
        }

        // Act runs an action while connected; Change holds it while a batch update is open.
        private short Act(Action action)
        {
            if (!connected)
            {
                return 0;
            }
            action();
            return 1;
        }

        private short Change(Action change) => Act(() =>
        {
            if (batch != null)
            {
                batch.Add(change);
            }
            else
            {
                change();
            }
        });

        private short Put(string table, object key, params object[] values) => Change(() => Store(table, key, values));
        private short Remove(string table, object key) => Change(() => Table(table).Remove(Format(key)));

        private short Load(string cursor, IEnumerable<string[]> records, ref int count)
        {
            if (!connected)
            {
                return 0;
            }
            cursors[cursor] = new Queue<string[]>(records.ToList());
            count = cursors[cursor].Count;
            return 1;
        }

        private short Answer<T>(ref T target, T value)
        {
            if (!connected)
            {
                return 0;
            }
            target = value;
            return 1;
        }

        // Find and Next give null while not connected, so the readers below need no check of their own.
        private short Text(string[] r, ref string value)
        {
            if (r == null)
            {
                return 0;
            }
            value = r[0];
            return 1;
        }

        private short Texts(string[] r, ref string first, ref string second)
        {
            if (r == null)
            {
                return 0;
            }
            first = r[0]; second = r[1];
            return 1;
        }

        private short Number(string[] r, ref int value)
        {
            if (r == null)
            {
                return 0;
            }
            value = I(r[0]);
            return 1;
        }

        private short Pair(string[] r, ref int first, ref int second)
        {
            if (r == null)
            {
                return 0;
            }
            first = I(r[0]); second = I(r[1]);
            return 1;
        }

        private short Five(string[] r, ref int a, ref int b, ref int c, ref int d, ref int e)
        {
            if (r == null)
            {
                return 0;
            }
            a = I(r[0]); b = I(r[1]); c = I(r[2]); d = I(r[3]); e = I(r[4]);
            return 1;
        }

        private short User(string[] r, int at, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            if (r == null)
            {
                return 0;
            }
            name = r[at]; password = r[at + 1]; privilege = I(r[at + 2]); enabled = bool.Parse(r[at + 3]);
            return 1;
        }

        private short Template(string[] r, ref int enrollNo, ref int enrollId, ref string data)
        {
            if (r == null)
            {
                return 0;
            }
            enrollNo = I(r[0]); enrollId = I(r[1]); data = r[2];
            return 1;
        }

        private short SameTemplate(string template, ref string converted, ref int size)
        {
            if (!connected)
            {
                return 0;
            }
            converted = template; size = template.Length;
            return 1;
        }

        private List<string[]> Pending(string kind)
        {
            List<string[]> records;
            if (!pending.TryGetValue(kind, out records))
            {
                pending[kind] = records = new List<string[]>();
            }
            return records;
        }

        private short Pend(string kind, params object[] values) => Act(() => Pending(kind).Add(values.Select(Format).ToArray()));

        private short WriteFile(string kind, string filename) => Act(() =>
        {
            File.WriteAllLines(filename, Pending(kind).Select(r => string.Join("\t", r)));
            Pending(kind).Clear();
        });

        private short ReadFile(string kind, string filename)
        {
            int count = 0;
            return File.Exists(filename) ? Load(kind, File.ReadAllLines(filename).Select(l => l.Split('\t')), ref count) : (short)0;
        }

        private short Upload(string table, string filename)
        {
            if (!File.Exists(filename))
            {
                return 0;
            }
            string data = Convert.ToBase64String(File.ReadAllBytes(filename));
            return Put(table, Path.GetFileName(filename), data);
        }

        private short Download(string table, string filename, string filepath)
        {
            string[] r = Find(table, filename);
            return r != null ? Act(() => File.WriteAllBytes(Path.Combine(filepath, filename), Convert.FromBase64String(r[0]))) : (short)0;
        }

        private short Photos(string table, string filepath, ref string filenames)
        {
            List<string> names = Table(table).Keys.ToList();
            if (!connected || names.Count == 0)
            {
                return 0;
            }
            names.ForEach(name => File.WriteAllBytes(Path.Combine(filepath, name), new byte[0]));
            filenames = string.Join(",", names);
            return 1;
        }
    }
}
