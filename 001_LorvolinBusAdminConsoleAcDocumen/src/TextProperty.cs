/*
 * Describes the input limits for one text field and checks text against them. The string
 * constructor sets the length and entry options. The numeric constructor also turns on an
 * inclusive value range. CheckText applies the length rules first and then the range.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// テキスト入力の制限（文字数、数値範囲、入力モード、パスワード表示、コピー＆ペースト可否）。
    /// </summary>
    public class TextProperty
    {
        public int MinLen { get; set; }
        public uint MaxLen { get; set; }
        /// <summary>数値範囲を持つか（8 引数のコンストラクタで作ったとき）</summary>
        public bool HasRange { get; set; }
        public int MinValue { get; set; }
        public uint MaxValue { get; set; }
        public bool UseSystemPassChar { get; set; }
        public bool PermitCopyPaste { get; set; }
        public bool LimitedMode { get; set; }
        /// <summary>入力モード（テキストボックスの InputMode の値）</summary>
        public int PattenMode { get; set; }
        /// <summary>入力モードに加えて許す文字</summary>
        public string PattenChar { get; set; }

        public TextProperty()
        {
            PattenChar = string.Empty;
            // In a default instance copy and paste are allowed and both lengths are 0, so
            // CheckText accepts any text.
            PermitCopyPaste = true;
        }

        // 文字列用
        public TextProperty(int minLen, uint maxLen, bool useSystemPassChar, bool permitCopyPaste, bool limitedMode, int pattenMode, string pattenChar)
        {
            MinLen = minLen;
            MaxLen = maxLen;
            UseSystemPassChar = useSystemPassChar;
            PermitCopyPaste = permitCopyPaste;
            LimitedMode = limitedMode;
            PattenMode = pattenMode;
            PattenChar = pattenChar ?? string.Empty;
        }

        // 数値用
        public TextProperty(int minLen, uint maxLen, int minValue, uint maxValue, bool useSystemPassChar, bool permitCopyPaste, bool limitedMode, int pattenMode)
            : this(minLen, maxLen, useSystemPassChar, permitCopyPaste, limitedMode, pattenMode, string.Empty)
        {
            HasRange = true;
            MinValue = minValue;
            MaxValue = maxValue;
        }

        /// <summary>数値が範囲内か（範囲を持たなければ常に真）</summary>
        public bool CheckValue(long value)
        {
            // The bounds are inclusive and compared as long, so a uint MaxValue above int.MaxValue
            // still compares correctly. With range 1 to 99, 99 passes and 100 fails.
            return !HasRange || (value >= MinValue && value <= MaxValue);
        }

        /// <summary>文字数と（範囲を持つときは）数値範囲を確かめる</summary>
        public bool CheckText(string value)
        {
            value = value ?? string.Empty;
            // MaxLen 0 means no upper limit. Null text counts as empty, so MinLen 5 rejects null.
            if (value.Length < MinLen || (MaxLen > 0 && value.Length > MaxLen))
            {
                return false;
            }
            if (HasRange)
            {
                long number;
                // With a range, the text must also parse as a whole number: "12" passes for 1 to
                // 99, while "abc" or "1.5" fails.
                return long.TryParse(value, out number) && CheckValue(number);
            }
            return true;
        }
    }
}
