/*
 * Checks that the hosted control's property reads, property writes and method calls throw
 * InvalidActiveXStateException, both before any object is attached and after attaching a plain
 * object instead of the SDK control. AssertGuard catches the exception and compares it against one
 * built with the expected member name and access kind.
 */
using System;
using System.Windows.Forms;
using AxBioBridgeSDKv3;
using BioBridgeSDKv3.Stubs;
using Xunit;

namespace BioBridgeSDKv3.Tests
{
    public class GuardTests
    {
        // The exception shows its member and kind of access only through ToString.
        private static void AssertGuard(string member, AxHost.ActiveXInvokeKind kind, Action call)
        {
            var e = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
            // Building a fresh exception from the same member and kind gives the expected text, so
            // the member name and the access kind must both match.
            Assert.Equal(new AxHost.InvalidActiveXStateException(member, kind).ToString(), e.ToString());
        }

        [Fact]
        public void Members_before_attach_throw_naming_member_and_access()
        {
            using (var control = new AxBioBridgeSDKv3lib())
            {
                AssertGuard("FaceBlockSize", AxHost.ActiveXInvokeKind.PropertyGet, () => { var v = control.FaceBlockSize; });
                AssertGuard("VC", AxHost.ActiveXInvokeKind.PropertySet, () => control.VC = "x");
                int size = 0;
                AssertGuard("ReadAllUserInfo", AxHost.ActiveXInvokeKind.MethodInvoke, () => control.ReadAllUserInfo(ref size));
            }
        }

        [Fact]
        public void Attaching_an_object_that_is_not_the_SDK_control_leaves_members_throwing()
        {
            using (var control = new AxBioBridgeSDKv3lib())
            {
                // The cookie returned by Attach is passed back to Detach.
                int cookie = ActiveXHost.Attach(control, new object());
                AssertGuard("SN", AxHost.ActiveXInvokeKind.PropertyGet, () => { var v = control.SN; });
                AssertGuard("Connect_TCPIP", AxHost.ActiveXInvokeKind.MethodInvoke, () => control.Connect_TCPIP("", 1, "127.0.0.1", 4370, 0));
                ActiveXHost.Detach(control, cookie);
            }
        }
    }
}
