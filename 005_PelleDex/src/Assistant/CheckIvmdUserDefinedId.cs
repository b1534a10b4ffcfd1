/*
 * Validates a user-defined ID string: CheckRestriction accepts it only when every character is an
 * ASCII letter or digit, while the length bounds go to CheckInputString through the constructor.
 */
namespace PelleDex.Assistant
{
    /// <summary>
    /// IVMDID用チェッククラス
    /// </summary>
    public class CheckIvmdUserDefinedId : CheckInputString
    {
        /// <summary>
        /// IVMDID用チェッククラス
        /// コンストラクタ
        /// </summary>
        public CheckIvmdUserDefinedId(string target, int min, int max) : base(target, min, max)
        {
            inputData = target;
            intMinLength = min;
            intMaxLength = max;
        }

        /// <summary>
        /// IVMDID用チェックメソッド
        /// </summary>
        /// <returns>チェック結果</returns>
        protected override bool CheckRestriction()
        {
            foreach (char s in InputData)
            {
                // char.CompareTo compares code values, so only ASCII 0-9, a-z and A-Z pass; for
                // example "Cam01" passes, "Cam_01" fails at '_', and full-width digits fail.
                if ((s.CompareTo('0') < 0 || s.CompareTo('9') > 0) &&
                    (s.CompareTo('a') < 0 || s.CompareTo('z') > 0) &&
                    (s.CompareTo('A') < 0 || s.CompareTo('Z') > 0))
                {
                    return false;
                }
            }
            // An empty string never enters the loop and returns true here.
            return true;
        }
    }
}
