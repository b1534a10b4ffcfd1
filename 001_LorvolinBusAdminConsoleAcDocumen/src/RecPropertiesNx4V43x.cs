/*
 * Builds on RecPropertiesCommonNx011, setting RecModel to 400 before calling Initialize.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class RecPropertiesNx4V43x : RecPropertiesCommonNx011
    {
        public RecPropertiesNx4V43x()
        {
            this.RecModel = 400;
            this.Initialize();
        }
    }
}
