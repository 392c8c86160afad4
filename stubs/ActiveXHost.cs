// Stand-in for the host's part of ActiveX hosting, which Mono's AxHost does not do off Windows:
// handing the control its ActiveX object and connecting its event sink, as AxHost and COM do on
// Windows, and making the interop event provider as the runtime does for a COM object.
namespace BioBridgeSDKv3.Stubs
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;
    using AxBioBridgeSDKv3;

    public static class ActiveXHost
    {
        private static readonly FieldInfo Instance = typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Puts ocx into the control as its ActiveX object, has the control attach its interfaces,
        /// and advises the control's event multicaster on ocx's connection point, where ocx has
        /// one. Returns the cookie of that sink, 0 without one.
        /// </summary>
        public static int Attach(AxBioBridgeSDKv3lib control, object ocx)
        {
            Instance.SetValue(control, ocx);
            typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
            int cookie = 0;
            IConnectionPoint point = EventPoint(ocx);
            if (point != null)
            {
                point.Advise(new AxBioBridgeSDKv3libEventMulticaster(control), out cookie);
            }
            return cookie;
        }

        /// <summary>
        /// Unadvises the sink and takes the ActiveX object back, so that disposing the control
        /// does not hand a managed object to Marshal.ReleaseComObject.
        /// </summary>
        public static void Detach(AxBioBridgeSDKv3lib control, int cookie)
        {
            IConnectionPoint point = EventPoint(Instance.GetValue(control));
            if (point != null)
            {
                point.Unadvise(cookie);
            }
            Instance.SetValue(control, null);
        }

        /// <summary>
        /// The event provider that the ComEventInterface attribute of IBioBridgeSDKv3libEvents_Event
        /// names, made for source.
        /// </summary>
        public static IBioBridgeSDKv3libEvents_Event CreateEventProvider(object source)
        {
            var attribute = (ComEventInterfaceAttribute)typeof(IBioBridgeSDKv3libEvents_Event).GetCustomAttribute(typeof(ComEventInterfaceAttribute));
            return (IBioBridgeSDKv3libEvents_Event)Activator.CreateInstance(attribute.EventProvider, source);
        }

        private static IConnectionPoint EventPoint(object ocx)
        {
            var container = ocx as IConnectionPointContainer;
            if (container == null)
            {
                return null;
            }
            Guid events = typeof(IBioBridgeSDKv3libEvents).GUID;
            IConnectionPoint point;
            container.FindConnectionPoint(ref events, out point);
            return point;
        }
    }
}
