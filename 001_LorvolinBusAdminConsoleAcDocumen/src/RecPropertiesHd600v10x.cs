namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// HD600 のプロパティ（V1.0x）。HD600 V2.2x の基底。
	/// </summary>
	public class RecPropertiesHd600v10x : RecProperties
	{
		public RecPropertiesHd600v10x()
		{
			Initialize();
		}
	}
}
