using System;
using System.ComponentModel;
using AxBioBridgeSDKv3;
using BioBridgeSDKv3.Stubs;
using Xunit;

// Mono's Windows Forms driver is not thread-safe: every test runs in one collection.
[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace BioBridgeSDKv3.Tests
{
    /// <summary>
    /// The control created as a form's InitializeComponent creates it, with the terminal stand-in
    /// attached by the host helper, as the example joins them.
    /// </summary>
    public abstract class HostedTest : IDisposable
    {
        protected readonly Terminal Terminal = new Terminal();
        protected readonly AxBioBridgeSDKv3lib Control = new AxBioBridgeSDKv3lib();
        private readonly int cookie;

        protected HostedTest()
        {
            ((ISupportInitialize)Control).BeginInit();
            ((ISupportInitialize)Control).EndInit();
            cookie = ActiveXHost.Attach(Control, Terminal);
        }

        protected void Connect()
        {
            Succeeds(Control.Connect_TCPIP("", 1, "127.0.0.1", 4370, 0));
        }

        protected static void Succeeds(short result)
        {
            Assert.Equal(1, result);
        }

        public virtual void Dispose()
        {
            ActiveXHost.Detach(Control, cookie);
            Control.Dispose();
        }
    }
}
