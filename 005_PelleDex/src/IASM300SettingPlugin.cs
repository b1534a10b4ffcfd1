namespace PelleDex
{
    using System;
    /// <summary>
    /// Plugin SETPの継承インタフェース
    /// </summary>
    public interface IASM300SettingPlugin
    {
        /// <summary>
        /// 起動時にIVMDサーバが呼びだす
        /// 本メソッドで起動するウインドウを実装する
        /// </summary>
        /// <returns>box</returns>
        Object newWindow();

        /// <summary>
        /// 設定ウインドウを編集途中かどうか
        /// </summary>
        /// <returns>true:編集途中</returns>
        Boolean checkEditing();
    }
}
