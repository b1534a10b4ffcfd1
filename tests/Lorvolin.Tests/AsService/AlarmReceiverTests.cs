/*
 * Sends three alarm lines to the running AsService alarm receiver over TCP, then reads the
 * AlarmLog database to see what was stored. A random equipment id keeps these rows apart from
 * those of other runs, since nothing here empties the table. AlarmLogs returns the contents of
 * status 0 rows for that equipment, ordered by camera.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Xunit;

namespace Lorvolin.Tests.AsService
{
    public class AlarmReceiverTests
    {
        private static List<string> AlarmLogs(int equipmentId)
        {
            var contents = new List<string>();
            SQLiteDBConnection.ExecTransCommand("AlarmLog", conn =>
            {
                var select = new SQLiteCommand("select LOG_CONTENTS from T_TLOG_INFO where LOG_STATUS = 0 and LOG_EQUIPMENT_SEQ = @e order by LOG_CAMERA_SEQ");
                select.Parameters.AddWithValue("@e", equipmentId);
                using (var reader = conn.ExecQuery(select))
                {
                    while (reader.Read()) contents.Add(reader.GetString(0));
                }
            });
            return contents;
        }

        [Fact]
        public void AlarmsFromADeviceBecomeAlarmLogRowsInOneBatchAndAMalformedOneIsLoggedNotStored()
        {
            AsServiceHost.CreateDatabases();
            int equipment = new Random().Next(100000, 999999);
            int port = ConstantManager.Instance.GetAsInt("AlarmReceivePort");
            using (var host = AsServiceHost.Start())
            using (var device = new TcpClient())
            {
                // The receiver may not be listening yet, so the connect is retried until it
                // succeeds or WaitFor gives up.
                Assert.True(host.WaitFor(() => { try { device.Connect(IPAddress.Loopback, port); return true; } catch (SocketException) { return false; } }));
                var writer = new StreamWriter(device.GetStream());
                // Two channels with two cameras give two rows, one per channel; the third line
                // lists two channels but only one camera.
                writer.Write($"kind=alarm;category=1;msgid=1;reason=0;mac=00-11-22-33-44-55;equipment={equipment};channels=1,2;cameras=11,12;time=20261213091500;message=TERMINAL\n");
                writer.Write($"kind=alarm;category=1;msgid=2;reason=0;mac=00-11-22-33-44-55;equipment={equipment};channels=3;cameras=13;time=20261213091501;message=VMD\n");
                writer.Write($"kind=alarm;category=1;msgid=1;reason=0;mac=00-11-22-33-44-55;equipment={equipment};channels=1,2;cameras=11;time=20261213091502;message=BAD\n");
                writer.Flush();

                // The writes wait a second for more alarms, then go to asalarmlog.db together.
                Assert.Empty(AlarmLogs(equipment));
                Assert.True(host.WaitFor(() => AlarmLogs(equipment).Count == 3));
                Assert.Equal(new[] { "Terminal alarm 1ch", "Terminal alarm 2ch", "VMD alarm 3ch" }, AlarmLogs(equipment));
                // The third line is rejected as ChannelMismatch and only written to the service
                // log, so the count checked again afterwards stays at three.
                Assert.True(host.WaitFor(() => host.Log.Contains($"Invalid received data (ChannelMismatch, equipment {equipment}, camera 11)")));
                Assert.Equal(3, AlarmLogs(equipment).Count);
            }
        }
    }
}
