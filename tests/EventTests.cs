/*
 * Checks that the control's seven events reach .NET handlers by two routes. Calls on
 * AxBioBridgeSDKv3libEventMulticaster forward to the Control's events, with the Control as sender
 * and the callback arguments as event-args fields. An interop event provider created for a
 * Terminal turns that terminal's own events into delegate calls. The provider tests also fix how
 * disposal and adding or removing a single handler behave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxBioBridgeSDKv3;
using BioBridgeSDKv3.Stubs;
using Xunit;

namespace BioBridgeSDKv3.Tests
{
    public class MulticasterTests : HostedTest
    {
        /// <summary>
        /// Joins the public field values of an event-args object with commas, in the order
        /// GetFields returns them. The expected strings list the callback arguments in that order,
        /// so for OnDoor(4) the result is "4" and the entry reads "door 4".
        /// </summary>
        private static string Fields(object e) => string.Join(",", e.GetType().GetFields().Select(f => f.GetValue(e)));

        [Fact]
        public void Each_control_event_is_raised_with_the_control_as_sender_and_the_callback_values()
        {
            var raised = new List<string>();
            // A sender other than the Control is tagged rather than dropped, so a wrong sender
            // shows up as a mismatched entry in the final assertion.
            Action<object, string> add = (sender, text) => raised.Add((sender == Control ? "" : "other sender ") + text);
            Control.OnConnect += (sender, e) => add(sender, "connect");
            Control.OnDisConnect += (sender, e) => add(sender, "disconnect");
            Control.OnFinger += (sender, e) => add(sender, "finger");
            Control.OnAttTransaction += (sender, e) => add(sender, "att " + Fields(e));
            Control.OnAttTransactionEx += (sender, e) => add(sender, "ex " + Fields(e));
            Control.OnDoor += (sender, e) => add(sender, "door " + Fields(e));
            Control.OnAlarm += (sender, e) => add(sender, "alarm " + Fields(e));
            // The multicaster's methods are called directly below, one per event, in the same
            // order as the expected list.
            var multicaster = new AxBioBridgeSDKv3libEventMulticaster(Control);
            multicaster.OnConnect();
            multicaster.OnDisConnect();
            multicaster.OnFinger();
            // These come back as "7,1,2,3,2024,3,5,14,8,9,11", so the event-args fields must
            // follow the callback parameter order exactly.
            multicaster.OnAttTransaction("7", 1, 2, 3, 2024, 3, 5, 14, 8, 9, 11);
            multicaster.OnAttTransactionEx("8", 0, 1, 15, 2025, 12, 31, 23, 59, 58, 0);
            multicaster.OnDoor(4);
            multicaster.OnAlarm(5, 6, 1);
            Assert.Equal(new[]
            {
                "connect", "disconnect", "finger", "att 7,1,2,3,2024,3,5,14,8,9,11", "ex 8,0,1,15,2025,12,31,23,59,58,0", "door 4", "alarm 5,6,1",
            }, raised);
        }
    }

    /// <summary>
    /// The interop event provider, made for the terminal as the runtime makes it for a COM object,
    /// through the ComEventInterface attribute of IBioBridgeSDKv3libEvents_Event.
    /// </summary>
    public class EventProviderTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own
        /// Terminal and provider.
        /// </summary>
        private readonly Terminal terminal = new Terminal();
        private readonly IBioBridgeSDKv3libEvents_Event provider;

        public EventProviderTests()
        {
            provider = ActiveXHost.CreateEventProvider(terminal);
        }

        [Fact]
        public void Handlers_on_the_SDK_object_receive_its_events_until_dispose()
        {
            var raised = new List<string>();
            provider.OnConnect += () => raised.Add("connect");
            provider.OnDisConnect += () => raised.Add("disconnect");
            provider.OnFinger += () => raised.Add("finger");
            // Values are joined without separators. Verify("5", 1, 2, 3) below yields enrollNo 5,
            // invalid 1, state 2, mode 1 and work 3, which gives "att 51213".
            provider.OnAttTransaction += (enrollNo, invalid, state, mode, year, month, day, hour, minute, second, work) => raised.Add("att " + enrollNo + invalid + state + mode + work);
            provider.OnAttTransactionEx += (enrollNo, invalid, state, mode, year, month, day, hour, minute, second, work) => raised.Add("ex " + enrollNo + invalid);
            provider.OnDoor += type => raised.Add("door " + type);
            provider.OnAlarm += (type, enrollNo, verified) => raised.Add("alarm " + type + enrollNo + verified);
            terminal.Connect_TCPIP("", 1, "127.0.0.1", 4370, 0);
            // One Verify must raise finger, att and ex in that order, between the connect and the
            // door event.
            terminal.Verify("5", 1, 2, 3);
            terminal.DoorEvent(4);
            terminal.Alarm(6, 7, 1);
            terminal.Disconnect();
            ((IDisposable)provider).Dispose();
            // Neither this door event nor the reconnect may reach a handler once the provider is
            // disposed, because the expected list ends with "disconnect".
            terminal.DoorEvent(9);
            terminal.Connect_TCPIP("", 1, "127.0.0.1", 4370, 0);
            Assert.Equal(new[] { "connect", "finger", "att 51213", "ex 51", "door 4", "alarm 671", "disconnect" }, raised);
        }

        [Fact]
        public void Each_handler_has_its_own_sink_and_a_removal_detaches_one()
        {
            var doors = new List<string>();
            IBioBridgeSDKv3libEvents_OnDoorEventHandler first = type => doors.Add("first " + type);
            IBioBridgeSDKv3libEvents_OnDoorEventHandler second = type => doors.Add("second " + type);
            // Removing a handler that was never added must neither throw nor affect later
            // additions.
            provider.OnDoor -= first;
            // Removing the last handler releases the connection point with Marshal.ReleaseComObject,
            // which refuses the managed stand-in; this handler keeps one sink to the end.
            provider.OnAlarm += (type, enrollNo, verified) => { };
            provider.OnDoor += first;
            // Adding the same delegate twice makes two sinks, so door 1 is recorded twice for
            // first.
            provider.OnDoor += first;
            provider.OnDoor += second;
            // A fresh lambda equals no registered delegate, so this removal detaches nothing.
            provider.OnDoor -= type => { };
            terminal.DoorEvent(1);
            // Only one of the two sinks for first is detached, so door 2 still reaches first once.
            provider.OnDoor -= first;
            terminal.DoorEvent(2);
            // The second removal detaches the remaining sink for first, which leaves only second
            // for door 3.
            provider.OnDoor -= first;
            terminal.DoorEvent(3);
            // Every sink holds one delegate, and drops the events it has none for.
            terminal.Verify("1", 1, 0, 0);
            Assert.Equal(new[] { "first 1", "first 1", "second 1", "first 2", "second 2", "second 3" }, doors);
            ((IDisposable)provider).Dispose();
        }
    }
}
