/*
 * Converts a recorder's settings to and from a fixed-size binary file whose layout comes from each
 * subclass's item table. A subclass supplies ModelName and CreateItems. The table is cached, and
 * its order fixes both where each value sits and the expected file length. Loading checks open,
 * size and header in that order, then reads each value into RecProperties.SetValue and can also
 * list it as a RecStructData row. Saving builds the whole image in memory through
 * RecProperties.GetValue and writes the file only when every value was read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// レコーダー設定ファイル（.bin）の読み書き。
    /// 形式：機種名（ASCII 16 バイト、0 詰め）、項目数（int32）、データ長（int32）の後に、
    /// 機種の項目表（CreateItems）の順で各項目の値を固定長で並べる（整数は int32、リトルエンディアン）。
    /// 値は RecProperties の SetValue/GetValue を通して受け渡す。
    /// </summary>
    public abstract class DataFileCtrl
    {
        protected const int MODEL_NAME_LEN = 16;
        /// <summary>
        /// The header is 16 + 4 + 4 = 24 bytes: model name, item count and data length.
        /// </summary>
        protected const int HEADER_LEN = MODEL_NAME_LEN + 4 + 4;

        /// <summary>項目の値の型</summary>
        protected enum ItemType
        {
            Int,
            Bytes,
            String,
        }

        /// <summary>項目表の 1 行：設定キー、型、添字の数（0 は添字なし）、1 値のバイト数</summary>
        protected class DataItem
        {
            public int Key;
            public ItemType Type;
            /// <summary>
            /// A count of 0 means that dimension is absent; Values and the read and write loops
            /// treat it as 1.
            /// </summary>
            public int Count1;
            public int Count2;
            public int Size;
            /// <summary>一覧（BinaryConvert）に出す名前の文言 ID（上の階層から最大 4 つ）</summary>
            public int[] Words = new int[0];
            /// <summary>一覧に出す添字 1・2 の書式（RetValErr.eFieldFormat）</summary>
            public int Format1;
            public int Format2;

            public DataItem(int key, ItemType type, int count1, int count2, int size)
            {
                Key = key;
                Type = type;
                Count1 = count1;
                Count2 = count2;
                Size = size;
            }

            /// <summary>
            /// Number of values stored for the item: Count1 3 with Count2 0 stores 3 values, and
            /// Count1 2 with Count2 4 stores 8.
            /// </summary>
            public int Values
            {
                get { return Math.Max(Count1, 1) * Math.Max(Count2, 1); }
            }

            /// <summary>名前の文言 ID（level 段目、ないときは -1）</summary>
            public int Word(int level)
            {
                // Words may hold fewer than four ids; missing levels read as -1.
                return (level < Words.Length) ? Words[level] : -1;
            }
        }

        /// <summary>
        /// Holds the first non-null result of CreateItems, which Items then returns.
        /// </summary>
        private List<DataItem> m_items;

        /// <summary>ファイルの先頭に書く機種名</summary>
        public abstract string ModelName { get; }

        /// <summary>機種の項目表</summary>
        protected abstract List<DataItem> CreateItems();

        protected List<DataItem> Items
        {
            get { return m_items ?? (m_items = CreateItems()); }
        }

        /// <summary>このファイル形式のバイト数</summary>
        public int FileLength
        {
            get
            {
                // Example: one int item (1 × 4 bytes) plus a 4-by-2 item of 6-byte values (8 × 6
                // bytes) gives 24 + 4 + 48 = 76 bytes.
                int len = HEADER_LEN;
                foreach (DataItem item in Items)
                {
                    len += item.Values * item.Size;
                }
                return len;
            }
        }

        /// <summary>設定ファイルを読んで prop に設定する（fileKind 1 = 設定ファイル全体）。</summary>
        public virtual bool Load(int fileKind, string path, RecProperties prop)
        {
            // Passing no list fills only prop; every detail code other than OK becomes false.
            return LoadDetail(fileKind, path, prop, null) == RetValErr.eErrDetails.OK;
        }

        /// <summary>prop の値を設定ファイルに書く。</summary>
        public virtual bool Save(int fileKind, string path, RecProperties prop)
        {
            // Builds the image before touching the file, so a value that cannot be read leaves any
            // existing file unchanged.
            byte[] data = Serialize(prop);
            if (data == null)
            {
                return false;
            }
            try
            {
                File.WriteAllBytes(path, data);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Write failures of these two kinds become false; other exception types reach the
                // caller.
                return false;
            }
            return true;
        }

        /// <summary>prop の値をファイルの形式に並べる。読めない項目があれば null。</summary>
        protected byte[] Serialize(RecProperties prop)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                byte[] name = new byte[MODEL_NAME_LEN];
                // The name is cut to 16 bytes and the remaining bytes stay zero, which LoadDetail
                // trims off again.
                Encoding.ASCII.GetBytes(ModelName, 0, Math.Min(ModelName.Length, MODEL_NAME_LEN), name, 0);
                writer.Write(name);
                writer.Write(Items.Count);
                // Writes the data length as FileLength minus the header, the same value LoadDetail
                // compares against.
                writer.Write(FileLength - HEADER_LEN);
                foreach (DataItem item in Items)
                {
                    // i runs over Count1 on the outside and j over Count2 on the inside, so a 2 ×
                    // 3 item is stored as (0,0), (0,1), (0,2), (1,0) and so on; LoadDetail reads
                    // in the same order.
                    for (int i = 0; i < Math.Max(item.Count1, 1); i++)
                    {
                        for (int j = 0; j < Math.Max(item.Count2, 1); j++)
                        {
                            if (!WriteValue(writer, item, i, j, prop))
                            {
                                // Stops at the first value that cannot be read, and no partial
                                // image is returned.
                                return null;
                            }
                        }
                    }
                }
                writer.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 設定ファイルを読む。prop が null でなければ値を設定し、list が null でなければ項目を並べる。
        /// </summary>
        protected internal RetValErr.eErrDetails LoadDetail(int fileKind, string path, RecProperties prop, List<RecStructData> list)
        {
            byte[] data;
            try
            {
                // The whole file is read into memory. These failure kinds become ErrFileOpen; any
                // other exception reaches the caller.
                data = File.ReadAllBytes(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                return RetValErr.eErrDetails.ErrFileOpen;
            }
            // Checking the size before parsing means every later read stays inside the buffer.
            if (data.Length != FileLength)
            {
                return RetValErr.eErrDetails.ErrFileSize;
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                // Trailing zero padding is trimmed before the name is compared with ModelName.
                string name = Encoding.ASCII.GetString(reader.ReadBytes(MODEL_NAME_LEN)).TrimEnd('\0');
                int count = reader.ReadInt32();
                int length = reader.ReadInt32();
                // All three header fields must match the current table, so a file whose total size
                // matches but whose item count differs still gives ErrModel.
                if (name != ModelName || count != Items.Count || length != data.Length - HEADER_LEN)
                {
                    return RetValErr.eErrDetails.ErrModel;
                }
                foreach (DataItem item in Items)
                {
                    for (int i = 0; i < Math.Max(item.Count1, 1); i++)
                    {
                        for (int j = 0; j < Math.Max(item.Count2, 1); j++)
                        {
                            // The first value that prop rejects stops the load with
                            // ErrInvalidValue; values already set on prop stay set.
                            if (!ReadValue(reader, item, i, j, prop, list))
                            {
                                return RetValErr.eErrDetails.ErrInvalidValue;
                            }
                        }
                    }
                }
            }
            return RetValErr.eErrDetails.OK;
        }

        private static bool ReadValue(BinaryReader reader, DataItem item, int i, int j, RecProperties prop, List<RecStructData> list)
        {
            // Starts as AC_OK, so when prop is null every value counts as accepted.
            int ret = AC.AC_OK;
            string text;
            switch (item.Type)
            {
                case ItemType.Int:
                    // Always reads 4 bytes, while FileLength counts item.Size bytes, so Int items
                    // need a Size of 4 for the length check and the reads to line up.
                    int iValue = reader.ReadInt32();
                    text = iValue.ToString();
                    if (prop != null)
                    {
                        // Chooses the SetValue overload by dimension: two indexes when Count2 is
                        // set, one when only Count1 is set, none otherwise.
                        ret = (item.Count2 > 0) ? prop.SetValue(item.Key, i, j, iValue)
                            : (item.Count1 > 0) ? prop.SetValue(item.Key, i, iValue)
                            : prop.SetValue(item.Key, iValue);
                    }
                    break;
                case ItemType.Bytes:
                    byte[] bValue = reader.ReadBytes(item.Size);
                    text = string.Join(".", Array.ConvertAll(bValue, b => b.ToString()));
                    if (prop != null)
                    {
                        // Byte and string values are addressed by at most one index, i.
                        ret = (item.Count1 > 0) ? prop.SetValue(item.Key, i, bValue) : prop.SetValue(item.Key, bValue);
                    }
                    break;
                default:
                    // Strings are decoded as UTF-8 and lose their trailing zero padding.
                    text = Encoding.UTF8.GetString(reader.ReadBytes(item.Size)).TrimEnd('\0');
                    if (prop != null)
                    {
                        ret = (item.Count1 > 0) ? prop.SetValue(item.Key, i, text) : prop.SetValue(item.Key, text);
                    }
                    break;
            }
            if (list != null)
            {
                // The row is added even when SetValue failed, so on ErrInvalidValue the list ends
                // with the rejected value. StrName holds the numeric key as text, and an index of
                // -1 marks an absent dimension.
                list.Add(new RecStructData
                {
                    Id1 = item.Word(0),
                    Id2 = item.Word(1),
                    Id3 = item.Word(2),
                    Id4 = item.Word(3),
                    Format1 = item.Format1,
                    Format2 = item.Format2,
                    StrName = item.Key.ToString(),
                    Index1 = (item.Count1 > 0) ? i : -1,
                    Index2 = (item.Count2 > 0) ? j : -1,
                    Val = text,
                });
            }
            return ret == AC.AC_OK;
        }

        private static bool WriteValue(BinaryWriter writer, DataItem item, int i, int j, RecProperties prop)
        {
            int ret;
            switch (item.Type)
            {
                case ItemType.Int:
                    // iValue starts at 0 and is written whatever GetValue returns; if the call
                    // failed, Serialize discards the image.
                    int iValue = 0;
                    ret = (item.Count2 > 0) ? prop.GetValue(item.Key, i, j, ref iValue)
                        : (item.Count1 > 0) ? prop.GetValue(item.Key, i, ref iValue)
                        : prop.GetValue(item.Key, ref iValue);
                    writer.Write(iValue);
                    break;
                case ItemType.Bytes:
                    byte[] bValue = null;
                    ret = (item.Count1 > 0) ? prop.GetValue(item.Key, i, ref bValue) : prop.GetValue(item.Key, ref bValue);
                    // Fit pads or cuts to item.Size so each value keeps its fixed width and later
                    // values stay at their expected offsets.
                    writer.Write(Fit(bValue, item.Size));
                    break;
                default:
                    string text = null;
                    ret = (item.Count1 > 0) ? prop.GetValue(item.Key, i, ref text) : prop.GetValue(item.Key, ref text);
                    // Null text writes Size zero bytes. Cutting to Size can split a multi-byte
                    // UTF-8 character.
                    writer.Write(Fit(Encoding.UTF8.GetBytes(text ?? string.Empty), item.Size));
                    break;
            }
            return ret == AC.AC_OK;
        }

        // 固定長に合わせる（足りなければ 0 詰め、長ければ切る）
        private static byte[] Fit(byte[] value, int size)
        {
            byte[] buf = new byte[size];
            if (value != null)
            {
                // A 3-byte value in a 6-byte slot gives the 3 bytes followed by 3 zeros; an 8-byte
                // value keeps only its first 6 bytes.
                Array.Copy(value, buf, Math.Min(value.Length, size));
            }
            return buf;
        }
    }
}
