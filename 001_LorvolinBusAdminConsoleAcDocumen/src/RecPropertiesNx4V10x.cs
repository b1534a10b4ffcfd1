namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NX400 V1.0x のプロパティ（NX 系第 1 世代のキー）。
    /// </summary>
    public partial class RecPropertiesNx4V10x : RecPropertiesCommonNx001
    {
        public RecPropertiesNx4V10x()
        {
            this.RecModel = 400;
            this.Initialize();
        }
    }
}
