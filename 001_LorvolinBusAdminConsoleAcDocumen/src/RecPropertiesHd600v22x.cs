namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// HD600用のプロパティ。Bus Monitor Software Ver2.3対応
	/// </summary>
	public class RecPropertiesHd600v22x : RecPropertiesHd600v10x
	{
		// コンストラクタ（自クラス用）
		public RecPropertiesHd600v22x()
		{
		}
	}
}
