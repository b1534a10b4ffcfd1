namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    public partial class StatusInfoData
    {
        /// <summary>機器がスリープ中か</summary>
        public bool Sleep { get; set; }
    }
}
