#pragma warning disable 1591

namespace BioBridgeSDKv3
{
    /// <summary>
    /// The SDK control's dispatch interface, as the wrapper calls it: each method returns the
    /// control's short result, and ref parameters carry the control's output back.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBioBridgeSDKv3lib
    {
        /// <summary>
        /// Only the properties carry DispIdAttribute. IDispatch::Invoke is called with these
        /// numbers, so each must equal the number the control gives that property; otherwise a get
        /// or set reaches another member or fails at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        string VC { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(308)]
        string SN { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(309)]
        string MAC { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(310)]
        string DC { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(311)]
        int Finger10 { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(204)]
        string DN { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(208)]
        int cardNo { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(209)]
        int Reserved { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(210)]
        int FaceBlockSize { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(211)]
        int FMM { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(212)]
        string PF { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(213)]
        int SSR_UserFile { get; set; }

        /// <summary>
        /// Because the interface is IDispatch-only, calls go through IDispatch rather than vtable
        /// slots. The order of these declarations therefore has no effect, and members can be
        /// regrouped freely.
        /// </summary>
        short GetPowerOn(ref int hour, ref int minute);
        short Disconnect();
        /// <summary>
        /// Connect_USB, Connect_TCPIP and Connect_COMM are the three ways to open a session, and
        /// each takes the comm key or password as its last int. The example makes every other call
        /// between Connect_TCPIP and Disconnect.
        /// </summary>
        short Connect_USB(string deviceModel, int deviceNo, int commKey);
        /// <summary>
        /// Every SSR_ member that takes an enroll number uses a string here where the plain twin
        /// uses an int. The exceptions are SSR_GetUserFileDataCard and SSR_PutUserFileDataCard,
        /// which keep the int.
        /// </summary>
        short SSR_GetAllUserInfo(ref string enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled);
        short SetLastCount(int count);
        short GetCardNo(ref string cardNo);
        short SetCardNo(string cardNo);
        short GetUserFace(string enrollNo, ref string faceData);
        short SetUserFace(string enrollNo, string faceData);
        short SSR_SetUnLockGroup(int combNo, int group1, int group2, int group3, int group4, int group5);
        short SSR_GetUnlockGroup(int combNo, ref int group1, ref int group2, ref int group3, ref int group4, ref int group5);
        short GetSuccessPhotos(string filepath, ref string filenames);
        /// <summary>
        /// ReadUserFile and SSR_ReadUserFile take only a file name, while GetUserFileData and its
        /// card variants take only outputs, so the file is named once before the Get calls.
        /// ReadTemplateFile, ReadFinger10File and ReadFaceFile pair with their Get*FileData the
        /// same way.
        /// </summary>
        short SSR_ReadUserFile(string filename);
        short GetFaceFileData(ref int enrollNo, ref string faceData);
        /// <summary>
        /// Put*FileData calls carry no file name; the matching Write*File call names one. faceSize
        /// here, and templateSize and userSize below, pass a size alongside the data string.
        /// </summary>
        short PutFaceFileData(int enrollNo, string faceData, int faceSize);
        short ReadFaceFile(string filename);
        short WriteFaceFile(string filename);
        short DeletePicture(string filename);
        short DeleteUserPhoto(string filename);
        short DownloadPicture(string filename, string filepath);
        short DownloadUserPhoto(string filename, string filepath);
        short UploadPicture(string filename);
        short UploadUserPhoto(string filename);
        short GetFailPhotos(string filepath, ref string filenames);
        short SetPowerOn(int hour, int minute);
        short SetPowerOff(int hour, int minute);
        short TurnOffAlarm();
        short GetAdminCardNumber(ref int adminCard);
        short SetAdminCardNumber(int adminCard);
        short GetAntipassback(ref string value);
        short SetAntipassback(string value);
        short ReadErrorCard();
        /// <summary>
        /// ReadErrorCard reports no count, unlike ReadGeneralLog and ReadAllUserInfo, so the number
        /// of error cards is not known before GetErrorCardData is called.
        /// </summary>
        short GetErrorCardData(ref int cardNo, ref string timeStamp);
        short DeleteUserFace(string enrollNo);
        short GetGateway(ref string gateway);
        short SetGateway(string gateway);
        short BatchUpdate();
        short BeginBatchUpdate();
        short GetSubnetMask(ref string subnetMask);
        short SetSubnetMask(string subnetMask);
        short GetPlatform(ref string platform);
        short GetDeviceID(ref string deviceID);
        short GetGroupTimezoneVerify(int groupId, ref string timezone, ref string verifyStyle);
        short SetGroupTimezoneVerify(int groupId, string timezone, string verifyStyle);
        short SetSleep(int hour, int minute);
        short GetEveryWeekTimeZone(int iDayOfWeek, ref string sTimeZone, ref string sVerifyStyle);
        short SetEveryWeekTimeZone(int iDayOfWeek, string sTimeZone, string sVerifyStyle);
        short GetHolidayParam(int iHolidayid, ref int iTZid, ref int iStartMonth, ref int iStartDay, ref int iEndMonth, ref int iEndDay);
        short SetHolidayParam(int iHolidayid, int iTZid, int iStartMonth, int iStartDay, int iEndMonth, int iEndDay);
        short ClearErrorCard();
        short BackupData(string dataFile);
        short RestoreData(string dataFile);
        short GetEncodingCode(ref string sCode);
        short GetUserFileDataCard(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr, ref string sCard);
        short PutUserFileDataCard(int enrollNo, string name, string password, int privilege, int tZgrp, string tZstr, string sCard, int userSize);
        /// <summary>
        /// dateFrom and dateTo are plain strings, so getting their format right is up to the
        /// caller. recordSize comes back from this call, and GetTCMSv2 then gives one record of 22
        /// fields per call.
        /// </summary>
        short ReadTCMSv2(string dirPath, string dateFrom, string dateTo, ref int recordSize);
        /// <summary>
        /// The @ prefixes are verbatim identifiers for in, break, out and short, which are C#
        /// keywords. Four fields (work, overtime, diffOt, short) are doubles; all the others are
        /// strings.
        /// </summary>
        short GetTCMSv2(ref string enrollNo, ref string empName, ref string empNo, ref string dept, ref string section, ref string grpCode, ref string date, ref string dayType, ref string scheCode, ref string shiftNo, ref string @in, ref string @break, ref string resume, ref string @out, ref string ot, ref string done, ref double work, ref double overtime, ref double diffOt, ref double @short, ref string leaveType, ref string remark);
        short Connect_TCPIP(string model, int deviceNo, string iP, int port, int password);
        short Connect_COMM(string model, int deviceNo, int commPort, int baudRate, int commKey);
        short IsTFT();
        short GetSysOption(string options, ref string value);
        short DisableDevice();
        short EnableDevice();
        short GetSDKVersion(ref string sDKVersion, int @base);
        short GetDeviceInfo(int infoId, ref int infoValue);
        /// <summary>
        /// The clock travels as six separate ints, year first. SetDeviceTime takes them in the same
        /// order, and SetDeviceTimeLocal takes no arguments at all.
        /// </summary>
        short GetDeviceTime(ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second);
        short SetDeviceTime(int year, int month, int day, int hour, int minute, int second);
        short SetDeviceTimeLocal();
        short SetDeviceCommKey(int commKey);
        short UnlockDoor(int delay);
        short ClearAllData();
        /// <summary>
        /// The example calls ReadGeneralLog first, reading logSize from it, and then calls
        /// SSR_GetGeneralLog in a loop for as long as it returns 1.
        /// </summary>
        short ReadGeneralLog(ref int logSize);
        short DeleteGeneralLog();
        short ClearAdministrator();
        /// <summary>
        /// Differs from SSR_GetGeneralLog only in the enroll number, which is a ref int here and a
        /// ref string there.
        /// </summary>
        short GetGeneralLog(ref int enrollNo, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode, ref int workCode);
        short SSR_GetGeneralLog(ref string enrollNo, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode, ref int workCode);
        short GetUserInfo(int enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled);
        short SSR_GetUserInfo(string enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled);
        short SetUserInfo(int enrollNo, string name, string password, int privilege, bool enabled);
        short SSR_SetUserInfo(string enrollNo, string name, string password, int privilege, bool enabled);
        short DeleteUserData(int enrollNo);
        short SSR_DeleteUserData(string enrollNo);
        short GetUserVerType(int enrollNo, ref int verType);
        short SetUserVerType(int enrollNo, int verType);
        short GetSMS(int id, ref int tag, ref int validMinutes, ref string startTime, ref string content);
        short SetSMS(int id, int tag, int validMinutes, string startTime, string content);
        short SetUserSMS(int enrollNo, int id);
        short DeleteSMS(int id);
        short DeleteUserSMS(int enrollNo, int id);
        short SSR_DeleteUserSMS(string enrollNo, int id);
        short ClearSMS();
        short ClearUserSMS();
        /// <summary>
        /// A template is addressed by the pair enrollNo and enrollId in every Get, Set and Delete
        /// below, in both the int and the SSR_ string forms.
        /// </summary>
        short GetUserTemplate(int enrollNo, int enrollId, ref string enrollData);
        short SSR_GetUserTemplate(string enrollNo, int enrollId, ref string enrollData);
        short SetUserTemplate(int enrollNo, int enrollId, string enrollData);
        short SSR_SetUserTemplate(string enrollNo, int enrollId, string enrollData);
        short DeleteUserTemplate(int enrollNo, int enrollId);
        short SSR_DeleteUserTemplate(string enrollNo, int enrollId);
        short GetUserGroup(int enrollNo, ref int userGroup);
        short SetUserGroup(int enrollNo, int userGroup);
        short GetUserTimezone(int enrollNo, ref string timezone);
        short SetUserTimezone(int enrollNo, string timezone);
        short GetGroupTimezone(int groupId, ref string timezone);
        short SetGroupTimezone(int groupId, string timezone);
        /// <summary>
        /// Pairs with SSR_SetGroupTZ, not with a setter of the same name; both carry the same five
        /// ints in the same order.
        /// </summary>
        short SSR_GetGroupTimezone(int groupId, ref int tZ1, ref int tZ2, ref int tZ3, ref int validHoliday, ref int verType);
        short SSR_SetGroupTZ(int groupId, int tZ1, int tZ2, int tZ3, int validHoliday, int verType);
        short GetTimezoneInfo(int timezoneId, ref string timezoneInfo);
        short SetTimezoneInfo(int timezoneId, string timezoneInfo);
        short GetUnlockGroup(ref string unlockGroup);
        short SetUnlockGroup(string unlockGroup);
        /// <summary>
        /// Carries the same holiday fields as GetHolidayParam but in another order: the time zone
        /// group comes last here and first there. Moving a caller from one to the other means
        /// reordering every argument.
        /// </summary>
        short SSR_GetHoliday(int holidayId, ref int beginMonth, ref int beginDay, ref int endMonth, ref int endDay, ref int tZgrp);
        short SSR_SetHoliday(int holidayId, int beginMonth, int beginDay, int endMonth, int endDay, int tZgrp);
        short SSR_SetUserSMS(string enrollNo, int id);
        short SSR_GetWorkCode(int workId, ref string workDesc);
        short SSR_SetWorkCode(int workId, string workDesc);
        short SSR_DeleteWorkCode(int workId);
        short SSR_ClearWorkCode();
        short DecryptLog(string filename, ref string decrypted);
        short ReadUserFile(string filename);
        short GetUserFileData(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr);
        short WriteUserFile(string filename);
        short SSR_WriteUserFile(string filename);
        short ReadTemplateFile(string filename);
        short GetTemplateFileData(ref int enrollNo, ref int enrollId, ref string sTemplate);
        short PutTemplateFileData(int enrollNo, int enrollId, string enrollData, int templateSize);
        short WriteTemplateFile(string filename);
        short ConvertFPtoFT(string enrollData1, ref string enrollData2, ref int enrollSize);
        short ConvertFPtoOFIS(string enrollData1, ref string enrollData2, ref int enrollSize);
        short ReadFinger10File(string filename);
        short GetFinger10FileData(ref int enrollNo, ref int enrollId, ref string enrollData);
        short PutFinger10FileData(int enrollNo, int enrollId, string enrollData, int templateSize);
        short WriteFinger10File(string filename);
        short SSR_GetUserFileDataCard(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr, ref string cardNo);
        short SSR_PutUserFileDataCard(int enrollNo, string name, string password, int privilege, int tZgrp, string tZstr, string cardNo, int userSize);
        /// <summary>
        /// Fills userSize and pairs with GetAllUserInfo and SSR_GetAllUserInfo. Those take no
        /// enroll number as input but give one back with each record.
        /// </summary>
        short ReadAllUserInfo(ref int userSize);
        short GetAllUserInfo(ref int enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled);
        short GetFirmwareVersion(ref string firmware);
        short GetDeviceStatus(int statusId, ref int statusValue);
        short GetSleep(ref int hour, ref int minute);
        short GetPowerOff(ref int hour, ref int minute);
        short RestartDevice();
        /// <summary>
        /// Takes a limit in seconds, where DisableDevice takes no argument.
        /// </summary>
        short DisableDeviceWithTimeout(int timeoutSecond);
    }
}

#pragma warning restore 1591
