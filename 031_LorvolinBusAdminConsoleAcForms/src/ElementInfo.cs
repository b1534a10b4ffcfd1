/*
 * Holds an integer property value paired with a string, both readable and writable and both set
 * together by the constructor.
 */
namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class ElementInfo
    {
        private int m_PropertyValue;
        private string m_ElementString;

        /// <summary>
        /// プロパティ値(0/1等のBOOL or NULL)
        /// </summary>
        public int PropertyValue
        {
            set { m_PropertyValue = value; }
            get { return m_PropertyValue; }
        }

        /// <summary>
        /// 新要素文字列、もしくは値非設定フラグ文字列
        /// </summary>
        public string ElementString
        {
            set { m_ElementString = value; }
            get { return m_ElementString; }
        }

        /// <summary>
        /// Takes both values with no checks, so a null elementString is stored as given.
        /// </summary>
        public ElementInfo(int propertyValue, string elementString)
        {
            m_PropertyValue = propertyValue;
            m_ElementString = elementString;
        }
    }
}
