/*
 * Adds to SEQSettingModel four int switches for HTTPS checks: the certificate itself, its expiry
 * date, the FQDN match and IP exclusion. Being ints rather than bools, they can hold codes other
 * than on and off. Nothing here validates them or links them to each other.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// セキュア設定
    /// </summary>
    [Serializable]
    public class SecureSettingModel : SEQSettingModel
    {
        private int _certificateConfirmation;
        private int _expirationDateConfirmation;
        private int _fqdnConfirmation;
        private int _ipExclusionConfirmation;

        /// <summary>
        /// 証明書確認
        /// </summary>
        public int CertificateConfirmation { get { return _certificateConfirmation; } set { _certificateConfirmation = value; } }

        /// <summary>
        /// 有効期限確認
        /// </summary>
        public int ExpirationDateConfirmation { get { return _expirationDateConfirmation; } set { _expirationDateConfirmation = value; } }
        /// <summary>
        /// FQDN確認
        /// </summary>
        public int FqdnConfirmation { get { return _fqdnConfirmation; } set { _fqdnConfirmation = value; } }
        /// <summary>
        /// IP除外確認
        /// </summary>
        public int IpExclusionConfirmation { get { return _ipExclusionConfirmation; } set { _ipExclusionConfirmation = value; } }
    }
}
