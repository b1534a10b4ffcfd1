/*
 * Checks that alarm and hardware-error notices given to LiveMonitorRemoteObject come out as
 * ErrorEventManager's Alarm and HardwareError events, and how its static alarm-busy flag follows
 * the number of alarm notices. The test subscribes to the shared singleton's events before
 * notifying and unsubscribes in finally, so later tests do not receive these events.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorLib
{
    /// <summary>
    /// The older live monitor's remote object (009): the managing server's alarm and hardware-error notices.
    /// </summary>
    public class LiveMonitorRemoteObjectTests
    {
        [Fact]
        public void NoticesReachErrorEventManagerAndAlarmBusyHoldsAt64()
        {
            var alarms = new List<AlarmEventArgs>();
            var errors = new List<HardwareErrorEventArgs>();
            EventHandler<AlarmEventArgs> onAlarm = (s, e) => alarms.Add(e);
            EventHandler<HardwareErrorEventArgs> onError = (s, e) => errors.Add(e);
            ErrorEventManager.Instance.Alarm += onAlarm;
            ErrorEventManager.Instance.HardwareError += onError;
            var remote = new LiveMonitorRemoteObject();
            var gmt = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            try
            {
                for (int i = 1; i <= 63; i++)
                {
                    // Sixty-three notices for equipment 7, numbered 1 to 63; the busy flag must
                    // still be off after them.
                    remote.NotifyAlarm(gmt, 540, false, 7, i, "alarm " + i, true, false, false, false, null, 1, false);
                }
                Assert.False(LiveMonitorRemoteObject.IsAlarmBusy());
                // The 64th notice turns the flag on, and one NotifyEnteredAlarmHandler call turns
                // it off again.
                remote.NotifyAlarm(gmt, 540, false, 7, 64, "alarm 64", true, false, false, false, null, 1, false);
                Assert.True(LiveMonitorRemoteObject.IsAlarmBusy());
                LiveMonitorRemoteObject.NotifyEnteredAlarmHandler();
                Assert.False(LiveMonitorRemoteObject.IsAlarmBusy());

                Assert.Equal(64, alarms.Count);
                Assert.Equal(7, alarms[0].EquipmentId);
                // Events arrive in notice order, so index 63 holds the 64th notice.
                Assert.Equal("alarm 64", alarms[63].Message);

                // Camera 2's error comes out as exactly one HardwareError event carrying its
                // camera id and message.
                remote.NotifyHardwareError(gmt, 540, false, 7, 2, "fan stopped", 3, 12);
                Assert.Single(errors);
                Assert.Equal(2, errors[0].CameraId);
                Assert.Equal("fan stopped", errors[0].Message);
            }
            finally
            {
                // The try block made 64 alarm notices and one handler-entered call; these 63 calls
                // match the rest, leaving the static busy state as it was for other tests.
                for (int i = 0; i < 63; i++)
                {
                    LiveMonitorRemoteObject.NotifyEnteredAlarmHandler();
                }
                ErrorEventManager.Instance.Alarm -= onAlarm;
                ErrorEventManager.Instance.HardwareError -= onError;
            }
        }
    }
}
