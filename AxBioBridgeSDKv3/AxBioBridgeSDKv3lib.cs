/*
 * Wraps an ActiveX control for Windows Forms by deriving from AxHost, which creates the control
 * from its GUID, then calls AttachInterfaces to store the control's interface in ocx and
 * CreateSink to subscribe to its events. After that, each public property and method checks ocx,
 * forwards its arguments unchanged and hands back whatever the control returns. The wrapper holds
 * no data of its own besides ocx, the event sink and its cookie. Events run the other way: the
 * sink created in CreateSink is given this wrapper, and the internal RaiseOn methods pass sender
 * and arguments to the handlers of the seven public events. DetachSink ends the event connection
 * when AxHost tears the control down.
 */
namespace AxBioBridgeSDKv3
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// DesignTimeVisible(true) lets the control show in the Windows Forms designer.
    /// </summary>
    [ClsidAttribute("{a444b447-6261-4b9a-9778-6fe75417bc29}"), DesignTimeVisible(true)]
    public class AxBioBridgeSDKv3lib : AxHost
    {
        /// <summary>
        /// Interface to the hosted control. It is null until AttachInterfaces succeeds. Every
        /// member checks it first, so a call made before the control exists fails with
        /// InvalidActiveXStateException rather than NullReferenceException.
        /// </summary>
        private BioBridgeSDKv3.IBioBridgeSDKv3lib ocx;
        /// <summary>
        /// Sink object registered with the control's connection point. It is created only in
        /// CreateSink.
        /// </summary>
        private AxBioBridgeSDKv3libEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the event connection, released in DetachSink. It stays null if CreateSink
        /// failed.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// This string and the ClsidAttribute above carry the same GUID, here without braces, and
        /// AxHost creates the ActiveX control from it. Change the two together.
        /// </summary>
        public AxBioBridgeSDKv3lib() : base("a444b447-6261-4b9a-9778-6fe75417bc29")
        {
        }

        /// <summary>
        /// Hidden keeps the designer from writing this property into InitializeComponent. The
        /// getter throws while ocx is null, and the value lives in the control, not in the form's
        /// code. The DispIds in this run are 0x133 to 0x137, that is 307 to 311.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x133)]
        public virtual string VC
        {
            // The string crosses the COM boundary as a BSTR, both on read and, through the
            // setter's MarshalAs, on write.
            [return: MarshalAs(UnmanagedType.BStr)]
            get
            {
                // This is the same guard used by every member. It passes the member name and the
                // kind of access (get, set or method call), so the exception says which access
                // came too early.
                if (this.ocx == null)
                {
                    // Nothing has reached the control when this throws, so no partial change is
                    // left behind. The caller can repeat the read once AttachInterfaces has stored
                    // the interface.
                    throw new AxHost.InvalidActiveXStateException("VC", ActiveXInvokeKind.PropertyGet);
                }
                // Each read goes to the control and nothing is cached in the wrapper, so two reads
                // in a row can return different strings if the control changed the value in
                // between.
                return this.ocx.VC;
            }
            // In marks the value as input only. The BSTR is built from the managed string for the
            // call.
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set
            {
                // The setter has its own copy of the check. A subclass that overrides only the
                // getter of this virtual property therefore still leaves the write guarded.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VC", ActiveXInvokeKind.PropertySet);
                }
                // The value is not kept here. Reading VC afterwards asks the control again and
                // returns what it reports, which need not match what was assigned.
                this.ocx.VC = value;
            }
        }

        /// <summary>
        /// Attribute order has no meaning in C#, so this is the same Hidden and DispId pair as on
        /// VC, here with DispId 0x134, that is 308.
        /// </summary>
        [DispId(0x134), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SN
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SN", ActiveXInvokeKind.PropertyGet);
                }
                // This is a direct read of the control's value. No trimming, null replacement or
                // format check is applied on the way out.
                return this.ocx.SN;
            }
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SN", ActiveXInvokeKind.PropertySet);
                }
                // A null or empty string is not rejected here and is handed to the control as it
                // is.
                this.ocx.SN = value;
            }
        }

        /// <summary>
        /// DispId 0x135, that is 309. It follows the same pattern as VC: a guarded getter, a
        /// guarded setter and no backing field.
        /// </summary>
        [DispId(0x135), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string MAC
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MAC", ActiveXInvokeKind.PropertyGet);
                }
                // The string reaches the caller unparsed. The wrapper does not split it into parts
                // or check its layout.
                return this.ocx.MAC;
            }
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MAC", ActiveXInvokeKind.PropertySet);
                }
                // No format check runs before this assignment, so a malformed string is only
                // refused, if at all, by the control.
                this.ocx.MAC = value;
            }
        }

        /// <summary>
        /// DispId 0x136, that is 310, which makes this the last string property in the 0x133 to
        /// 0x137 run.
        /// </summary>
        [DispId(0x136), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DC
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DC", ActiveXInvokeKind.PropertyGet);
                }
                // This works like the other string getters: one call to the control per read, with
                // the result returned untouched.
                return this.ocx.DC;
            }
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DC", ActiveXInvokeKind.PropertySet);
                }
                // The new string goes straight to the control. Any error from the control surfaces
                // as an exception from this setter, because no try block surrounds it.
                this.ocx.DC = value;
            }
        }

        /// <summary>
        /// Integer properties need no MarshalAs because an int maps directly to a COM long.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x137)]
        public virtual int Finger10
        {
            // DispId 0x137, that is 311, closes the run. The int comes back exactly as the control
            // gives it.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Finger10", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Finger10;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Finger10", ActiveXInvokeKind.PropertySet);
                }
                // Any int, including zero and negative values, is forwarded. Limits, if any, are
                // enforced by the control.
                this.ocx.Finger10 = value;
            }
        }

        /// <summary>
        /// DispId jumps back to 0xcc, that is 204. Dispatch ids need not be contiguous, and this
        /// one has to match the number the control uses for the member, so don't renumber it to
        /// close the gap.
        /// </summary>
        [DispId(0xcc), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DN
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DN", ActiveXInvokeKind.PropertyGet);
                }
                // Read through on every access, like the other properties, with nothing stored in
                // this class.
                return this.ocx.DN;
            }
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DN", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DN = value;
            }
        }

        /// <summary>
        /// DispId 0xd0, that is 208. From here to SSR_UserFile the ids run 0xd0 to 0xd5, that is
        /// 208 to 213, without gaps.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd0)]
        public virtual int cardNo
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("cardNo", ActiveXInvokeKind.PropertyGet);
                }
                // This property is an int, while GetCardNo and SetCardNo exchange a string, so the
                // two routes to a card value do not share a type.
                return this.ocx.cardNo;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("cardNo", ActiveXInvokeKind.PropertySet);
                }
                // The int goes to the control without a range check. Zero and negative values are
                // passed like any other.
                this.ocx.cardNo = value;
            }
        }

        /// <summary>
        /// DispId 0xd1, that is 209. The wrapper gives this property the same guarded pass-through
        /// as its neighbours and attaches no meaning to the value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd1)]
        public virtual int Reserved
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Reserved", ActiveXInvokeKind.PropertyGet);
                }
                // The value is read from the control each time, never from a field here.
                return this.ocx.Reserved;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Reserved", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Reserved = value;
            }
        }

        /// <summary>
        /// DispId 0xd2, that is 210. Nothing in this class ties the value to GetUserFace or
        /// SetUserFace, so any link between them lies in the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd2)]
        public virtual int FaceBlockSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FaceBlockSize", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaceBlockSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FaceBlockSize", ActiveXInvokeKind.PropertySet);
                }
                // The setter forwards the int unchanged. The wrapper does not resize or validate
                // any face data because of it.
                this.ocx.FaceBlockSize = value;
            }
        }

        /// <summary>
        /// DispId 0xd3, that is 211. It is an int property passed through like the others.
        /// </summary>
        [DispId(0xd3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FMM
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FMM", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FMM;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FMM", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FMM = value;
            }
        }

        /// <summary>
        /// DispId 0xd4, that is 212. This is the only string property in the 0xd0 to 0xd5 run; its
        /// neighbours are all ints.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd4)]
        public virtual string PF
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PF", ActiveXInvokeKind.PropertyGet);
                }
                // The control's string is returned as is, including null if that is what the
                // control hands back.
                return this.ocx.PF;
            }
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PF", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PF = value;
            }
        }

        /// <summary>
        /// DispId 0xd5, that is 213, the last property. Despite the SSR_ prefix it is an int like
        /// its neighbours, not a string.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd5)]
        public virtual int SSR_UserFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SSR_UserFile", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SSR_UserFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SSR_UserFile", ActiveXInvokeKind.PropertySet);
                }
                // The int is forwarded untouched to the control.
                this.ocx.SSR_UserFile = value;
            }
        }

        /// <summary>
        /// OnConnect, OnDisConnect and OnFinger carry plain EventArgs. The other four carry a typed
        /// event object. None of them fire unless CreateSink connected.
        /// </summary>
        public event EventHandler OnConnect;

        /// <summary>
        /// Handlers receive the typed event object as e and get their data from it, not from the
        /// wrapper's properties.
        /// </summary>
        public event IBioBridgeSDKv3libEvents_OnAttTransactionEventHandler OnAttTransaction;

        /// <summary>
        /// The name keeps the control's capital C, OnDisConnect. The method that disconnects is
        /// spelled Disconnect, so a search for one spelling misses the other.
        /// </summary>
        public event EventHandler OnDisConnect;

        /// <summary>
        /// This is a typed event like OnAttTransaction, with its own delegate and event class.
        /// </summary>
        public event IBioBridgeSDKv3libEvents_OnDoorEventHandler OnDoor;

        /// <summary>
        /// Handlers get plain EventArgs, so nothing beyond the sender comes with this event.
        /// </summary>
        public event EventHandler OnFinger;

        /// <summary>
        /// This is typed, so handlers read what they need from the alarm event object passed as e.
        /// </summary>
        public event IBioBridgeSDKv3libEvents_OnAlarmEventHandler OnAlarm;

        /// <summary>
        /// This is a separate event with its own event type. Subscribing to OnAttTransaction does
        /// not also deliver these, so a caller wanting both must subscribe to both.
        /// </summary>
        public event IBioBridgeSDKv3libEvents_OnAttTransactionExEventHandler OnAttTransactionEx;

        /// <summary>
        /// Like every method in this class, this returns the control's short result unchanged and
        /// does not interpret it. Ref arguments are both sent to the control and overwritten by it.
        /// </summary>
        public virtual short GetPowerOn(ref int hour, ref int minute)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetPowerOn", ActiveXInvokeKind.MethodInvoke);
            // C# requires both variables to be assigned before a ref call, so callers must
            // initialise hour and minute even when only the returned values matter.
            return this.ocx.GetPowerOn(ref hour, ref minute);
        }

        public virtual short Disconnect()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("Disconnect", ActiveXInvokeKind.MethodInvoke);
            // This does not touch ocx or the event cookie, so the control stays attached and its
            // events stay subscribed. Nothing here stops a later Connect_ call on the same
            // instance.
            return this.ocx.Disconnect();
        }

        public virtual short Connect_USB(string deviceModel, int deviceNo, int commKey)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("Connect_USB", ActiveXInvokeKind.MethodInvoke);
            // deviceModel, deviceNo and commKey are forwarded in that order. Unlike Connect_TCPIP
            // and Connect_COMM there is no address or port argument.
            return this.ocx.Connect_USB(deviceModel, deviceNo, commKey);
        }

        /// <summary>
        /// The SSR_ methods take the enroll number as a string, while their unprefixed counterparts
        /// take an int, for example GetUserInfo, SetUserInfo, DeleteUserData and GetUserTemplate.
        /// This class does no conversion, so callers pick the variant matching the id type they
        /// hold.
        /// </summary>
        public virtual short SSR_GetAllUserInfo(ref string enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetAllUserInfo", ActiveXInvokeKind.MethodInvoke);
            // The wrapper keeps no cursor of its own. If repeated calls walk through users, that
            // position is held by the control, not here.
            return this.ocx.SSR_GetAllUserInfo(ref enrollNo, ref name, ref password, ref privilege, ref enabled);
        }

        public virtual short SetLastCount(int count)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetLastCount", ActiveXInvokeKind.MethodInvoke);
            // count goes through as a plain int, so zero or a negative value reaches the control
            // unchecked.
            return this.ocx.SetLastCount(count);
        }

        public virtual short GetCardNo(ref string cardNo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetCardNo", ActiveXInvokeKind.MethodInvoke);
            // The card number comes back as a string through ref. Compare the int cardNo property
            // and GetAdminCardNumber's int.
            return this.ocx.GetCardNo(ref cardNo);
        }

        public virtual short SetCardNo(string cardNo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetCardNo", ActiveXInvokeKind.MethodInvoke);
            // The card string is passed in by value. The wrapper does not trim it or check that it
            // is numeric.
            return this.ocx.SetCardNo(cardNo);
        }

        public virtual short GetUserFace(string enrollNo, ref string faceData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserFace", ActiveXInvokeKind.MethodInvoke);
            // enrollNo is a by-value input string here, and only faceData is ref.
            return this.ocx.GetUserFace(enrollNo, ref faceData);
        }

        public virtual short SetUserFace(string enrollNo, string faceData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUserFace", ActiveXInvokeKind.MethodInvoke);
            // faceData goes in with no size argument, unlike PutFaceFileData, which also takes
            // faceSize.
            return this.ocx.SetUserFace(enrollNo, faceData);
        }

        /// <summary>
        /// Note the casing: this is SSR_SetUnLockGroup, while the getter below is
        /// SSR_GetUnlockGroup. Both work with a combination number and five int groups. The
        /// unprefixed GetUnlockGroup and SetUnlockGroup use a single string instead.
        /// </summary>
        public virtual short SSR_SetUnLockGroup(int combNo, int group1, int group2, int group3, int group4, int group5)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_SetUnLockGroup", ActiveXInvokeKind.MethodInvoke);
            // The five groups are sent by position. Swapping two arguments writes a different
            // combination without any error, because all five are plain ints.
            return this.ocx.SSR_SetUnLockGroup(combNo, group1, group2, group3, group4, group5);
        }

        public virtual short SSR_GetUnlockGroup(int combNo, ref int group1, ref int group2, ref int group3, ref int group4, ref int group5)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetUnlockGroup", ActiveXInvokeKind.MethodInvoke);
            // combNo goes in by value, and the five groups come back through ref in the same order
            // that SSR_SetUnLockGroup takes them.
            return this.ocx.SSR_GetUnlockGroup(combNo, ref group1, ref group2, ref group3, ref group4, ref group5);
        }

        public virtual short GetSuccessPhotos(string filepath, ref string filenames)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetSuccessPhotos", ActiveXInvokeKind.MethodInvoke);
            // filepath is input and filenames is ref. If several names come back in one string,
            // splitting them is left to the caller.
            return this.ocx.GetSuccessPhotos(filepath, ref filenames);
        }

        public virtual short SSR_ReadUserFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_ReadUserFile", ActiveXInvokeKind.MethodInvoke);
            // Only a file name is passed. The wrapper does not open or check the file.
            return this.ocx.SSR_ReadUserFile(filename);
        }

        /// <summary>
        /// Face file data uses an int enroll number, although GetUserFace, SetUserFace and
        /// DeleteUserFace take a string.
        /// </summary>
        public virtual short GetFaceFileData(ref int enrollNo, ref string faceData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetFaceFileData", ActiveXInvokeKind.MethodInvoke);
            // Both enrollNo and faceData are ref. In GetUserFace, by contrast, the enroll number
            // is a by-value string.
            return this.ocx.GetFaceFileData(ref enrollNo, ref faceData);
        }

        /// <summary>
        /// faceSize is passed as given and nothing here checks it against faceData's length.
        /// templateSize and userSize in the other Put methods are handled the same way.
        /// </summary>
        public virtual short PutFaceFileData(int enrollNo, string faceData, int faceSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("PutFaceFileData", ActiveXInvokeKind.MethodInvoke);
            // enrollNo is an int here, which matches GetFaceFileData rather than SetUserFace.
            return this.ocx.PutFaceFileData(enrollNo, faceData, faceSize);
        }

        public virtual short ReadFaceFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadFaceFile", ActiveXInvokeKind.MethodInvoke);
            // ReadFaceFile takes only a file name and returns only the control's code. Reading
            // records out is done through separate GetFaceFileData calls, which this class does
            // not sequence.
            return this.ocx.ReadFaceFile(filename);
        }

        public virtual short WriteFaceFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("WriteFaceFile", ActiveXInvokeKind.MethodInvoke);
            // Only a file name is passed, with no record list, so the control decides what gets
            // written.
            return this.ocx.WriteFaceFile(filename);
        }

        public virtual short DeletePicture(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeletePicture", ActiveXInvokeKind.MethodInvoke);
            // DeletePicture and DeleteUserPhoto have the same shape, one filename string. The
            // wrapper treats them alike; they differ only in which control method they call.
            return this.ocx.DeletePicture(filename);
        }

        public virtual short DeleteUserPhoto(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeleteUserPhoto", ActiveXInvokeKind.MethodInvoke);
            // The filename is forwarded unchanged, with no path or existence check here.
            return this.ocx.DeleteUserPhoto(filename);
        }

        public virtual short DownloadPicture(string filename, string filepath)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DownloadPicture", ActiveXInvokeKind.MethodInvoke);
            // filename comes first and filepath second. Swapping them still compiles because both
            // are strings.
            return this.ocx.DownloadPicture(filename, filepath);
        }

        public virtual short DownloadUserPhoto(string filename, string filepath)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DownloadUserPhoto", ActiveXInvokeKind.MethodInvoke);
            // The argument order matches DownloadPicture: filename, then filepath.
            return this.ocx.DownloadUserPhoto(filename, filepath);
        }

        public virtual short UploadPicture(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("UploadPicture", ActiveXInvokeKind.MethodInvoke);
            // Only one string is passed, with no separate path argument as the Download methods
            // have.
            return this.ocx.UploadPicture(filename);
        }

        public virtual short UploadUserPhoto(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("UploadUserPhoto", ActiveXInvokeKind.MethodInvoke);
            // This follows the same shape as UploadPicture, one filename forwarded unchanged.
            return this.ocx.UploadUserPhoto(filename);
        }

        public virtual short GetFailPhotos(string filepath, ref string filenames)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetFailPhotos", ActiveXInvokeKind.MethodInvoke);
            // This has the same shape as GetSuccessPhotos: filepath in, filenames back through
            // ref.
            return this.ocx.GetFailPhotos(filepath, ref filenames);
        }

        /// <summary>
        /// hour and minute are not restricted to a clock range here. The same holds for SetPowerOff
        /// and SetSleep.
        /// </summary>
        public virtual short SetPowerOn(int hour, int minute)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetPowerOn", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.SetPowerOn(hour, minute);
        }

        public virtual short SetPowerOff(int hour, int minute)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetPowerOff", ActiveXInvokeKind.MethodInvoke);
            // This pairs with GetPowerOff. Nothing is stored here, so reading the setting back
            // always asks the control.
            return this.ocx.SetPowerOff(hour, minute);
        }

        public virtual short TurnOffAlarm()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("TurnOffAlarm", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments and returns only the control's code. It has no link to the
            // OnAlarm event in this class.
            return this.ocx.TurnOffAlarm();
        }

        public virtual short GetAdminCardNumber(ref int adminCard)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetAdminCardNumber", ActiveXInvokeKind.MethodInvoke);
            // adminCard is an int, unlike the string GetCardNo returns.
            return this.ocx.GetAdminCardNumber(ref adminCard);
        }

        public virtual short SetAdminCardNumber(int adminCard)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetAdminCardNumber", ActiveXInvokeKind.MethodInvoke);
            // The int is forwarded without a range check.
            return this.ocx.SetAdminCardNumber(adminCard);
        }

        public virtual short GetAntipassback(ref string value)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetAntipassback", ActiveXInvokeKind.MethodInvoke);
            // The setting is a string, not an int or bool, and the wrapper does not parse it.
            return this.ocx.GetAntipassback(ref value);
        }

        public virtual short SetAntipassback(string value)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetAntipassback", ActiveXInvokeKind.MethodInvoke);
            // The string goes to the control as given. Its accepted values are not defined in this
            // class.
            return this.ocx.SetAntipassback(value);
        }

        public virtual short ReadErrorCard()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadErrorCard", ActiveXInvokeKind.MethodInvoke);
            // This takes nothing and returns only the result code. Reading entries is a separate
            // GetErrorCardData call that this class does not pair with it or put in order.
            return this.ocx.ReadErrorCard();
        }

        public virtual short GetErrorCardData(ref int cardNo, ref string timeStamp)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetErrorCardData", ActiveXInvokeKind.MethodInvoke);
            // cardNo is an int and timeStamp a string. Turning timeStamp into a DateTime is left
            // to the caller.
            return this.ocx.GetErrorCardData(ref cardNo, ref timeStamp);
        }

        public virtual short DeleteUserFace(string enrollNo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeleteUserFace", ActiveXInvokeKind.MethodInvoke);
            // The string-keyed face delete, matching GetUserFace and SetUserFace in taking
            // enrollNo as a string.
            return this.ocx.DeleteUserFace(enrollNo);
        }

        public virtual short GetGateway(ref string gateway)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetGateway", ActiveXInvokeKind.MethodInvoke);
            // The address comes back as a plain string. It is not parsed into System.Net.IPAddress
            // here.
            return this.ocx.GetGateway(ref gateway);
        }

        public virtual short SetGateway(string gateway)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetGateway", ActiveXInvokeKind.MethodInvoke);
            // The string is not checked for address form before it is sent.
            return this.ocx.SetGateway(gateway);
        }

        public virtual short BatchUpdate()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("BatchUpdate", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments. Whether there is anything to apply depends only on what the
            // control holds, since nothing is tracked in this class.
            return this.ocx.BatchUpdate();
        }

        /// <summary>
        /// BeginBatchUpdate and BatchUpdate are separate calls. This class keeps no state between
        /// them, so pairing them is up to the caller.
        /// </summary>
        public virtual short BeginBatchUpdate()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("BeginBatchUpdate", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.BeginBatchUpdate();
        }

        public virtual short GetSubnetMask(ref string subnetMask)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetSubnetMask", ActiveXInvokeKind.MethodInvoke);
            // The mask comes back as a string, not as a prefix length or bytes.
            return this.ocx.GetSubnetMask(ref subnetMask);
        }

        public virtual short SetSubnetMask(string subnetMask)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetSubnetMask", ActiveXInvokeKind.MethodInvoke);
            // The mask string is forwarded unchanged.
            return this.ocx.SetSubnetMask(subnetMask);
        }

        public virtual short GetPlatform(ref string platform)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetPlatform", ActiveXInvokeKind.MethodInvoke);
            // The platform name is returned through ref with no interpretation.
            return this.ocx.GetPlatform(ref platform);
        }

        public virtual short GetDeviceID(ref string deviceID)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetDeviceID", ActiveXInvokeKind.MethodInvoke);
            // The device id is a string through ref, while the Connect_ methods take deviceNo as
            // an int.
            return this.ocx.GetDeviceID(ref deviceID);
        }

        public virtual short GetGroupTimezoneVerify(int groupId, ref string timezone, ref string verifyStyle)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetGroupTimezoneVerify", ActiveXInvokeKind.MethodInvoke);
            // groupId is by value. timezone and verifyStyle come back as two strings that the
            // wrapper does not parse.
            return this.ocx.GetGroupTimezoneVerify(groupId, ref timezone, ref verifyStyle);
        }

        public virtual short SetGroupTimezoneVerify(int groupId, string timezone, string verifyStyle)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetGroupTimezoneVerify", ActiveXInvokeKind.MethodInvoke);
            // The two strings go in the same order GetGroupTimezoneVerify returns them: timezone,
            // then verifyStyle.
            return this.ocx.SetGroupTimezoneVerify(groupId, timezone, verifyStyle);
        }

        public virtual short SetSleep(int hour, int minute)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetSleep", ActiveXInvokeKind.MethodInvoke);
            // hour and minute follow the same by-value pattern as SetPowerOn.
            return this.ocx.SetSleep(hour, minute);
        }

        public virtual short GetEveryWeekTimeZone(int iDayOfWeek, ref string sTimeZone, ref string sVerifyStyle)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetEveryWeekTimeZone", ActiveXInvokeKind.MethodInvoke);
            // iDayOfWeek is a plain int. No conversion to or from System.DayOfWeek happens here,
            // so the numbering is the control's own.
            return this.ocx.GetEveryWeekTimeZone(iDayOfWeek, ref sTimeZone, ref sVerifyStyle);
        }

        public virtual short SetEveryWeekTimeZone(int iDayOfWeek, string sTimeZone, string sVerifyStyle)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetEveryWeekTimeZone", ActiveXInvokeKind.MethodInvoke);
            // The day number and both strings are forwarded as given.
            return this.ocx.SetEveryWeekTimeZone(iDayOfWeek, sTimeZone, sVerifyStyle);
        }

        /// <summary>
        /// The holiday id goes in by value. The time-zone id and the start and end month and day
        /// come back by ref, and none of them are checked here.
        /// </summary>
        public virtual short GetHolidayParam(int iHolidayid, ref int iTZid, ref int iStartMonth, ref int iStartDay, ref int iEndMonth, ref int iEndDay)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetHolidayParam", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.GetHolidayParam(iHolidayid, ref iTZid, ref iStartMonth, ref iStartDay, ref iEndMonth, ref iEndDay);
        }

        public virtual short SetHolidayParam(int iHolidayid, int iTZid, int iStartMonth, int iStartDay, int iEndMonth, int iEndDay)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetHolidayParam", ActiveXInvokeKind.MethodInvoke);
            // A start date after the end date, such as month 12 to month 1, is passed as given.
            // Whether that spans a year end is up to the control.
            return this.ocx.SetHolidayParam(iHolidayid, iTZid, iStartMonth, iStartDay, iEndMonth, iEndDay);
        }

        public virtual short ClearErrorCard()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ClearErrorCard", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments and is independent of ReadErrorCard; clearing does not
            // depend on a prior read in this class.
            return this.ocx.ClearErrorCard();
        }

        public virtual short BackupData(string dataFile)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("BackupData", ActiveXInvokeKind.MethodInvoke);
            // dataFile is a path string for the control. The wrapper neither opens nor checks the
            // file.
            return this.ocx.BackupData(dataFile);
        }

        public virtual short RestoreData(string dataFile)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("RestoreData", ActiveXInvokeKind.MethodInvoke);
            // The same path handling as BackupData: the string is forwarded and nothing is read
            // here.
            return this.ocx.RestoreData(dataFile);
        }

        public virtual short GetEncodingCode(ref string sCode)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetEncodingCode", ActiveXInvokeKind.MethodInvoke);
            // The code comes back as a string through ref.
            return this.ocx.GetEncodingCode(ref sCode);
        }

        public virtual short GetUserFileDataCard(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr, ref string sCard)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserFileDataCard", ActiveXInvokeKind.MethodInvoke);
            // Seven ref arguments. The SSR_ twin has the same types in the same order, int
            // enrollNo included, so that prefix does not switch the id to a string here.
            return this.ocx.GetUserFileDataCard(ref enrollNo, ref name, ref password, ref privilege, ref tZgrp, ref tZstr, ref sCard);
        }

        public virtual short PutUserFileDataCard(int enrollNo, string name, string password, int privilege, int tZgrp, string tZstr, string sCard, int userSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("PutUserFileDataCard", ActiveXInvokeKind.MethodInvoke);
            // Eight arguments in fixed order, with userSize last. SSR_PutUserFileDataCard has the
            // same signature.
            return this.ocx.PutUserFileDataCard(enrollNo, name, password, privilege, tZgrp, tZstr, sCard, userSize);
        }

        public virtual short ReadTCMSv2(string dirPath, string dateFrom, string dateTo, ref int recordSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadTCMSv2", ActiveXInvokeKind.MethodInvoke);
            // dateFrom and dateTo are strings, so the caller must format any DateTime first.
            // recordSize comes back through ref.
            return this.ocx.ReadTCMSv2(dirPath, dateFrom, dateTo, ref recordSize);
        }

        public virtual short GetTCMSv2(ref string enrollNo, ref string empName, ref string empNo, ref string dept, ref string section, ref string grpCode, ref string date, ref string dayType, ref string scheCode, ref string shiftNo, ref string @in, ref string @break, ref string resume, ref string @out, ref string ot, ref string done, ref double work, ref double overtime, ref double diffOt, ref double @short, ref string leaveType, ref string remark)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetTCMSv2", ActiveXInvokeKind.MethodInvoke);
            // All 22 arguments are ref: 18 strings and 4 doubles, namely work, overtime, diffOt
            // and the one written @short. The @ prefix lets the C# keywords in, break, out and
            // short serve as parameter names.
            return this.ocx.GetTCMSv2(ref enrollNo, ref empName, ref empNo, ref dept, ref section, ref grpCode, ref date, ref dayType, ref scheCode, ref shiftNo, ref @in, ref @break, ref resume, ref @out, ref ot, ref done, ref work, ref overtime, ref diffOt, ref @short, ref leaveType, ref remark);
        }

        /// <summary>
        /// If the control has not been created, this throws InvalidActiveXStateException instead of
        /// returning a result code. The same applies to Connect_COMM and Connect_USB. password and
        /// port go through unchanged.
        /// </summary>
        public virtual short Connect_TCPIP(string model, int deviceNo, string iP, int port, int password)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("Connect_TCPIP", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.Connect_TCPIP(model, deviceNo, iP, port, password);
        }

        public virtual short Connect_COMM(string model, int deviceNo, int commPort, int baudRate, int commKey)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("Connect_COMM", ActiveXInvokeKind.MethodInvoke);
            // commPort and baudRate are plain ints. This method opens no port itself and only
            // forwards them.
            return this.ocx.Connect_COMM(model, deviceNo, commPort, baudRate, commKey);
        }

        public virtual short IsTFT()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("IsTFT", ActiveXInvokeKind.MethodInvoke);
            // Despite the Is prefix this returns the control's short, not a bool, so compare the
            // number rather than testing it as true or false.
            return this.ocx.IsTFT();
        }

        public virtual short GetSysOption(string options, ref string value)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetSysOption", ActiveXInvokeKind.MethodInvoke);
            // options is an input string and value comes back through ref. Neither is parsed here.
            return this.ocx.GetSysOption(options, ref value);
        }

        public virtual short DisableDevice()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DisableDevice", ActiveXInvokeKind.MethodInvoke);
            // Nothing in the wrapper remembers this call, so pairing it with EnableDevice,
            // including when an exception comes in between, is the caller's job.
            return this.ocx.DisableDevice();
        }

        public virtual short EnableDevice()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("EnableDevice", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments and works whether or not DisableDevice was called first, as
            // far as this class is concerned.
            return this.ocx.EnableDevice();
        }

        public virtual short GetSDKVersion(ref string sDKVersion, int @base)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetSDKVersion", ActiveXInvokeKind.MethodInvoke);
            // @base is the keyword base escaped for use as a name. It goes in by value after the
            // ref string.
            return this.ocx.GetSDKVersion(ref sDKVersion, @base);
        }

        public virtual short GetDeviceInfo(int infoId, ref int infoValue)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetDeviceInfo", ActiveXInvokeKind.MethodInvoke);
            // infoId goes in by value and infoValue comes back through ref. This class defines no
            // names for the ids.
            return this.ocx.GetDeviceInfo(infoId, ref infoValue);
        }

        /// <summary>
        /// Date and time come back as six separate ints. Building a DateTime from them throws
        /// ArgumentOutOfRangeException if any part is out of range, for example month 0 or hour 24.
        /// </summary>
        public virtual short GetDeviceTime(ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetDeviceTime", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.GetDeviceTime(ref year, ref month, ref day, ref hour, ref minute, ref second);
        }

        /// <summary>
        /// No range check is done here. A value such as minute 60 reaches the control as given.
        /// </summary>
        public virtual short SetDeviceTime(int year, int month, int day, int hour, int minute, int second)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetDeviceTime", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.SetDeviceTime(year, month, day, hour, minute, second);
        }

        public virtual short SetDeviceTimeLocal()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetDeviceTimeLocal", ActiveXInvokeKind.MethodInvoke);
            // No time is passed and the wrapper reads no clock, so the control decides which time
            // gets sent.
            return this.ocx.SetDeviceTimeLocal();
        }

        public virtual short SetDeviceCommKey(int commKey)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetDeviceCommKey", ActiveXInvokeKind.MethodInvoke);
            // This forwards only the new key. Connect_USB and Connect_COMM take a commKey as their
            // last argument, and keeping the two in step is up to the caller.
            return this.ocx.SetDeviceCommKey(commKey);
        }

        /// <summary>
        /// delay reaches the control unchanged, with no range imposed here.
        /// </summary>
        public virtual short UnlockDoor(int delay)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("UnlockDoor", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.UnlockDoor(delay);
        }

        /// <summary>
        /// This calls straight through, and the wrapper adds no confirmation before the control
        /// acts. The same applies to ClearAdministrator, DeleteGeneralLog, RestoreData and the
        /// other Clear and Delete methods.
        /// </summary>
        public virtual short ClearAllData()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ClearAllData", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.ClearAllData();
        }

        public virtual short ReadGeneralLog(ref int logSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadGeneralLog", ActiveXInvokeKind.MethodInvoke);
            // logSize is ref, so after the call it holds what the control wrote. Zero is not
            // treated specially here.
            return this.ocx.ReadGeneralLog(ref logSize);
        }

        public virtual short DeleteGeneralLog()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeleteGeneralLog", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments and calls straight through.
            return this.ocx.DeleteGeneralLog();
        }

        public virtual short ClearAdministrator()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ClearAdministrator", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments and clears through the control in a single call.
            return this.ocx.ClearAdministrator();
        }

        public virtual short GetGeneralLog(ref int enrollNo, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode, ref int workCode)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetGeneralLog", ActiveXInvokeKind.MethodInvoke);
            // Ten ref ints with enrollNo first. The six date and time parts come back separately,
            // so the DateTime caution on GetDeviceTime applies here too.
            return this.ocx.GetGeneralLog(ref enrollNo, ref year, ref month, ref day, ref hour, ref minute, ref second, ref verifyMode, ref inOutMode, ref workCode);
        }

        public virtual short SSR_GetGeneralLog(ref string enrollNo, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode, ref int workCode)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetGeneralLog", ActiveXInvokeKind.MethodInvoke);
            // This is the same as GetGeneralLog except that enrollNo is a ref string. The other
            // nine are the same ints in the same order.
            return this.ocx.SSR_GetGeneralLog(ref enrollNo, ref year, ref month, ref day, ref hour, ref minute, ref second, ref verifyMode, ref inOutMode, ref workCode);
        }

        public virtual short GetUserInfo(int enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserInfo", ActiveXInvokeKind.MethodInvoke);
            // enrollNo is a by-value int. name, password, privilege and enabled come back through
            // ref.
            return this.ocx.GetUserInfo(enrollNo, ref name, ref password, ref privilege, ref enabled);
        }

        public virtual short SSR_GetUserInfo(string enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetUserInfo", ActiveXInvokeKind.MethodInvoke);
            // This is the string-keyed form of GetUserInfo, with the same four ref outputs.
            return this.ocx.SSR_GetUserInfo(enrollNo, ref name, ref password, ref privilege, ref enabled);
        }

        public virtual short SetUserInfo(int enrollNo, string name, string password, int privilege, bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUserInfo", ActiveXInvokeKind.MethodInvoke);
            // privilege goes through as an int with no range check, and enabled as a bool.
            return this.ocx.SetUserInfo(enrollNo, name, password, privilege, enabled);
        }

        public virtual short SSR_SetUserInfo(string enrollNo, string name, string password, int privilege, bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_SetUserInfo", ActiveXInvokeKind.MethodInvoke);
            // This matches SetUserInfo argument for argument except that enrollNo is a string.
            return this.ocx.SSR_SetUserInfo(enrollNo, name, password, privilege, enabled);
        }

        public virtual short DeleteUserData(int enrollNo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeleteUserData", ActiveXInvokeKind.MethodInvoke);
            // This is the int-keyed delete. SSR_DeleteUserData takes the id as a string.
            return this.ocx.DeleteUserData(enrollNo);
        }

        public virtual short SSR_DeleteUserData(string enrollNo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_DeleteUserData", ActiveXInvokeKind.MethodInvoke);
            // The string is forwarded unchanged; the wrapper does not convert it to an int.
            return this.ocx.SSR_DeleteUserData(enrollNo);
        }

        public virtual short GetUserVerType(int enrollNo, ref int verType)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserVerType", ActiveXInvokeKind.MethodInvoke);
            // verType comes back as an int that this class does not name or map.
            return this.ocx.GetUserVerType(enrollNo, ref verType);
        }

        public virtual short SetUserVerType(int enrollNo, int verType)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUserVerType", ActiveXInvokeKind.MethodInvoke);
            // Both ints are forwarded unchanged.
            return this.ocx.SetUserVerType(enrollNo, verType);
        }

        public virtual short GetSMS(int id, ref int tag, ref int validMinutes, ref string startTime, ref string content)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetSMS", ActiveXInvokeKind.MethodInvoke);
            // id is by value. tag, validMinutes, startTime and content come back through ref, with
            // startTime as a string rather than a DateTime.
            return this.ocx.GetSMS(id, ref tag, ref validMinutes, ref startTime, ref content);
        }

        public virtual short SetSMS(int id, int tag, int validMinutes, string startTime, string content)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetSMS", ActiveXInvokeKind.MethodInvoke);
            // The five values go in the same order GetSMS returns them.
            return this.ocx.SetSMS(id, tag, validMinutes, startTime, content);
        }

        public virtual short SetUserSMS(int enrollNo, int id)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUserSMS", ActiveXInvokeKind.MethodInvoke);
            // This takes an int enroll number and an SMS id. SSR_SetUserSMS takes the enroll
            // number as a string instead.
            return this.ocx.SetUserSMS(enrollNo, id);
        }

        public virtual short DeleteSMS(int id)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeleteSMS", ActiveXInvokeKind.MethodInvoke);
            // Only the SMS id is passed. User assignments are handled by the separate
            // DeleteUserSMS calls.
            return this.ocx.DeleteSMS(id);
        }

        public virtual short DeleteUserSMS(int enrollNo, int id)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeleteUserSMS", ActiveXInvokeKind.MethodInvoke);
            // This needs both the enroll number and the SMS id, so it removes one pairing rather
            // than the message.
            return this.ocx.DeleteUserSMS(enrollNo, id);
        }

        public virtual short SSR_DeleteUserSMS(string enrollNo, int id)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_DeleteUserSMS", ActiveXInvokeKind.MethodInvoke);
            // This is the string-keyed form of DeleteUserSMS, with the same id argument.
            return this.ocx.SSR_DeleteUserSMS(enrollNo, id);
        }

        public virtual short ClearSMS()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ClearSMS", ActiveXInvokeKind.MethodInvoke);
            // ClearSMS and ClearUserSMS both take no arguments and are separate calls. Calling one
            // does not call the other here.
            return this.ocx.ClearSMS();
        }

        public virtual short ClearUserSMS()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ClearUserSMS", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments and calls straight through.
            return this.ocx.ClearUserSMS();
        }

        public virtual short GetUserTemplate(int enrollNo, int enrollId, ref string enrollData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserTemplate", ActiveXInvokeKind.MethodInvoke);
            // Every template call puts enrollId between the enroll number and the data, so the
            // order is number, id, data.
            return this.ocx.GetUserTemplate(enrollNo, enrollId, ref enrollData);
        }

        public virtual short SSR_GetUserTemplate(string enrollNo, int enrollId, ref string enrollData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetUserTemplate", ActiveXInvokeKind.MethodInvoke);
            // This is the string-keyed form of GetUserTemplate with the same enrollId and ref
            // data.
            return this.ocx.SSR_GetUserTemplate(enrollNo, enrollId, ref enrollData);
        }

        public virtual short SetUserTemplate(int enrollNo, int enrollId, string enrollData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUserTemplate", ActiveXInvokeKind.MethodInvoke);
            // enrollData is sent as a string with no size argument, unlike PutTemplateFileData.
            return this.ocx.SetUserTemplate(enrollNo, enrollId, enrollData);
        }

        public virtual short SSR_SetUserTemplate(string enrollNo, int enrollId, string enrollData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_SetUserTemplate", ActiveXInvokeKind.MethodInvoke);
            // This matches SetUserTemplate except that enrollNo is a string.
            return this.ocx.SSR_SetUserTemplate(enrollNo, enrollId, enrollData);
        }

        public virtual short DeleteUserTemplate(int enrollNo, int enrollId)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DeleteUserTemplate", ActiveXInvokeKind.MethodInvoke);
            // This names one template by enroll number and enrollId, and does not clear the user's
            // other templates.
            return this.ocx.DeleteUserTemplate(enrollNo, enrollId);
        }

        public virtual short SSR_DeleteUserTemplate(string enrollNo, int enrollId)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_DeleteUserTemplate", ActiveXInvokeKind.MethodInvoke);
            // This is the string-keyed form of DeleteUserTemplate.
            return this.ocx.SSR_DeleteUserTemplate(enrollNo, enrollId);
        }

        public virtual short GetUserGroup(int enrollNo, ref int userGroup)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserGroup", ActiveXInvokeKind.MethodInvoke);
            // userGroup comes back through ref as an int.
            return this.ocx.GetUserGroup(enrollNo, ref userGroup);
        }

        public virtual short SetUserGroup(int enrollNo, int userGroup)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUserGroup", ActiveXInvokeKind.MethodInvoke);
            // Both ints are forwarded unchanged.
            return this.ocx.SetUserGroup(enrollNo, userGroup);
        }

        public virtual short GetUserTimezone(int enrollNo, ref string timezone)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserTimezone", ActiveXInvokeKind.MethodInvoke);
            // The user's time zone comes back as a single string.
            return this.ocx.GetUserTimezone(enrollNo, ref timezone);
        }

        public virtual short SetUserTimezone(int enrollNo, string timezone)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUserTimezone", ActiveXInvokeKind.MethodInvoke);
            // The string goes in as given and is not split or checked here.
            return this.ocx.SetUserTimezone(enrollNo, timezone);
        }

        public virtual short GetGroupTimezone(int groupId, ref string timezone)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetGroupTimezone", ActiveXInvokeKind.MethodInvoke);
            // This returns a string. SSR_GetGroupTimezone takes the same groupId but returns five
            // ints instead.
            return this.ocx.GetGroupTimezone(groupId, ref timezone);
        }

        public virtual short SetGroupTimezone(int groupId, string timezone)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetGroupTimezone", ActiveXInvokeKind.MethodInvoke);
            // This is the string-form setter that pairs with GetGroupTimezone.
            return this.ocx.SetGroupTimezone(groupId, timezone);
        }

        public virtual short SSR_GetGroupTimezone(int groupId, ref int tZ1, ref int tZ2, ref int tZ3, ref int validHoliday, ref int verType)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetGroupTimezone", ActiveXInvokeKind.MethodInvoke);
            // groupId is by value, and the three zones, validHoliday and verType come back through
            // ref as ints.
            return this.ocx.SSR_GetGroupTimezone(groupId, ref tZ1, ref tZ2, ref tZ3, ref validHoliday, ref verType);
        }

        /// <summary>
        /// The setter is named SSR_SetGroupTZ, not SSR_SetGroupTimezone. Its six parameters line up
        /// with SSR_GetGroupTimezone's.
        /// </summary>
        public virtual short SSR_SetGroupTZ(int groupId, int tZ1, int tZ2, int tZ3, int validHoliday, int verType)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_SetGroupTZ", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.SSR_SetGroupTZ(groupId, tZ1, tZ2, tZ3, validHoliday, verType);
        }

        public virtual short GetTimezoneInfo(int timezoneId, ref string timezoneInfo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetTimezoneInfo", ActiveXInvokeKind.MethodInvoke);
            // timezoneId is by value and the information comes back as one string.
            return this.ocx.GetTimezoneInfo(timezoneId, ref timezoneInfo);
        }

        public virtual short SetTimezoneInfo(int timezoneId, string timezoneInfo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetTimezoneInfo", ActiveXInvokeKind.MethodInvoke);
            // The string is forwarded as given and its layout is not checked.
            return this.ocx.SetTimezoneInfo(timezoneId, timezoneInfo);
        }

        public virtual short GetUnlockGroup(ref string unlockGroup)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUnlockGroup", ActiveXInvokeKind.MethodInvoke);
            // This takes no combination number, unlike SSR_GetUnlockGroup, and the whole value is
            // one string.
            return this.ocx.GetUnlockGroup(ref unlockGroup);
        }

        public virtual short SetUnlockGroup(string unlockGroup)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetUnlockGroup", ActiveXInvokeKind.MethodInvoke);
            // This is the string counterpart of SSR_SetUnLockGroup, with no combination number.
            return this.ocx.SetUnlockGroup(unlockGroup);
        }

        /// <summary>
        /// The tZgrp parameter comes last here, while GetHolidayParam and SetHolidayParam take
        /// their time-zone id second. Keep the order straight when moving between the two families.
        /// </summary>
        public virtual short SSR_GetHoliday(int holidayId, ref int beginMonth, ref int beginDay, ref int endMonth, ref int endDay, ref int tZgrp)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetHoliday", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.SSR_GetHoliday(holidayId, ref beginMonth, ref beginDay, ref endMonth, ref endDay, ref tZgrp);
        }

        public virtual short SSR_SetHoliday(int holidayId, int beginMonth, int beginDay, int endMonth, int endDay, int tZgrp)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_SetHoliday", ActiveXInvokeKind.MethodInvoke);
            // The begin and end month and day go through in that order, with tZgrp after them. No
            // check is made that the begin date comes before the end date.
            return this.ocx.SSR_SetHoliday(holidayId, beginMonth, beginDay, endMonth, endDay, tZgrp);
        }

        public virtual short SSR_SetUserSMS(string enrollNo, int id)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_SetUserSMS", ActiveXInvokeKind.MethodInvoke);
            // This is the string-keyed form of SetUserSMS.
            return this.ocx.SSR_SetUserSMS(enrollNo, id);
        }

        public virtual short SSR_GetWorkCode(int workId, ref string workDesc)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetWorkCode", ActiveXInvokeKind.MethodInvoke);
            // workId is by value, and the description comes back as a string through ref.
            return this.ocx.SSR_GetWorkCode(workId, ref workDesc);
        }

        public virtual short SSR_SetWorkCode(int workId, string workDesc)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_SetWorkCode", ActiveXInvokeKind.MethodInvoke);
            // The description string is forwarded as given.
            return this.ocx.SSR_SetWorkCode(workId, workDesc);
        }

        public virtual short SSR_DeleteWorkCode(int workId)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_DeleteWorkCode", ActiveXInvokeKind.MethodInvoke);
            // This removes one work code by id.
            return this.ocx.SSR_DeleteWorkCode(workId);
        }

        public virtual short SSR_ClearWorkCode()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_ClearWorkCode", ActiveXInvokeKind.MethodInvoke);
            // This takes no arguments. Unlike SSR_DeleteWorkCode there is no id to narrow it.
            return this.ocx.SSR_ClearWorkCode();
        }

        public virtual short DecryptLog(string filename, ref string decrypted)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DecryptLog", ActiveXInvokeKind.MethodInvoke);
            // filename goes in and the decrypted text comes back through ref. The wrapper does not
            // read the file itself.
            return this.ocx.DecryptLog(filename, ref decrypted);
        }

        public virtual short ReadUserFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadUserFile", ActiveXInvokeKind.MethodInvoke);
            // Only the file name is forwarded. Records are read later through GetUserFileData,
            // which this class does not sequence.
            return this.ocx.ReadUserFile(filename);
        }

        public virtual short GetUserFileData(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetUserFileData", ActiveXInvokeKind.MethodInvoke);
            // This is the same as GetUserFileDataCard without the card string: six ref arguments
            // in the same order.
            return this.ocx.GetUserFileData(ref enrollNo, ref name, ref password, ref privilege, ref tZgrp, ref tZstr);
        }

        public virtual short WriteUserFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("WriteUserFile", ActiveXInvokeKind.MethodInvoke);
            // Only a file name is passed, so the control decides the content.
            return this.ocx.WriteUserFile(filename);
        }

        public virtual short SSR_WriteUserFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_WriteUserFile", ActiveXInvokeKind.MethodInvoke);
            // This is the SSR_ form of WriteUserFile, with the same single filename argument.
            return this.ocx.SSR_WriteUserFile(filename);
        }

        public virtual short ReadTemplateFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadTemplateFile", ActiveXInvokeKind.MethodInvoke);
            // Only a file name is forwarded.
            return this.ocx.ReadTemplateFile(filename);
        }

        public virtual short GetTemplateFileData(ref int enrollNo, ref int enrollId, ref string sTemplate)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetTemplateFileData", ActiveXInvokeKind.MethodInvoke);
            // All three arguments are ref, so enrollNo and enrollId come back from the control
            // together with the template.
            return this.ocx.GetTemplateFileData(ref enrollNo, ref enrollId, ref sTemplate);
        }

        public virtual short PutTemplateFileData(int enrollNo, int enrollId, string enrollData, int templateSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("PutTemplateFileData", ActiveXInvokeKind.MethodInvoke);
            // enrollData and templateSize are passed side by side, and nothing here compares them.
            return this.ocx.PutTemplateFileData(enrollNo, enrollId, enrollData, templateSize);
        }

        public virtual short WriteTemplateFile(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("WriteTemplateFile", ActiveXInvokeKind.MethodInvoke);
            // This works like the other Write file calls: one filename forwarded.
            return this.ocx.WriteTemplateFile(filename);
        }

        /// <summary>
        /// enrollData1 is input only. enrollData2 and enrollSize are ref and receive the control's
        /// output.
        /// </summary>
        public virtual short ConvertFPtoFT(string enrollData1, ref string enrollData2, ref int enrollSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ConvertFPtoFT", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.ConvertFPtoFT(enrollData1, ref enrollData2, ref enrollSize);
        }

        public virtual short ConvertFPtoOFIS(string enrollData1, ref string enrollData2, ref int enrollSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ConvertFPtoOFIS", ActiveXInvokeKind.MethodInvoke);
            // This has the same shape as ConvertFPtoFT; only the control method called differs.
            return this.ocx.ConvertFPtoOFIS(enrollData1, ref enrollData2, ref enrollSize);
        }

        public virtual short ReadFinger10File(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadFinger10File", ActiveXInvokeKind.MethodInvoke);
            // Only a file name is passed, as with ReadTemplateFile.
            return this.ocx.ReadFinger10File(filename);
        }

        public virtual short GetFinger10FileData(ref int enrollNo, ref int enrollId, ref string enrollData)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetFinger10FileData", ActiveXInvokeKind.MethodInvoke);
            // This has the same three ref arguments as GetTemplateFileData.
            return this.ocx.GetFinger10FileData(ref enrollNo, ref enrollId, ref enrollData);
        }

        public virtual short PutFinger10FileData(int enrollNo, int enrollId, string enrollData, int templateSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("PutFinger10FileData", ActiveXInvokeKind.MethodInvoke);
            // This matches PutTemplateFileData argument for argument.
            return this.ocx.PutFinger10FileData(enrollNo, enrollId, enrollData, templateSize);
        }

        public virtual short WriteFinger10File(string filename)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("WriteFinger10File", ActiveXInvokeKind.MethodInvoke);
            // This is one filename forwarded to the control.
            return this.ocx.WriteFinger10File(filename);
        }

        public virtual short SSR_GetUserFileDataCard(ref int enrollNo, ref string name, ref string password, ref int privilege, ref int tZgrp, ref string tZstr, ref string cardNo)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_GetUserFileDataCard", ActiveXInvokeKind.MethodInvoke);
            // The types and order are the same as GetUserFileDataCard, int enrollNo included. Only
            // the name of the last parameter differs.
            return this.ocx.SSR_GetUserFileDataCard(ref enrollNo, ref name, ref password, ref privilege, ref tZgrp, ref tZstr, ref cardNo);
        }

        public virtual short SSR_PutUserFileDataCard(int enrollNo, string name, string password, int privilege, int tZgrp, string tZstr, string cardNo, int userSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SSR_PutUserFileDataCard", ActiveXInvokeKind.MethodInvoke);
            // This has the same eight arguments as PutUserFileDataCard, with userSize last.
            return this.ocx.SSR_PutUserFileDataCard(enrollNo, name, password, privilege, tZgrp, tZstr, cardNo, userSize);
        }

        /// <summary>
        /// userSize is ref. The value the caller passes goes to the control, and whatever the
        /// control writes back replaces it.
        /// </summary>
        public virtual short ReadAllUserInfo(ref int userSize)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("ReadAllUserInfo", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.ReadAllUserInfo(ref userSize);
        }

        /// <summary>
        /// Here the enroll number is a ref int. SSR_GetAllUserInfo returns it as a ref string
        /// instead.
        /// </summary>
        public virtual short GetAllUserInfo(ref int enrollNo, ref string name, ref string password, ref int privilege, ref bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetAllUserInfo", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.GetAllUserInfo(ref enrollNo, ref name, ref password, ref privilege, ref enabled);
        }

        public virtual short GetFirmwareVersion(ref string firmware)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetFirmwareVersion", ActiveXInvokeKind.MethodInvoke);
            // The firmware string comes back through ref and is not parsed.
            return this.ocx.GetFirmwareVersion(ref firmware);
        }

        public virtual short GetDeviceStatus(int statusId, ref int statusValue)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetDeviceStatus", ActiveXInvokeKind.MethodInvoke);
            // statusId goes in by value and statusValue comes back through ref. This class gives
            // the ids no names.
            return this.ocx.GetDeviceStatus(statusId, ref statusValue);
        }

        public virtual short GetSleep(ref int hour, ref int minute)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetSleep", ActiveXInvokeKind.MethodInvoke);
            // This pairs with SetSleep. Both values come back through ref.
            return this.ocx.GetSleep(ref hour, ref minute);
        }

        public virtual short GetPowerOff(ref int hour, ref int minute)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetPowerOff", ActiveXInvokeKind.MethodInvoke);
            // This pairs with SetPowerOff and has the same ref shape as GetPowerOn.
            return this.ocx.GetPowerOff(ref hour, ref minute);
        }

        public virtual short RestartDevice()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("RestartDevice", ActiveXInvokeKind.MethodInvoke);
            // This returns only the control's code. The wrapper does not wait for the device or
            // reconnect afterwards.
            return this.ocx.RestartDevice();
        }

        /// <summary>
        /// timeoutSecond is passed through unchanged, so converting from a TimeSpan is the caller's
        /// job. For example, TimeSpan.FromMinutes(2) has to become 120.
        /// </summary>
        public virtual short DisableDeviceWithTimeout(int timeoutSecond)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("DisableDeviceWithTimeout", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.DisableDeviceWithTimeout(timeoutSecond);
        }

        /// <summary>
        /// AxHost calls this to subscribe to the control's outgoing events. The public events can
        /// only fire if the multicaster created here, which is given this wrapper, was registered
        /// with the control.
        /// </summary>
        protected override void CreateSink()
        {
            // Any failure while connecting the event sink is dropped here and cookie stays null.
            // The control's methods and properties still work, but none of the seven events
            // declared above will fire.
            try
            {
                // The multicaster gets a reference to this wrapper, and the wrapper keeps the
                // multicaster in a field, so each holds the other.
                this.eventMulticaster = new AxBioBridgeSDKv3libEventMulticaster(this);
                // The multicaster is built first because the cookie registers it as the sink for
                // IBioBridgeSDKv3libEvents as soon as the cookie is constructed. Swapping these
                // two lines would hand ConnectionPointCookie a null sink. This line also reads
                // this.ocx, so it depends on AttachInterfaces having already stored the interface.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BioBridgeSDKv3.IBioBridgeSDKv3libEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when tearing the control down. It is the counterpart of CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            // Disconnect ends the subscription opened by the ConnectionPointCookie constructor in
            // CreateSink.
            try
            {
                // cookie is null when CreateSink failed. The resulting exception is caught, so
                // detaching never throws to AxHost.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX instance exists. This is the only place ocx is
        /// assigned, so ocx is null before this has run.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // GetOcx is AxHost's accessor for the underlying control object. The cast turns it
            // into the typed interface that every member calls.
            try
            {
                // Every member needs this cast to succeed. If GetOcx returns null, ocx is null. If
                // it returns an object without this interface, the cast exception is dropped and
                // ocx also stays null. In both cases every property and method then throws
                // InvalidActiveXStateException naming itself.
                this.ocx = (BioBridgeSDKv3.IBioBridgeSDKv3lib)this.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called from outside this class with the sender and arguments as received. The sender is
        /// passed on unchanged, not replaced with this wrapper. With no subscribers the event is
        /// dropped. Handlers run synchronously inside this call, so an exception thrown by a
        /// handler propagates back to whoever raised it.
        /// </summary>
        internal void RaiseOnOnConnect(object sender, EventArgs e)
        {
            // An event with no subscribers holds null, hence the test. With subscribers, the
            // delegate calls every handler in the order they subscribed.
            if (this.OnConnect != null)
            {
                this.OnConnect(sender, e);
            }
        }

        /// <summary>
        /// This follows the same pattern as RaiseOnOnConnect. The event object is passed through
        /// exactly as received.
        /// </summary>
        internal void RaiseOnOnAttTransaction(object sender, IBioBridgeSDKv3libEvents_OnAttTransactionEvent e)
        {
            if (this.OnAttTransaction != null)
            {
                this.OnAttTransaction(sender, e);
            }
        }

        internal void RaiseOnOnDisConnect(object sender, EventArgs e)
        {
            if (this.OnDisConnect != null)
            {
                // Nothing in the wrapper changes ocx or cookie when this is raised. It only
                // notifies subscribers.
                this.OnDisConnect(sender, e);
            }
        }

        internal void RaiseOnOnDoor(object sender, IBioBridgeSDKv3libEvents_OnDoorEvent e)
        {
            if (this.OnDoor != null)
            {
                // Handlers get the typed door event object. The wrapper adds no filtering.
                this.OnDoor(sender, e);
            }
        }

        /// <summary>
        /// Finger events carry no payload, only EventArgs.
        /// </summary>
        internal void RaiseOnOnFinger(object sender, EventArgs e)
        {
            if (this.OnFinger != null)
            {
                // With several handlers subscribed, each runs in turn with the same sender and
                // EventArgs.
                this.OnFinger(sender, e);
            }
        }

        internal void RaiseOnOnAlarm(object sender, IBioBridgeSDKv3libEvents_OnAlarmEvent e)
        {
            if (this.OnAlarm != null)
            {
                // Nothing is done about the alarm here. Any follow-up such as TurnOffAlarm is left
                // to the subscriber.
                this.OnAlarm(sender, e);
            }
        }

        internal void RaiseOnOnAttTransactionEx(object sender, IBioBridgeSDKv3libEvents_OnAttTransactionExEvent e)
        {
            if (this.OnAttTransactionEx != null)
            {
                // If a handler throws, later handlers on OnAttTransactionEx are not called,
                // because a multicast delegate stops at the first exception.
                this.OnAttTransactionEx(sender, e);
            }
        }
    }
}
