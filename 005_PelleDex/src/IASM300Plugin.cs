using System.ServiceModel;

namespace PelleDex
{
    /// <summary>
    /// Plugin MDCの継承インタフェース
    /// </summary>
    public interface IASM300Plugin
    {
        /// <summary>
        /// システム名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 表示名称
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// プラグイン設定データ名
        /// </summary>
        string Data { get; }

        /// <summary>
        /// プラグイン設定子クラス名
        /// </summary>
        string MainClassName { get; }

        /// <summary>
        /// EXTERNALCGI名
        /// </summary>
        string[] ExternalCGIs { get; }

        /// <summary>
        /// 対応プロダクト名
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// 対応プロダクトCODE
        /// </summary>
        string ProductCode { get; }

        /// <summary>
        /// ベンダ名
        /// </summary>
        string VendorName { get; }

        /// <summary>
        /// 起動時にIVMDクライアントが呼びだす
        /// 本メソッドで起動するウインドウを実装する
        /// </summary>
        /// <returns>box</returns>
        object newWindow();
    }
}
