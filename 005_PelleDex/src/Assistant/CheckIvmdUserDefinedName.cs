/*
 * Validates a user-defined name by rejecting any string that contains one of a fixed set of ASCII
 * punctuation symbols; the constructor passes the target and length bounds to CheckInputString,
 * and CheckRestriction performs the character test.
 */
namespace PelleDex.Assistant
{
    /// <summary>
    /// IVMD名称用チェッククラス
    /// </summary>
    public class CheckIvmdUserDefinedName : CheckInputString
    {
        /// <summary>
        /// IVMD名称用チェッククラス
        /// コンストラクタ
        /// </summary>
        public CheckIvmdUserDefinedName(string target, int min, int max):base(target, min, max)
        {
            inputData = target;
            intMinLength = min;
            intMaxLength = max;
        }

        /// <summary>
        /// IVMD名称用チェックメソッド
        /// </summary>
        /// <returns>チェック結果</returns>
        protected override bool CheckRestriction()
        {
            foreach (char s in InputData)
            {
                // Each character is turned into a one-character string and compared ordinally with
                // 28 listed symbols; anything not listed, such as letters, digits, spaces,
                // non-ASCII text, '"', '&', ':' and ';', is accepted, so "Gate A" passes and
                // "Gate-A" fails at '-'.
                if ("!".Equals(s.ToString()) || "#".Equals(s.ToString()) ||
                    "$".Equals(s.ToString()) || "%".Equals(s.ToString()) ||
                    "'".Equals(s.ToString()) || "(".Equals(s.ToString()) ||
                    ")".Equals(s.ToString()) || "-".Equals(s.ToString()) ||
                    "=".Equals(s.ToString()) || "^".Equals(s.ToString()) ||
                    "~".Equals(s.ToString()) || "\\".Equals(s.ToString()) ||
                    "|".Equals(s.ToString()) || "@".Equals(s.ToString()) ||
                    "`".Equals(s.ToString()) || "[".Equals(s.ToString()) ||
                    "]".Equals(s.ToString()) || "{".Equals(s.ToString()) ||
                    "}".Equals(s.ToString()) || "+".Equals(s.ToString()) ||
                    "*".Equals(s.ToString()) || ",".Equals(s.ToString()) ||
                    ".".Equals(s.ToString()) || "<".Equals(s.ToString()) ||
                    ">".Equals(s.ToString()) || "/".Equals(s.ToString()) ||
                    "?".Equals(s.ToString()) || "_".Equals(s.ToString()))
                {
                    return false;
                }
            }
            // Reached when no listed symbol appears, including for an empty string.
            return true;
        }
    }
}
