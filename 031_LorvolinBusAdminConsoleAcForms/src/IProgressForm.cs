using System;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnDefine;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// プログレスフォーム
	/// </summary>
	interface IProgressForm
	{
		/// <summary>
		/// タイトル指定
		/// </summary>
		/// <param name="strTitle"></param>
		void SetTitle( String strTitle );

		/// <summary>
		/// メッセージ指定
		/// </summary>
		/// <param name="strMsgText"></param>
		void SetMsgText( String strMsgText );

		/// <summary>
		/// プログレスバー設定
		/// </summary>
		/// <param name="nNewPos"></param>
		void SetProgressBarPos( Int32 nNewPos );

		/// <summary>
		/// プログレスバーの最小・最大指定
		/// </summary>
		/// <param name="nMin"></param>
		/// <param name="nMax"></param>
		void SetProgressBarRange( Int32 nMin, Int32 nMax );
		
		/// <summary>
		/// プログレスバーの現在値取得
		/// </summary>
		/// <returns></returns>
		Int32 GetCurProressPercent();

		/// <summary>
		/// キャンセルボタンの表示指定
		/// </summary>
		/// <param name="bEnable"></param>
		void EnableCloseForm( bool bEnable );

		/// <summary>
		/// プログレスフォーム上のアニメーション指定
		/// </summary>
		/// <param name="bPlay"></param>
		void PlayProgressAnimation( bool bPlay );
		
		/// <summary>
		/// プログレスバーのインクリメント
		/// </summary>
		/// <param name="nPrgVal"></param>
		void IncrimentProgressPercent( Int32 nPrgVal );
	}
}
