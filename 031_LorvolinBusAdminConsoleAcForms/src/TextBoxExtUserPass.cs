/*
 * Colours an account field after each text change: white when empty, otherwise LightGreen or
 * LightPink depending on IsValid. IsValid checks length, the inherited character rule and,
 * depending on InputTarget, a rule against the paired box. OnTextChanged recolours the paired
 * boxes as well, since a change in one box can make another right or wrong. The re-entry box gets
 * a link back only if its InputTarget is already 2 when it is assigned to PairTxtPassword.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// アカウント入力欄：入力のたびに検査して背景色を変える（正しければ LightGreen、誤りは LightPink、空は白）。
    /// InputTarget は 0 ユーザー名、1 新しいパスワード、2 パスワードの再入力。
    /// パスワードはユーザー名（PairTxtUserPassword）と同じなら誤り、再入力はパスワード（PairTxtPassword）と違えば誤り。
    /// </summary>
    public class TextBoxExtUserPass : TextBoxExt
    {
        private TextBoxExtUserPass m_pairPassword;

        public int InputTarget { get; set; }
        public int RequiredMinimum { get; set; }
        public int RequiredMaximum { get; set; }

        /// <summary>組になるユーザー名（パスワード欄から）またはパスワード（ユーザー名欄から）</summary>
        public TextBoxExtUserPass PairTxtUserPassword { get; set; }

        /// <summary>組になる再入力欄（パスワード欄から）。設定すると再入力欄からもこの欄を指す。</summary>
        public TextBoxExtUserPass PairTxtPassword
        {
            get { return m_pairPassword; }
            set
            {
                m_pairPassword = value;
                if (null != value && 2 == value.InputTarget)
                {
                    // Gives the re-entry box a link back, so typing in it also recolours this box.
                    value.m_pairPassword = this;
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Validate();
            foreach (TextBoxExtUserPass pair in new[] { PairTxtUserPassword, PairTxtPassword })
            {
                if (null != pair)
                {
                    pair.Validate();
                }
            }
        }

        /// <summary>検査して背景色を変える</summary>
        public new void Validate()
        {
            // Declared with new, this method hides Control.Validate, so a call through a
            // base-class reference runs the base method instead. An empty box shows white rather
            // than an error.
            if (0 == Text.Length)
            {
                BackColor = Color.White;
                return;
            }
            BackColor = IsValid() ? Color.LightGreen : Color.LightPink;
        }

        private bool IsValid()
        {
            string text = Text;
            // A RequiredMaximum of 0 or less means there is no upper limit; for example, a minimum
            // of 8 and a maximum of 0 accept any length from 8 up.
            if (text.Length < RequiredMinimum || (0 < RequiredMaximum && RequiredMaximum < text.Length) || !text.All(IsValidChar))
            {
                return false;
            }
            switch (InputTarget)
            {
                case 1:
                    if (null != PairTxtUserPassword && text == PairTxtUserPassword.Text)
                    {
                        return false;
                    }
                    return IsStrong(text);
                case 2:
                    // With no password box linked, any re-entry that passed the checks above
                    // counts as matching.
                    return null == PairTxtPassword || text == PairTxtPassword.Text;
                default:
                    return true;
            }
        }

        private bool IsStrong(string text)
        {
            // Counts the kinds of character present. "abc123" has letters and digits, which makes
            // 2, so it passes Partial but not All; "abc123!" has 3. Anything that is not a letter
            // or digit, space included, counts as a symbol.
            int kinds = (text.Any(char.IsLetter) ? 1 : 0) + (text.Any(char.IsDigit) ? 1 : 0) + (text.Any(c => !char.IsLetterOrDigit(c)) ? 1 : 0);
            switch (PasswordType)
            {
                case PasswordKeyType.Partial:
                    return 2 <= kinds;
                case PasswordKeyType.All:
                    return 3 == kinds;
                default:
                    return true;
            }
        }
    }
}
