/*
 * Describes one choice or input rule of a settings item: its kind, value and word ids, the value
 * to send, a maximum text length and a numeric range with a step. Instances live in ItemData.Data,
 * and ItemData.Clone copies each one through Clone.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// アイテム選択肢データ管理
    /// </summary>
    public class ItemSelectData
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ItemSelectData()
        {
            this.m_iIdKind = 0;
            this.m_iIdValue = 0;
            this.m_iIdWord = 0;
            this.m_strValue = string.Empty;
            this.m_iMaxLength = 0;
            this.m_iMin = 0;
            this.m_iMax = 0;
            // Step starts at 1 while Min and Max start at 0, so an untouched range runs from 0 to
            // 0 with a step of 1.
            this.m_iStep = 1;
        }

        #region プロパティ参照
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
        public int MaxLength
        {
            set
            {
                this.m_iMaxLength = value;
            }

            get
            {
                return this.m_iMaxLength;
            }
        }

        public int Min
        {
            set
            {
                this.m_iMin = value;
            }

            get
            {
                return this.m_iMin;
            }
        }

        public int Max
        {
            set
            {
                this.m_iMax = value;
            }

            get
            {
                return this.m_iMax;
            }
        }

        /// <summary>
        /// Stored as given; nothing here rejects 0 or a negative step.
        /// </summary>
        public int Step
        {
            set
            {
                this.m_iStep = value;
            }

            get
            {
                return this.m_iStep;
            }
        }
        #endregion

        //--- メンバー変数 ---//

        private int m_iIdKind;                  ///< 選択アイテム種別
        private int m_iIdValue;                 ///< 選択アイテム
        private int m_iIdWord;                  ///< 選択アイテム
        private String m_strValue;              ///< CGI指定値
        private int m_iMaxLength;               ///< MAX文字数

        private int m_iMin;
        private int m_iMax;
        private int m_iStep;

        //--- Clone Func ---//
        public ItemSelectData Clone()
        {
            // Copies all eight fields through the properties; each is an int or a string, so the
            // copy holds no object that later edits to the original could change.
            ItemSelectData clone_obj = new ItemSelectData();

            clone_obj.idKind = this.idKind;
            clone_obj.idValue = this.idValue;
            clone_obj.idWord = this.idWord;
            clone_obj.cgiValue = this.cgiValue;
            clone_obj.MaxLength = this.MaxLength;
            clone_obj.Max = this.Max;
            clone_obj.Min = this.Min;
            clone_obj.Step = this.Step;

            return clone_obj;
        }
    }
}
