/*
 * Describes how one device property is edited and shown: its kind from Attributes, plus either
 * string limits (length range, allowed character types, allowed symbols) or a display rectangle
 * given by two corner points. Each of the three constructors serves one group of kinds and fills
 * the fields that group needs, and the fields are then only readable through getter properties.
 * The third constructor sets only the kind, so the other fields keep their language defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class DevicePropertyAttribute
    {
        // ==============================================================
        #region 列挙

        public enum Attributes
        {
            Int,
            Bool,
            String,
            IntRange,
            IntArray,
            BoolArray,
            StringArray,
            ClassArray,
            ClassIPAddress,
            ClassRegistUserInfo,
            ClassVmdArea,
            Dictionary,
            DateTime,
        };

        /// <summary>
        /// Values are bit flags that combine with OR: Alphanumeric is Alpha|Numeric = 0x01|0x02 =
        /// 0x03, and Any is 0x01|0x02|0x08|0x04 = 0x0F, so testing one type means masking with AND.
        /// </summary>
        public enum CharTypes
        {
            /// <summary>
            /// Zero means no character type is allowed, and it is also the value an instance built
            /// with the attribute-only constructor holds.
            /// </summary>
            Dummy = 0x00,
            Alpha = 0x01,
            Numeric = 0x02,
            Alphanumeric = 0x03,
            KanaHalf = 0x04,
            Kanji = 0x08,
            Any = (Alpha | Numeric | Kanji | KanaHalf),
        };

        ///<summary>
        ///未対応時の詳細メッセージ表示
        ///</summary>
        public enum WordPropertyValue
        {
            defNotSupport = 110000003
        }

        #endregion
        // ==============================================================
        #region メンバ変数

        private Attributes m_attribute;
        private int m_minLength;            // 設定可能な最小文字数
        private int m_maxLength;            // 設定可能な最大文字数
        private Point m_posTopLeft;         // 左上の表示位置
        private Point m_posBottomRight;     // 右下の表示位置
        private CharTypes m_validCharType;  // 設定可能な文字種別
        private string m_validSpecialChars; // 設定可能な記号

        #endregion
        // ==============================================================
        #region プロパティ

        // 属性
        public Attributes Attribute
        {
            get { return this.m_attribute; }
        }

        // 設定可能な最小文字数
        public int MinimumLength
        {
            get { return this.m_minLength; }
        }

        // 設定可能な最大文字数
        public int MaximumLength
        {
            get { return this.m_maxLength; }
        }

        // 左上の表示位置
        public Point PosTopLeft
        {
            get
            {
                return this.m_posTopLeft;
            }
        }

        // 右下の表示位置
        public Point PosBottomRight
        {
            get
            {
                return this.m_posBottomRight;
            }
        }

        // 設定可能な文字種別
        public CharTypes ValidCharType
        {
            get
            {
                return this.m_validCharType;
            }
        }

        // 設定可能な記号
        public string ValidSpecialChars
        {
            get
            {
                return this.m_validSpecialChars;
            }
        }

        #endregion
        // ==============================================================
        #region コンストラクタ

        // 文字列型の属性コンストラクタ
        public DevicePropertyAttribute(
            Attributes attribute,       // 属性
            int minLength,              // 設定可能な最小文字数
            int maxLength,              // 設定可能な最大文字数
            CharTypes charType,         // 設定可能な文字種別
            string validSpecialChars    // 設定可能な記号
        )
        {
            this.m_attribute = attribute;
            // String-type kinds have no display area, so both corners are fixed at (0,0).
            this.m_posTopLeft = new Point(0, 0);
            this.m_posBottomRight = new Point(0, 0);
            this.m_minLength = minLength;
            this.m_maxLength = maxLength;
            this.m_validCharType = charType;
            this.m_validSpecialChars = validSpecialChars;
        }

        // クラス配列の属性コンストラクタ
        public DevicePropertyAttribute(
            Attributes attribute,   // 属性
            Point posTopLeft,       // 左上の表示位置
            Point posBottomRight    // 右下の表示位置
        )
        {
            this.m_attribute = attribute;
            this.m_posTopLeft = posTopLeft;
            this.m_posBottomRight = posBottomRight;
            this.m_minLength = 0;
            this.m_maxLength = 0;
            // Class-array kinds place no character limit: Any and an empty string keep
            // ValidCharType unrestricted and ValidSpecialChars non-null.
            this.m_validCharType = CharTypes.Any;
            this.m_validSpecialChars = string.Empty;
        }

        // その他の属性コンストラクタ
        public DevicePropertyAttribute(
            Attributes attribute    // 属性
        )
        {
            // Here the lengths stay 0, the positions (0,0), ValidCharType Dummy (0), and
            // ValidSpecialChars null, so readers must allow for a null symbol list.
            this.m_attribute = attribute;
        }

        #endregion
    }

}
