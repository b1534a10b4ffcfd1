/*
 * Loads a fish-eye camera component through EquipmentManager and checks that its SDStatus command
 * reads and writes the SD stream states the component holds, for streams 1 and 2 only.
 */
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera;
using Xunit;

namespace Lorvolin.Tests.FishEyeCamera
{
    public class FishEyeCameraTests
    {
        [Fact]
        public void SDStatus_ReportsTheStateTheComponentHolds_ForStreams1And2Only()
        {
            // Equipment 3801 is registered as a FishEyeCamera before Load, so that Load builds its
            // component.
            EquipmentManager.AddEquipmentKey(new EquipmentKey(3801, "FishEyeCamera", "1.0", null, null));
            EquipmentManager.Instance.Load();
            var camera = (FishEyeCameraComponent)EquipmentManager.Instance.Equipments[3801];
            CommandInfo info = CommandManager.Instance.QueryCommand("SDStatus", new QueryCommandParameter { EquipmentId = 3801 });
            Assert.Equal(CommandStatus.OK, info.CommandStatus);
            var sd = (ISDStatus)info.Command;

            sd.SetSDStatus(1, 2);
            // Stream 3 is out of range: the write leaves no trace, and reading it gives 0.
            sd.SetSDStatus(3, 9);
            // A change made on the component shows through the command, since both work on the
            // same state.
            camera.SDStreamStatus2 = 1;

            Assert.Equal(2, camera.SDStreamStatus1);
            Assert.Equal(1, sd.GetSDStatus(2));
            Assert.Equal(0, sd.GetSDStatus(3));
        }
    }
}
