using System;
using System.Windows.Forms;
using System.Threading;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnDefine;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// プログレスフォーム関係用インターフェース
	/// </summary>
	interface I2ProgressForm
	{
		/// <summary>
		/// プログレスフォーム表示（メインフォーム
		/// </summary>
		/// <param name="formTyp"></param>
		/// <param name="nProgressFormTitle"></param>
		/// <param name="nProgressTextWordID"></param>
		void ShowProgressForm( CmnDefine.ProgressFormStyle formTyp, Int32 nProgressFormTitle, Int32 nProgressTextWordID );

		/// <summary>
		/// プログレスフォーム表示（オーナー指定あり
		/// </summary>
		/// <param name="formTyp"></param>
		/// <param name="nProgressFormTitle"></param>
		/// <param name="nProgressTextWordID"></param>
		void ShowProgressForm( CmnDefine.ProgressFormStyle formTyp, Form owner, Int32 nProgressFormTitle, Int32 nProgressTextWordID, Thread thread, Object threadParam);

		/// <summary>
		/// プログレスフォーム表示（メインフォーム指定あり
		/// </summary>
		/// <param name="formTyp"></param>
		/// <param name="nProgressFormTitle"></param>
		/// <param name="nProgressTextWordID"></param>
		/// <param name="thread"></param>
		/// <param name="threadParam"></param>
		void ShowProgressForm( CmnDefine.ProgressFormStyle formTyp, Int32 nProgressFormTitle, Int32 nProgressTextWordID, Thread thread, Object threadParam );

		/// <summary>
		/// プログレスフォーム表示（オーナー指定あり
		/// </summary>
		/// <param name="formTyp"></param>
		/// <param name="nProgressFormTitle"></param>
		/// <param name="nProgressTextWordID"></param>
		void ShowProgressForm( CmnDefine.ProgressFormStyle formTyp, Form owner, Int32 nProgressFormTitle, Int32 nProgressTextWordID );

		/// <summary>
		/// プログレスフォーム非表示
		/// </summary>
		void HideProgressForm();

		/// <summary>
		/// プログレスフォームキャンセルチェック
		/// </summary>
		bool IsCancledProgressForm { get; }

		/// <summary>
		/// プログレスパースの値の範囲を設定する
		/// </summary>
		/// <param name="nMin"></param>
		/// <param name="nMax"></param>
		void SetProgressBarRange( Int32 nMin, Int32 nMax );

		/// <summary>
		/// プログレスパースの現在値取得
		/// </summary>
		/// <returns></returns>
		Int32 GetProgressBarPos();

		/// <summary>
		/// プログレスバーの現在値更新値
		/// </summary>
		/// <param name="nNewPos"></param>
		void SetProgressBarPos( Int32 nNewPos );

		/// <summary>
		/// プログレス画面のタイトル設定
		/// </summary>
		/// <param name="strTitle"></param>
		void SetProgressTitle( String strTitle );

		/// <summary>
		/// プログレスフォーム上部のメッセージ設定
		/// </summary>
		/// <param name="strMsgText"></param>
		void SetProgressMsgText( String strMsgText );

		/// <summary>
		/// プログレスフォームのボタンの表示・非表示
		/// </summary>
		void EnableControl( eControls con, bool bEnable );

		/// <summary>
		/// プログレスフォーム破棄
		/// </summary>
		void DisposeProgressForm();

		/// <summary>
		/// プログレスフォームの×ボタン使用可否
		/// </summary>
		/// <param name="bEnable"></param>
		void EnableProgressFromClose( bool bEnable );

		/// <summary>
		/// 親フォームの操作可否
		/// </summary>
		/// <param name="bEnable"></param>
		void EnableNoticeClosingForm( bool bEnable );

		/// <summary>
		/// プログレスフォーム終了後、MainFormに行う親フォームの処理をさせるコールバックメソッド（デリゲートでセット
		/// </summary>
		void SetProgressNoticeClosedFormCallback( CmnMainForm.DelegateNoticeClosedForm callback );

		/// <summary>
		/// プログレスフォームタイトル設定（DeviceCount, EventCount, RetryCountを元に表示形式生成
		/// </summary>
		/// <param name="nDeviceCount"></param>
		void SetProgressMaxDeviceCount( Int32 nDeviceCount );

		/// <summary>
		/// プログレスフォームのコントロールのテキスト取得
		/// </summary>
		/// <param name="typ"></param>
		/// <returns></returns>
		String GetProgressControlText( eControls typ );

		/// <summary>
		/// プログレスフォームコントロールのテキスト設定
		/// </summary>
		/// <param name="typ"></param>
		/// <param name="strText"></param>
		void SetProgressControlText( eControls typ, String strText );

		/// <summary>
		/// プログレスフォーム コントロールのテキスト設定
		/// </summary>
		/// <param name="typ"></param>
		/// <param name="nColNo"></param>
		/// <param name="strText"></param>
		void SetProgressControlText( eControls typ, Int32 nColNo, String strText );

		/// <summary>
		/// プログレスフォームに表示するアニメーションを動かす/止める
		/// </summary>
		/// <param name="bPlay"></param>
		void PlayProgressAnimation( bool bPlay );

		/// <summary>
		/// プログレスバーを指定の割合でインクリメント
		/// </summary>
		/// <param name="nIncrementValue"></param>
		void ProgressIncrementPercent( Int32 nIncrementValue );

		/// <summary>
		/// プログレスフォームを×ボタン押しで任意のタイミングで終了
		/// </summary>
		/// <param name="res"></param>
		bool ClosingProgressForm( DialogResult res );
		
		/// <summary>
		/// プログレスフォームの進捗数クリア
		/// </summary>
		void ClearFinishedCountOnProgressForm();
	}

	/// <summary>
	/// Single cancel entry point for an application state object.
	/// </summary>
	public interface IAppState
	{
		void DoCancel();
	}
}
