/*
 * Carries the directory-service LDAP connection settings as plain get/set pairs with no checks. It
 * is marked Serializable, so serializers that honour that attribute copy its private fields. The
 * port is kept as a string while the ID and schema are integers, so any conversion of the port to
 * a number has to happen outside this class.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// AD設定モデルクラス
    /// </summary>
    [Serializable]
    public class ADConnectModel
    {
        private int _adID;//AD-ID
        /// <summary>
        /// When this flag is false the other fields may still hold values, and nothing here clears
        /// them.
        /// </summary>
        private bool _enableFlg;//ﾃﾞｨﾚｸﾄﾘｻｰﾋﾞｽ使用設定
        private string _ip;//LDAPｻｰﾊﾞIPｱﾄﾞﾚｽ
        private string _port;//LDAPｻｰﾊﾞﾎﾟｰﾄ番号
        private int _schema;//ｽｷｰﾏ
        private string _baseDN;//ﾍﾞｰｽDN
        private string _logonUser;//ﾛｸﾞｵﾝﾕｰｻﾞ
        /// <summary>
        /// The logon password is stored and returned exactly as the string given, with no masking
        /// or encoding in this class.
        /// </summary>
        private string _logonPassword;//ﾛｸﾞｵﾝﾊﾟｽﾜｰﾄﾞ

        /// <summary>
        /// AD-ID
        /// </summary>
        public int ActiveDirectoryID
        {
            get { return _adID; }
            set { _adID = value; }
        }
        /// <summary>
        /// ﾃﾞｨﾚｸﾄﾘｻｰﾋﾞｽ使用設定
        /// </summary>
        public bool DirectroryServiceFlag
        {
            get { return _enableFlg; }
            set { _enableFlg = value; }
        }
        /// <summary>
        /// LDAPｻｰﾊﾞIPｱﾄﾞﾚｽ
        /// </summary>
        public string IPAddress
        {
            get { return _ip; }
            set { _ip = value; }
        }
        /// <summary>
        /// LDAPｻｰﾊﾞﾎﾟｰﾄ番号
        /// </summary>
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }
        /// <summary>
        /// ｽｷｰﾏ
        /// </summary>
        public int Schema
        {
            get { return _schema; }
            set { _schema = value; }
        }
        /// <summary>
        /// ﾍﾞｰｽDN
        /// </summary>
        public string BaseDN
        {
            get { return _baseDN; }
            set { _baseDN = value; }
        }
        /// <summary>
        /// ﾛｸﾞｵﾝﾕｰｻﾞ
        /// </summary>
        public string LogonUser
        {
            get { return _logonUser; }
            set { _logonUser = value; }
        }
        /// <summary>
        /// ﾛｸﾞｵﾝﾊﾟｽﾜｰﾄﾞ
        /// </summary>
        public string LogonPassword
        {
            get { return _logonPassword; }
            set { _logonPassword = value; }
        }
    }
}
