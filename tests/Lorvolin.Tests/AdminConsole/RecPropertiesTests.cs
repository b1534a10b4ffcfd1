using Lorvolin.Bus.AdminConsole.AcDocument;
using Xunit;

namespace Lorvolin.Tests.AdminConsole
{
    public class RecPropertiesTests
    {
        public RecPropertiesTests()
        {
            AdminConsoleTestData.LoadWords();
        }

        [Fact]
        public void PropertyTablesSetGetCheckAndOptionByKey()
        {
            RecProperties prop = new RecPropertiesNx2V23x();

            // 1003 camera sign-in mode (added by the third generation): set, get, option, check, text
            Assert.Equal(0, prop.SetValue(1003, 5, 2));
            int value = 0;
            Assert.Equal(0, prop.GetValue(1003, 5, ref value));
            Assert.Equal(2, value);
            int[] options = null;
            Assert.Equal(0, prop.GetOption(1003, ref options));
            Assert.Equal(new[] { 0, 1, 2 }, options);
            Assert.Equal(0, prop.CheckValue(1003, 2));
            Assert.NotEqual(0, prop.CheckValue(1003, 3));
            Assert.Equal("パスワード認証", prop.GetString(1003, 1));

            // 1008 comes with the fourth generation: the third doesn't know it
            Assert.Equal(0, prop.SetValue(1008, 0, 1));
            RecProperties older = new RecPropertiesNx2V22x();
            Assert.Equal(RecProperties.RET_NO_KEY, older.SetValue(1008, 0, 1));
            Assert.Equal(0, older.SetValue(1003, 0, 1));
        }

        [Fact]
        public void CheckValueExUsesTheTextPropertyRange()
        {
            // 1027 extra alarm message id: 0 to 255, at most 3 characters (eighth generation)
            RecProperties prop = new RecPropertiesNx4V40x();
            Assert.Equal(0, prop.CheckValueEx(1027, 255));
            Assert.NotEqual(0, prop.CheckValueEx(1027, 256));
            Assert.NotEqual(0, prop.CheckValueEx(1027, "1000"));
            Assert.Equal(0, prop.CheckValueEx(1027, "12"));
        }

        [Fact]
        public void OptionsFollowTheCameraCount()
        {
            // start monitor (669) offers cameras 1..count; a camera past the count fails the check
            RecProperties prop = new RecPropertiesNx3V10x();
            Assert.Equal(0, prop.SetValue(853, 4));
            Assert.Equal(0, prop.CheckValue(669, 4));
            Assert.NotEqual(0, prop.CheckValue(669, 5));
        }
    }
}
