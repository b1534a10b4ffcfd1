/*
 * Holds the state of one settings item as edited in the console: its ids, its attribute, the
 * choices it offers, and the positions and values for the current, previous and default choice,
 * plus the value to set. Each property reads or writes one private field with no checks, so
 * callers keep Index within Data and keep IsSetdataNull in step with cgiValue. Clone is the only
 * method with logic: it copies every scalar field and rebuilds the choice list from per-choice
 * clones, so a copy can be edited without touching the original.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// アイテムデータ管理
    /// </summary>
    public class ItemData
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ItemData()
        {
            // Numeric ids start at 0 and the three index fields at -1, a value below any list
            // position, so a new item has no current, previous or default choice until a caller
            // sets one.
            this.m_iIdItem = 0;
            this.m_lstDat = new List<ItemSelectData>();
            this.m_lstDat.Clear();
            this.m_iAttrib = 0;
            this.m_iIdWord = 0;
            this.m_iIdx = -1;
            this.m_iB4Idx = -1;
            this.m_strB4Value = string.Empty;
            this.m_iIdxDef = -1;
            this.m_strValueDef = string.Empty;
            this.m_strValue = string.Empty;
            this.m_bIsSetdataNull = false;
        }

        #region プロパティ参照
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

        /// <summary>
        /// The setter stores the caller's list reference, so later changes to that list show
        /// through this item; Clone iterates this list and so expects it not to be null.
        /// </summary>
        public List<ItemSelectData> Data
        {
            get
            {
                return this.m_lstDat;
            }
            set
            {
                this.m_lstDat = value;
            }
        }

        public int Attrib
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

        public int idWord
        {
            set
            {
                this.m_iIdWord = value;
            }

            get
            {
                return this.m_iIdWord;
            }
        }

        /// <summary>
        /// Position of the current choice in Data; nothing here checks it against Data.Count, and
        /// -1 is the constructor's value for no choice.
        /// </summary>
        public int Index
        {
            set
            {
                this.m_iIdx = value;
            }

            get
            {
                return this.m_iIdx;
            }
        }

        /// <summary>
        /// BeforeIndex and BeforeValue are written only through their own setters, so they keep
        /// their values when Index or cgiValue change.
        /// </summary>
        public int BeforeIndex
        {
            set
            {
                this.m_iB4Idx = value;
            }

            get
            {
                return this.m_iB4Idx;
            }
        }

        public string BeforeValue
        {
            set
            {
                this.m_strB4Value = value;
            }

            get
            {
                return this.m_strB4Value;
            }
        }

        public int DefaultIndex
        {
            set
            {
                this.m_iIdxDef = value;
            }

            get
            {
                return this.m_iIdxDef;
            }
        }

        public string DefaultValue
        {
            set
            {
                this.m_strValueDef = value;
            }

            get
            {
                return this.m_strValueDef;
            }
        }

        public String cgiValue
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
        /// Per its field comment, true means no set value; it is a separate field, so setting
        /// cgiValue does not clear it.
        /// </summary>
        public bool IsSetdataNull
        {
            set
            {
                this.m_bIsSetdataNull = value;
            }

            get
            {
                return this.m_bIsSetdataNull;
            }
        }
        #endregion

        //--- メンバー変数 ---//

        private int m_iIdItem;                  ///< IDアイテム
        private List<ItemSelectData> m_lstDat;  ///< 選択項目
        private int m_iAttrib;                  ///< 選択項目属性
        private int m_iIdWord;                  ///< ＩＤワードアイテム
        private int m_iIdx;                     ///< 選択中の選択項目
        private int m_iB4Idx;                   ///<  //現在値
        private string m_strB4Value;            ///<  //現在値[Value]
        private int m_iIdxDef;                  ///<  //黙示値インデックス
        private string m_strValueDef;           ///<  //黙示値
        private String m_strValue;              ///< 設定値
        private bool m_bIsSetdataNull;          ///< True..設定値なし

        //--- Clone Func ---//
        public ItemData Clone()
        {
            // Building the copy with new ItemData gives it its own empty list, which the loop then
            // fills; for an item with three choices the clone ends with three new ItemSelectData
            // objects, so editing a choice in either item leaves the other unchanged.
            ItemData clone_obj = new ItemData();

            clone_obj.m_iIdItem =  this.m_iIdItem;
            clone_obj.m_iAttrib =  this.m_iAttrib;
            clone_obj.m_iIdWord =  this.m_iIdWord;
            clone_obj.m_iIdx =  this.m_iIdx;
            clone_obj.m_iB4Idx =  this.m_iB4Idx;
            clone_obj.m_strB4Value =  this.m_strB4Value;
            clone_obj.m_iIdxDef =  this.m_iIdxDef;
            clone_obj.m_strValueDef =  this.m_strValueDef;
            clone_obj.m_strValue =  this.m_strValue;
            clone_obj.m_bIsSetdataNull =  this.m_bIsSetdataNull;

            foreach (ItemSelectData obj_selData in this.m_lstDat)
            {
                clone_obj.m_lstDat.Add(obj_selData.Clone());
            }
            return clone_obj;
        }

    }
}
