using System;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// インストール情報
    /// </summary>
    [Serializable]
    public struct InstallationInfo
    {
        /// <summary>モデルコード</summary>
        public string ModelCode;
        /// <summary>仕向け地コード(-1:未取得)</summary>
        public int DestinationsCode;
        /// <summary>暗号化バージョン</summary>
        public string EncryptedVersion;
        /// <summary>製品区分</summary>
        public string ProductCategory;
    }

    /// <summary>
    /// メイン登録キー情報
    /// </summary>
    [Serializable]
    public struct RegistKeyInfoMain
    {
        /// <summary>登録キー</summary>
        public string RegistKey;
        /// <summary>登録管理No</summary>
        public string RegistrationNo;
        /// <summary>品番</summary>
        public string ProductNo;
        /// <summary>区分(LicenceFlag)</summary>
        public int Category;
        /// <summary>ソフト区分(SoftCategory)</summary>
        public int SoftCategory;
        /// <summary>仕向け地</summary>
        public int Destinations;
        /// <summary>登録日</summary>
        public DateTime RegistrationDate;
        /// <summary>登録有無(RegistKeyRegFlag)</summary>
        public int RegistrationExistence;
    }

    /// <summary>
    /// オプション登録キー情報
    /// </summary>
    [Serializable]
    public struct RegistKeyInfoOption
    {
        /// <summary>登録キー</summary>
        public string RegistKey;
        /// <summary>登録管理No</summary>
        public string RegistrationNo;
        /// <summary>品番</summary>
        public string ProductNo;
        /// <summary>区分(LicenceFlag)</summary>
        public int Category;
        /// <summary>機能(OptionCategory)</summary>
        public int Function;
        /// <summary>プラグイン名</summary>
        public string PluginName;
        /// <summary>登録日</summary>
        public DateTime RegistrationDate;
        /// <summary>登録有無(RegistKeyRegFlag)</summary>
        public int RegistrationExistence;
    }

    /// <summary>
    /// ライセンス対象プラグイン情報
    /// </summary>
    [Serializable]
    public struct LicencePluginInfo
    {
        /// <summary>プラグイン名</summary>
        public string Name;
        /// <summary>ベンダー</summary>
        public string Vendor;
        /// <summary>製品名</summary>
        public string ProductName;
        /// <summary>製品コード(16進)</summary>
        public string ProductCode;
    }
}
