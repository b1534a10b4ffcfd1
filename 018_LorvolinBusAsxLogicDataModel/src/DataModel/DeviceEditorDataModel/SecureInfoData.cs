/*
 * Holds a device's security connection setting, HTTPS port, license counts and two status lists.
 * They are filled either all at once through the validating constructor, or one by one through
 * setters after the empty constructor. Every integer field starts at -1, so reading -1 back means
 * no constructor argument or setter has supplied a value yet. Both lists start empty rather than
 * null. SecConnectionBool works its answer out from the raw setting on each read, so it follows
 * any later change made through SecConnection.
 */
using System;
using System.Collections.Generic;

namespace DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// NRで設備情報が必要な衆故鵜のシリアライズ用クラス
    /// </summary>
    public class SecureInfoData
    {
        #region private member

        /// <summary>
        /// SecConnection
        /// </summary>
        int _secConnection = -1;

        /// <summary>
        /// SecHttpsPort
        /// </summary>
        int _secHttpsPort = -1;

        /// <summary>
        /// totalLicenses
        /// </summary>
        int _totalLicenses = -1;

        /// <summary>
        /// settedLicenses
        /// </summary>
        int _settedLicenses = -1;

        /// <summary>
        /// HTTPSステータスリスト
        /// </summary>
        List<int> _httpsStatusList = new List<int>();

        /// <summary>
        /// ENCステータスリスト
        /// </summary>
        List<int> _encStatusList = new List<int>();

        #endregion

        #region public property

        /// <summary>
        /// セキュリティ設定
        /// </summary>
        public int SecConnection
        {
            get { return _secConnection; }
            set { _secConnection = value; }
        }

        /// <summary>
        /// セキュリティ設定より判定したboolアクセサ
        /// </summary>
        public bool SecConnectionBool
        {
            // Only the exact value 1 gives true. The default -1, zero and any other number give
            // false, so an object built with the parameterless constructor reports false.
            get
            {
                if (_secConnection == 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// HTTPSポート
        /// </summary>
        public int SecHttpsPort
        {
            get { return _secHttpsPort; }
            set { _secHttpsPort = value; }
        }

        /// <summary>
        /// ライセンスTotal
        /// </summary>
        public int TotalLicenses
        {
            get { return _totalLicenses; }
            set { _totalLicenses = value; }
        }

        /// <summary>
        /// 空きライセンス数
        /// </summary>
        public int SettedLicenses
        {
            get { return _settedLicenses; }
            set { _settedLicenses = value; }
        }

        /// <summary>
        /// HTTPSステータスリスト
        /// </summary>
        public List<int> HttpsStatusList
        {
            get { return _httpsStatusList; }
            set { _httpsStatusList = value; }
        }

        /// <summary>
        /// ENCステータスリスト
        /// </summary>
        public List<int> EncStatusList
        {
            get { return _encStatusList; }
            set { _encStatusList = value; }
        }

        #endregion

        #region public method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="secConnection">セキュリティ設定</param>
        /// <param name="secHttpsPort">HTTSPポート</param>
        /// <param name="totalLicenses">ライセンスTotal</param>
        /// <param name="settedLicenses">空きライセンス数</param>
        /// <param name="httpsStatusList">HTTSPステータスリスト</param>
        /// <param name="encStatusList">ENCステータスリスト</param>
        public SecureInfoData(int secConnection, int secHttpsPort, int totalLicenses, int settedLicenses, List<int> httpsStatusList, List<int> encStatusList)
        {
            // Checks run in parameter order and stop at the first failure, so with several bad
            // arguments only the first one is named in the exception. A negative integer raises
            // ArgumentNullException carrying the parameter name, and zero passes for every
            // integer.
            if (secConnection < 0)
            {
                throw new ArgumentNullException("secConnection");
            }

            if (secHttpsPort < 0)
            {
                throw new ArgumentNullException("secHttpsPort");
            }

            if (totalLicenses < 0)
            {
                throw new ArgumentNullException("totalLicenses");
            }

            if (settedLicenses < 0)
            {
                throw new ArgumentNullException("settedLicenses");
            }

            // A null list is rejected, but an empty list is accepted.
            if (httpsStatusList == null)
            {
                throw new ArgumentNullException("httpsStatusList");
            }

            if (encStatusList == null)
            {
                throw new ArgumentNullException("encStatusList");
            }

            // Fields are assigned only after every check has passed, so a throwing call leaves no
            // half-filled object. The lists are kept by reference, so later changes the caller
            // makes to them show through HttpsStatusList and EncStatusList.
            this._secConnection = secConnection;
            this._secHttpsPort = secHttpsPort;
            this._totalLicenses = totalLicenses;
            this._settedLicenses = settedLicenses;
            this._httpsStatusList = httpsStatusList;
            this._encStatusList = encStatusList;
        }

        /// <summary>
        /// 共通用コンストラクタ
        /// </summary>
        public SecureInfoData()
        {
            // Leaves every integer at -1 and both lists empty, for the setters to fill.
            return;
        }

        #endregion
    }
}
