/*
 * Inherits from RecPropertiesNx4V10x, whose CreateGetStringTable override only calls the base, so
 * the string table stays identical.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class RecPropertiesNx4V11x : RecPropertiesNx4V10x
    {
        public RecPropertiesNx4V11x()
        {
        }

        protected override void CreateGetStringTable()
        {
            base.CreateGetStringTable();
        }
    }
}
