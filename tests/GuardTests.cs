using System;
using System.Windows.Forms;
using AxBioBridgeSDKv3;
using Xunit;

namespace BioBridgeSDKv3.Tests
{
    [Collection("Controls")]
    public class GuardTests
    {
        // The exception shows its member and kind of access only through ToString.
        internal static void AssertGuard(string member, AxHost.ActiveXInvokeKind kind, Action call)
        {
            var e = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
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
    }
}
