/*
 * Validates the input for registering an admin user by running fixed rules in order, showing an
 * error message box for the first rule that fails and returning false. The order is: user name
 * length 5–14, the two password entries equal, each entry 5–8 long, letters plus digits under
 * enhanced security, then no clash with existing users or the reserved-name list. The password
 * helpers classify each character by plain ASCII ranges or by membership in a symbol list. A
 * separate method copies a TextProperty's settings onto a TextBoxExt.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// Holds no state of its own; the wording controller is fetched from SharedInstance on every
    /// access.
    /// </summary>
    public class CommonMethodsClass
    {

        /// <summary>WordingController</summary>
        private WordingCtrl WordCtrl { get { return SharedInstance.Wording; } }

        #region "DataCheck関数（追加画面）※SystemSettingのPasswordFunctionsを組込み"

        #region "DataCheck関数"

        /// <summary>DataCheck関数</summary>
        public bool DataCheck_UserAdminRegist(
            string strUserName,
            string strPassword, string strPasswordCombi
            , List<string> lstUser)

        {
            //確認メッセージ
            string errMsg = string.Empty;
            //MsgBoxタイトル
            string msgTitle = WordCtrl.GetWord(110212002);

            //ユーザ名チェック
            // 入力が 5 未満の場合はエラー（6100352）
            // 入力が 14 を超える場合はエラー（6100352）
            if (strUserName.Length < 5
                || strUserName.Length > 14)
            {
                // The user name and both password length checks share wording ID 6100352.
                // strUserName, strPassword and strPasswordCombi must not be null, because their
                // Length is read without a null check.
                errMsg = WordCtrl.GetWord(6100352);	// 6100352 ユーザー名とパスワードは5文字以上の文字数で登録してください。
                MessageBox.Show(errMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //パスワードチェック
            if (strPassword != strPasswordCombi)
            {
                // 入力したパスワードが一致しない場合はエラー（3011017）
                errMsg = WordCtrl.GetWord(3011017);	// 3011017 パスワードが一致しません。もう一度入力し直してください。
                // Equality is checked before length, so "abc" against "abcd" reports the mismatch
                // message and not the length message.
                MessageBox.Show(errMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //パスワード
            if (strPassword.Length < 5
                || strPassword.Length > 8)
            {
                errMsg = WordCtrl.GetWord(6100352);        // 6100352 ユーザー名とパスワードは5文字以上の文字数で登録してください。
                MessageBox.Show(errMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //パスワード(コンボ)
            if (strPasswordCombi.Length < 5
                || strPasswordCombi.Length > 8)
            {
                errMsg = WordCtrl.GetWord(6100352);        // 6100352 ユーザー名とパスワードは5文字以上の文字数で登録してください。
                MessageBox.Show(errMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The enhanced-security rule uses AlphaNumeric, so "abc12" passes, "abcde" fails, and
            // symbols add nothing.
            if (Define.IsEnhancedSecurity)
            {
                if (!PasswordEffectCheck(strPassword, Define.ePasswordType.AlphaNumeric))
                {
                    errMsg = WordCtrl.GetWord(6100285);	// 6100285 パスワードは3種類以上の文字種を組合せて設定してください。
                    MessageBox.Show(errMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // List.Contains uses default string equality, which is ordinal and case-sensitive, so
            // "Admin1" does not clash with "admin1".
            if (lstUser.Contains(strUserName))
            {
                //登録失敗(同一ユーザ登録済み)
                errMsg = WordCtrl.GetWord(6100346);	// 6100346 ユーザー名は重複やadmin、CLからは始まらないような登録文字列で登録してください。
                MessageBox.Show(errMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string[] ngList = Define.ngUserList;
            // Only an exact, case-sensitive match against an entry of Define.ngUserList rejects
            // the name; prefixes or substrings are not tested here.
            var array = ngList.Where(data => data == strUserName).ToArray<string>();

            if (array.Count() > 0)
            {
                //ユーザー名として使用不可能な文字列の場合はエラー（6100312）
                errMsg = WordCtrl.GetWord(6100312);	// 6100312 ユーザー名として使用できない文字列です。もう一度入力し直してください。
                MessageBox.Show(errMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached only when every check passed, and no dialog is shown on this path.
            return true;
        }
        #endregion


        #region "パスワード仕様"

        /// <summary>
        /// 入力内容の有効性を調査する(新規登録生成)
        /// </summary>
        /// <param name="strPassword">パスワード文字列</param>
        /// <param name="type">判定対象Type</param>
        /// <returns></returns>
        private bool PasswordEffectCheck(string strPassword, Define.ePasswordType type)
        {
            //入力チェック
            if (string.IsNullOrEmpty(strPassword))
            {
                // A null or empty password fails before any character is scanned.
                return false;
            }

            bool ret = false;
            bool IsAlpha = false;   // 英文字を含むか
            bool IsNum = false;     // 数字を含むか
            bool IsSign2 = false;    // 記号を含むか


            // Only the two listed password types are handled; any other type leaves ret false.
            if (type == Define.ePasswordType.AlphaNumeric)
            {

                // Scans every character with no early exit, and a character can set at most one
                // flag because the classes do not overlap.
                foreach (char strP in strPassword)
                {
                    //英文字＝半角の大文字＆小文字の英字
                    if (IsAlphaCheck(strP))
                    {
                        IsAlpha = true;
                    }
                    //数字＝0～9
                    if (IsNumericCheck(strP))
                    {
                        IsNum = true;
                    }
                }

                // 英文字と数字が含まれているかのチェック
                if (IsAlpha)
                {
                    // Both classes are required: "abc12" returns true, while "abcde" or "12345"
                    // returns false.
                    if (IsNum)
                    {
                        ret = true;
                    }
                }
            }
            else if (type == Define.ePasswordType.AlphaNumericSign2)
            {
                // Any two of the three classes are enough. A password of letters plus a listed
                // symbol passes with no digit, and characters outside all three classes are
                // ignored.
                foreach (char strP in strPassword)
                {
                    //英文字＝半角の大文字＆小文字の英字
                    if (IsAlphaCheck(strP))
                    {
                        IsAlpha = true;
                    }
                    //数字＝0～9
                    if (IsNumericCheck(strP))
                    {
                        IsNum = true;
                    }
                    //記号＝指定文字
                    if (IsSignCheck(strP, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword2))
                    {
                        // Symbols are only the characters found in
                        // SaCommonDefine.ValidSpecialStringsDeviceAccessPassword2.
                        IsSign2 = true;
                    }
                }

                // 英文字＋数字・英文字＋記号・数字＋記号が含まれているかのチェック
                if ((IsAlpha && IsNum) || (IsAlpha && IsSign2) || (IsNum && IsSign2))
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// アルファ判定
        /// </summary>
        /// <param name="chr">文字</param>
        /// <returns></returns>
        private bool IsAlphaCheck(char chr)
        {
            // Only ASCII A–Z and a–z count, so full-width or accented letters return false.
            bool ret = false;

            //英文字＝半角の大文字＆小文字の英字
            if ((chr >= 'a' && chr <= 'z') || (chr >= 'A' && chr <= 'Z'))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 数値判定
        /// </summary>
        /// <param name="chr">文字</param>
        /// <returns></returns>
        private bool IsNumericCheck(char chr)
        {
            // Only ASCII 0–9 count; full-width digits return false.
            bool ret = false;

            //数字＝0～9
            if (chr >= '0' && chr <= '9')
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 記号判定
        /// </summary>
        /// <param name="chr">文字</param>
        /// <param name="effect">記号リスト文字列</param>
        /// <returns></returns>
        private bool IsSignCheck(char chr , string effect)
        {
            bool ret = false;

            // Linear scan of the symbol list that stops at the first match. An empty list always
            // returns false, and a null list throws on ToCharArray.
            char[] checkChr = effect.ToCharArray();
            foreach (char list in checkChr)
            {
                //記号＝指定文字
                if (chr == list)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }
        #endregion



#endregion

        /// <summary>
        /// Only members of objTextBox are assigned, so the caller's reference is never replaced
        /// despite the ref parameter.
        /// </summary>
        public void SetTextProcData(ref TextBoxExt objTextBox, TextProperty  propText)
        {
            //共通化できる設定の反映
            objTextBox.LimitedMode = propText.LimitedMode;
            // MaxLen is cast to int before being assigned.
            objTextBox.MaxLength = (int)propText.MaxLen;
            // A null or empty PattenChar selects the mode-only overload; otherwise the pattern
            // characters are passed along with the mode.
            if (string.IsNullOrEmpty(propText.PattenChar))
            {
                objTextBox.SetInputMode(propText.PattenMode);
            }
            else
            {
                objTextBox.SetInputMode(propText.PattenMode, propText.PattenChar);
            }
            // Password masking and copy/paste permission are copied as they are.
            objTextBox.UseSystemPasswordChar = propText.UseSystemPassChar;
            objTextBox.EnableCopyPaste = propText.PermitCopyPaste;
        }
    }
}
