namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX 系プロパティ 第 2 世代の共通クラス（NX200/NX300 V2.0x、NX400 V2.1x の基底）。
	/// キーは第 1 世代のもののまま：第 3 世代（CommonNx003）以降がこの上にキーを足す。
	/// </summary>
	public class RecPropertiesCommonNx002 : RecPropertiesCommonNx001
	{
		public RecPropertiesCommonNx002()
		{
		}
	}
}
