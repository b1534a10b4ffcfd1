/*
 * Returns the outcome of looking up one settings value: a result code, the item, kind and value
 * ids that were found, the value text and the item attribute. Result is an int holding ResultID
 * codes, so callers compare it with casts such as (int)ResultSetdata.ResultID.eResult_OK.
 */
using System;


namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// 複合データ戻し値クラス
    /// </summary>
    public class ResultSetdata
    {
        /// <summary>
        /// 複合データ戻し値
        /// </summary>
        public enum ResultID
        {
            /// <summary>
            /// Only 0 means a result was found; each negative code names the lookup that failed, so
            /// a test for Result &lt; 0 catches every failure listed here.
            /// </summary>
            eResult_OK              =  0,               ///< 処理結果あり
            eResult_NoSetdataItem   = -1,               ///< 対応項目が見つからない
            eResult_NoItrmID        = -2,               ///< 対応項目コードが見つからない
            eResult_NoKindID        = -3,               ///< 対応項目種別コードが見つからない
            eResult_NoValueID       = -4                ///< 対応項目種別値が見つからない
        }

        #region プロパティ参照.
        public int Result
        {
            set
            {
                this.m_iResult = value;
            }

            get
            {
                return this.m_iResult;
            }
        }      

        public int idItem
        {
            set
            {
                this.m_iIdItem = value;
            }
            get
            {
                return this.m_iIdItem;
            }
        }

        public int idKind
        {
            set
            {
                this.m_iIdKind = value;
            }

            get
            {
                return this.m_iIdKind;
            }
        }

        public int idValue
        {
            set
            {
                this.m_iIdValue = value;
            }

            get
            {
                return this.m_iIdValue;
            }
        }

        public String Value
        {
            set
            {
                this.m_strValue = value;
            }

            get
            {
                return this.m_strValue;
            }
        }

        /// <summary>
        /// Typed as dbIDs.ItemAttrib, unlike the int Attrib on ItemData, so comparing the two needs
        /// a cast.
        /// </summary>
        public dbIDs.ItemAttrib Attrib
        {
            set
            {
                this.m_iAttrib = value;
            }
            get
            {
                return this.m_iAttrib;
            }


        }
        #endregion

        
        //--- コンストラクター ---//
        public ResultSetdata()
        {
            // Result starts as eResult_OK, so a failed lookup has to overwrite it; an untouched
            // object reports success with zero ids and an empty value. Attrib starts as
            // eItemAttrib_Select (0).
            this.m_iResult = (int)ResultID.eResult_OK;
            this.m_iIdItem = 0;
            this.m_iIdKind = 0;
            this.m_iIdValue = 0;
            this.m_iAttrib = dbIDs.ItemAttrib.eItemAttrib_Select;
            this.m_strValue = string.Empty;
        }

        //--- メンバー変数 ---//

        private int m_iResult;                  ///< 処理結果
        private int m_iIdItem;                  ///< 選択アイテム
        private int m_iIdKind;                  ///< 選択アイテム種別
        private dbIDs.ItemAttrib m_iAttrib;     ///< 選択アイテム属性 //NewDB
        private int m_iIdValue;                 ///< 選択アイテム
        private String m_strValue;              ///< CGI指定値
    }
}
