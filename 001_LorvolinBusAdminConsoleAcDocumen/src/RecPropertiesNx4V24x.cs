/*
 * Builds on RecPropertiesCommonNx005, setting RecModel to 400 before calling Initialize.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class RecPropertiesNx4V24x : RecPropertiesCommonNx005
    {
        public RecPropertiesNx4V24x()
        {
            this.RecModel = 400;
            this.Initialize();
        }
    }
}
