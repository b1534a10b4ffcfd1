/*
 * Checks a stored input string in a fixed order. A null string fails first, then a length outside
 * the min–max range fails. Only a string that passes both reaches the subclass's CheckRestriction,
 * which judges its characters.
 */
namespace PelleDex.Assistant
{
    /// <summary>
    /// 入力文字列チェックの基底クラス
    /// 文字数（最小～最大）を調べ、文字種の制限は派生クラスの CheckRestriction が調べる
    /// </summary>
    public abstract class CheckInputString
    {
        /// <summary>チェック対象文字列</summary>
        protected string inputData;

        /// <summary>最小文字数</summary>
        protected int intMinLength;

        /// <summary>最大文字数</summary>
        protected int intMaxLength;

        /// <summary>チェック対象文字列</summary>
        public string InputData
        {
            get { return inputData; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="target">チェック対象文字列</param>
        /// <param name="min">最小文字数</param>
        /// <param name="max">最大文字数</param>
        protected CheckInputString(string target, int min, int max)
        {
            // The arguments are stored unchecked: a null target only fails later in Check, and a
            // min above max makes every length fail.
            inputData = target;
            intMinLength = min;
            intMaxLength = max;
        }

        /// <summary>
        /// 入力チェック（null、文字数が範囲外、文字種の制限違反は false）
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool Check()
        {
            if (inputData == null)
            {
                return false;
            }
            // Both bounds are inclusive: with min 1 and max 3, lengths 1 to 3 pass and an empty
            // string fails.
            if (inputData.Length < intMinLength || intMaxLength < inputData.Length)
            {
                return false;
            }
            // This is reached only after the null and length tests, so CheckRestriction can read
            // inputData without testing it for null.
            return CheckRestriction();
        }

        /// <summary>
        /// 文字種の制限チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        protected abstract bool CheckRestriction();
    }
}
