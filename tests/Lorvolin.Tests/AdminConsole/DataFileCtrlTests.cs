/*
 * Round-trips settings through the binary data-file classes. Values set on a property table are
 * saved to a temporary file, loaded into a fresh table, changed, saved again, and the file is also
 * read as a raw list of items. A second test saves one model's file and checks that other models'
 * loaders refuse it. Each test deletes its temporary file in finally.
 */
using System.Collections.Generic;
using System.IO;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Xunit;

namespace Lorvolin.Tests.AdminConsole
{
    public class DataFileCtrlTests
    {
        /// <summary>
        /// xunit builds a new instance for each test, so LoadWords runs before every test.
        /// </summary>
        public DataFileCtrlTests()
        {
            AdminConsoleTestData.LoadWords();
        }

        [Fact]
        public void SettingsFileLoadChangeSaveAndLoadBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                // One DataFileCtrl instance does every save and load here, and it is always paired
                // with the property table class of the same model.
                DataFileCtrl file = new DataFileNx40v43x();
                RecProperties prop = new RecPropertiesNx4V43x();
                prop.SetValue(1003, 100, 2);
                prop.SetValue(1026, 1, "Gate");
                prop.SetValue(1005, 0, new byte[] { 10, 0, 0, 1 });
                Assert.True(file.Save(1, path, prop));
                // After Save returns true, the file on disk must be exactly FileLength bytes; the
                // refusal test below relies on that size.
                Assert.Equal(file.FileLength, new FileInfo(path).Length);

                RecProperties loaded = new RecPropertiesNx4V43x();
                Assert.True(file.Load(1, path, loaded));
                int value = 0;
                // GetValue fills its ref argument, and the int, string and byte array overloads
                // read back each of the three kinds of value set above.
                loaded.GetValue(1003, 100, ref value);
                Assert.Equal(2, value);
                string name = null;
                loaded.GetValue(1026, 1, ref name);
                Assert.Equal("Gate", name);
                byte[] ip = null;
                loaded.GetValue(1005, 0, ref ip);
                Assert.Equal(new byte[] { 10, 0, 0, 1 }, ip);

                // change one value, save, and read it back
                loaded.SetValue(1003, 100, 0);
                // Saving the loaded table to the same path overwrites the earlier file, so the
                // next load must see 0.
                Assert.True(file.Save(1, path, loaded));
                RecProperties again = new RecPropertiesNx4V43x();
                Assert.True(file.Load(1, path, again));
                again.GetValue(1003, 100, ref value);
                Assert.Equal(0, value);

                List<RecStructData> items;
                // LoadBinNx4 reads the file as raw items without a property table and returns an
                // eErrDetails code as int; each item carries its key as StrName and its value as
                // text.
                Assert.Equal((int)RetValErr.eErrDetails.OK, new DataFileNx40v43x().LoadBinNx4(path, out items, "NX400"));
                Assert.Contains(items, d => d.StrName == "1026" && d.Index1 == 1 && d.Val == "Gate");
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AnotherModelsFileIsRefused()
        {
            string path = Path.GetTempFileName();
            try
            {
                Assert.True(new DataFileNx30v43x().Save(1, path, new RecPropertiesNx3V43x()));
                // The Nx20 loader refuses an Nx30 file by returning false rather than throwing.
                Assert.False(new DataFileNx20v43x().Load(1, path, new RecPropertiesNx2V43x()));
                List<RecStructData> items;
                // The NX400 raw reader reports the same mismatch as a file size error.
                Assert.Equal((int)RetValErr.eErrDetails.ErrFileSize, new DataFileNx40v43x().LoadBinNx4(path, out items, "NX400"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
