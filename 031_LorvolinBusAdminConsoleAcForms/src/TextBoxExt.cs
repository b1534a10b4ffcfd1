/*
 * Restricts what a WinForms text box accepts. SetInputMode stores a mode and a set of extra
 * allowed characters, and it turns LimitedMode on for any mode except None. IsValidChar judges a
 * single character from those three settings. OnKeyPress drops typed characters that fail the
 * check. WndProc drops a whole paste when copy and paste are off or when any pasted character
 * fails, so typing and pasting follow the same rule. EnableCopyPaste also switches off shortcut
 * keys and the default context menu.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 入力できる文字を制限するテキストボックス。LimitedMode のとき、入力モードの文字と ValidCharcters の文字だけを
    /// 受け付ける（キー入力・貼り付けとも）。EnableCopyPaste が false ならコピー・貼り付けを禁止する。
    /// </summary>
    public class TextBoxExt : TextBox
    {
        /// <summary>入力モード（値は TextProperty.PattenMode など int で渡す呼び出し側と同じ）</summary>
        public enum InputMode
        {
            /// <summary>制限なし</summary>
            None = 0,
            /// <summary>半角英数字</summary>
            Alphanumeric = 1,
            /// <summary>半角数字</summary>
            Numeric = 2,
            /// <summary>半角英数字と許可記号</summary>
            Limited = 3,
        }

        /// <summary>入力書式（InputMode の別名）</summary>
        public enum InputFormat
        {
            /// <summary>
            /// Each member takes the value of its InputMode counterpart, so the cast in
            /// SetInputMode(InputFormat, string) keeps the meaning.
            /// </summary>
            Free = InputMode.None,
            Alphanumeric = InputMode.Alphanumeric,
            Numeric = InputMode.Numeric,
            AlphanumericSingleByteSigns = InputMode.Limited,
        }

        /// <summary>パスワードの強さの判定（TextBoxExtUserPass）</summary>
        public enum PasswordKeyType
        {
            None = 0,
            /// <summary>英字・数字・記号のうち 2 種類以上</summary>
            Partial,
            /// <summary>英字・数字・記号のすべて</summary>
            All,
        }

        private InputMode m_mode = InputMode.None;
        private bool m_enableCopyPaste = true;

        public TextBoxExt()
        {
            // Starts empty so that IsValidChar can call IndexOf on it before any SetInputMode
            // call.
            ValidCharcters = string.Empty;
        }

        /// <summary>入力制限を行うか</summary>
        public bool LimitedMode { get; set; }

        /// <summary>入力モードに加えて許す文字</summary>
        public string ValidCharcters { get; set; }

        public PasswordKeyType PasswordType { get; set; }

        /// <summary>コピー・貼り付けを許すか</summary>
        public bool EnableCopyPaste
        {
            get { return m_enableCopyPaste; }
            set
            {
                m_enableCopyPaste = value;
                ShortcutsEnabled = value;
                // An empty ContextMenu replaces the default Cut/Copy/Paste menu, so right-click
                // offers nothing; null brings the default menu back.
                ContextMenu = value ? null : new ContextMenu();
            }
        }

        /// <summary>
        /// Read-only; SetInputMode is the way to change it, and it sets LimitedMode at the same
        /// time.
        /// </summary>
        public InputMode Mode
        {
            get { return m_mode; }
        }

        public void SetInputMode(InputMode mode)
        {
            SetInputMode(mode, string.Empty);
        }

        public void SetInputMode(InputMode mode, string validChars)
        {
            m_mode = mode;
            ValidCharcters = validChars ?? string.Empty;
            LimitedMode = (InputMode.None != mode);
        }

        public void SetInputMode(InputFormat format, string validChars)
        {
            SetInputMode((InputMode)format, validChars);
        }

        public void SetInputMode(int mode)
        {
            // The int is cast without a range check; a value outside 0–3 reaches the default
            // branch of IsValidChar, where every character passes.
            SetInputMode((InputMode)mode, string.Empty);
        }

        public void SetInputMode(int mode, string validChars)
        {
            SetInputMode((InputMode)mode, validChars);
        }

        public void SetInputMode(CmnTextBox.eInputMode mode)
        {
            SetInputMode((InputMode)mode, string.Empty);
        }

        public void SetInputMode(CmnTextBox.eInputMode mode, string validChars)
        {
            SetInputMode((InputMode)mode, validChars);
        }

        /// <summary>c を入力できるか</summary>
        public bool IsValidChar(char c)
        {
            // Characters in ValidCharcters pass in every mode, even non-ASCII ones; for example,
            // after SetInputMode(Numeric, "-") the box takes '-' as well as digits.
            if (!LimitedMode || 0 <= ValidCharcters.IndexOf(c))
            {
                return true;
            }
            // char.IsDigit and IsLetterOrDigit also accept full-width digits and other Unicode
            // letters, so the c < 0x80 test keeps only single-byte ones; Alphanumeric and Limited
            // accept the same set here.
            bool ascii = c < 0x80;
            switch (m_mode)
            {
                case InputMode.Numeric:
                    return ascii && char.IsDigit(c);
                case InputMode.Alphanumeric:
                case InputMode.Limited:
                    return ascii && char.IsLetterOrDigit(c);
                default:
                    return true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, so editing still works; setting Handled
            // before base.OnKeyPress stops a rejected character from being inserted.
            if (!char.IsControl(e.KeyChar) && !IsValidChar(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_PASTE = 0x0302;
            if (WM_PASTE == m.Msg)
            {
                string text = Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;
                // The check is all-or-nothing: pasting "12a" in Numeric mode inserts nothing. When
                // copy and paste are allowed, an empty or non-text clipboard gives an empty
                // string, for which All is true, so the message goes on to the base.
                if (!m_enableCopyPaste || !text.All(IsValidChar))
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// 入力モードの古い綴り（TextBoxExt.InputMode と同じ値）。
    /// </summary>
    public static class CmnTextBox
    {
        public enum eInputMode
        {
            emFree = TextBoxExt.InputMode.None,
            emHalfNumber = TextBoxExt.InputMode.Numeric,
            emHalfCharacter = TextBoxExt.InputMode.Limited,
        }
    }
}
