namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ライセンスキー管理クラス(各ピースが参照する定数・列挙)
    /// </summary>
    public partial class LicenceKeyManage
    {
        /// <summary>Mikami試供版の場合の登録No</summary>
        // Not in the given code: a sentinel no typed registration number can equal, so no demo key is issued for it.
        private const string DEMO_REGISTRATIONNO_MIKAMI = "\0";
        /// <summary>Mikami試供版の場合のレジストリキー</summary>
        // Not in the given code: a sentinel that no key check accepts (GetCheckRegistKeyInfo needs 16 digits).
        private const string DEMO_REGISTKEY_MIKAMI = "\0";

        /// <summary>
        /// インストール情報の仕向け地コード(RegionType)。値は各仕向け地で返す destinations と同じ。
        /// </summary>
        public enum Destinations_CODE
        {
            GLOBAL_STANDARD = 0,
            JAPAN_RESALE = 1,
            EUROPE_STANDARD = 2,
            CHINA_STANDARD = 3,
            JAPAN_STANDARD = 6,
        }

        /// <summary>
        /// 登録キーの区分(RegistKeyInfoMain.Category の値: Category と同じ)
        /// </summary>
        public enum LicenceFlag
        {
            None = 0,
            On = (int)Category.Retail,
            Offi = (int)Category.Demo,
            Cal = (int)Category.CAL,
        }

        /// <summary>
        /// ライセンス区分(本体キーとオプションキーの組み合わせ判定用)
        /// </summary>
        public enum ASMLicenseCategory
        {
            None = 0,
            MainOnly = (int)Category.Retail,
            Maincode = (int)Category.Demo,
            MainAndOption = (int)Category.OnlyForASR500,
            MainAndOption22 = 22,
            MainAndOption27 = 27,
        }

        /// <summary>
        /// 登録有無(RegistrationExistence)
        /// </summary>
        public enum RegistKeyRegFlag
        {
            None = (int)RegistrationExistence.None,
            Decision = (int)RegistrationExistence.Registed,
        }

        /// <summary>
        /// システムオプションの登録有無(RegistrationExistence)
        /// </summary>
        public enum ASMSystemOption
        {
            None = (int)RegistrationExistence.None,
            Register = (int)RegistrationExistence.Registed,
        }

        /// <summary>
        /// オプション機能ID(RegistKeyInfoOption.Function、GetOptionInfoFromModelCode の intFunction)
        /// </summary>
        public enum ASEFunctionIDCommon
        {
            None = 0,
            /// <summary>ASE204</summary>
            AddNetworkAdapter = 4,
            /// <summary>キー無しで常に追加される既定エントリ(GetRegistKeyInfoOption)</summary>
            DisplayFPSLimit = 7,
        }

        /// <summary>
        /// オプション区分(RegistKeyInfoOption.Function)
        /// </summary>
        public enum OptionCategory
        {
            None = 0,
            // Which option a CAL key replaces is not in the given code; ASE205 (function 9) is assumed.
            AutoDel = 9,
        }
    }
}
