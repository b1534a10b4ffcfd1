/*
 * Each setting is kept as one object, serialized with BinaryFormatter into the T_MSETTING_STORE
 * row for its key. Read deserializes that object and Save serializes one and writes it with insert
 * or replace. The list methods (Put, Add, both Remove overloads, RemoveItem, Replace, ItemsOf) go
 * through Items, which turns whatever is stored into a List<object>; they edit that list in memory
 * and Save writes the whole list back. Items are matched by an int identifier found by reflection,
 * so the read and the write of a list edit are two separate ExecTransCommand calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Settings of the ASDB service that have no table of their own: each is one serialized model (or list of
    /// models) in T_MSETTING_STORE of asdb.db, under the name of the class and the setting.
    /// </summary>
    public static class SettingStore
    {
        /// <summary>
        /// Returns the deserialized object stored under key, or null when no row matches or the
        /// query gives no reader. The lambda assigns the captured local because the value has to
        /// leave the ExecTransCommand callback.
        /// </summary>
        private static object Read(string key)
        {
            object value = null;
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("select STORE_VALUE from T_MSETTING_STORE where STORE_KEY = @key");
                command.Parameters.AddWithValue("@key", key);
                using (SQLiteDataReader reader = conn.ExecQuery(command))
                {
                    if (reader != null && reader.Read())
                    {
                        // STORE_VALUE is read as the byte array Save writes. BinaryFormatter
                        // rebuilds the whole object graph, so the stored type must still be
                        // loadable in a compatible form.
                        using (MemoryStream ms = new MemoryStream((byte[])reader[0]))
                        {
                            value = new BinaryFormatter().Deserialize(ms);
                        }
                    }
                }
            });
            return value;
        }

        /// <summary>保存されている値を value に読み込む（無ければ value はそのまま、false）</summary>
        public static bool Load<T>(string key, ref T value)
        {
            object stored = Read(key);
            if (stored == null) return false;
            // An exact type match wins: a stored AlarmSettingModel loads straight into a ref
            // AlarmSettingModel, and a stored boxed int loads into a ref int.
            if (stored is T)
            {
                value = (T)stored;
                return true;
            }
            // A list of single items put one by one, read back as the caller's collection type.
            if (stored is IList && typeof(IList).IsAssignableFrom(typeof(T)))
            {
                // T must be a concrete list type with a public parameterless constructor. For
                // example, a stored List<object> of two items loaded as List<M> is rebuilt item by
                // item, and an item that is not an M makes the typed Add throw.
                IList list = (IList)Activator.CreateInstance(typeof(T));
                foreach (object item in (IList)stored) list.Add(item);
                value = (T)list;
                return true;
            }
            // Any other mismatch, such as a single object asked for as a list, leaves value
            // untouched and returns false.
            return false;
        }

        /// <summary>値を保存する（同じ名前の値は置き換える）</summary>
        public static void Save(string key, object value)
        {
            // Serialization runs before the transaction starts, so a value that cannot be
            // serialized throws here and nothing is written.
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                data = ms.ToArray();
            }
            // Each Save is its own ExecTransCommand call. The list methods call it after reading
            // with Items, so the read and the write are separate calls.
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("insert or replace into T_MSETTING_STORE (STORE_KEY, STORE_VALUE) values (@key, @value)");
                command.Parameters.AddWithValue("@key", key);
                command.Parameters.AddWithValue("@value", data);
                conn.ExecCommand(command);
            });
        }

        /// <summary>一覧の項目を追加する。識別子（…Seq / …Id / …ID）が同じ項目は置き換える</summary>
        public static void Put(string key, object item)
        {
            List<object> list = Items(key);
            // Example: the list holds ids 1 and 2. Putting an item with id 2 replaces index 1 in
            // place, while an item with id 5, or one with no identifier, is appended.
            int index = list.FindIndex(o => SameId(o, item));
            if (index >= 0) list[index] = item; else list.Add(item);
            // The whole list is written back, so a key that held a single object holds a list
            // after the first Put.
            Save(key, list);
        }

        /// <summary>一覧に新しい項目を加える。識別子が 0 なら登録済みの最大値 + 1 を振る</summary>
        public static void Add(string key, object item)
        {
            // Only a writable int property can be assigned here. An item whose identifier is a
            // field, or is already nonzero, goes to Put unchanged.
            PropertyInfo idProperty = IdProperty(item);
            if (idProperty != null && (int)idProperty.GetValue(item, null) == 0)
            {
                int max = 0;
                // Example: stored ids 3 and 7 give the new item 8. An empty or missing list gives
                // 1, and items without an identifier count as 0.
                foreach (object o in Items(key)) max = Math.Max(max, Id(o) ?? 0);
                idProperty.SetValue(item, max + 1, null);
            }
            // Put then replaces any item with the same identifier, so a nonzero id passed in
            // overwrites the matching stored item.
            Put(key, item);
        }

        /// <summary>値を削除する</summary>
        public static void Remove(string key)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("delete from T_MSETTING_STORE where STORE_KEY = @key");
                command.Parameters.AddWithValue("@key", key);
                conn.ExecCommand(command);
            });
        }

        /// <summary>識別子が ids に含まれる項目を一覧から削除する</summary>
        public static void Remove(string key, IEnumerable<int> ids)
        {
            // The ids are copied once, so the caller's sequence is enumerated a single time rather
            // than once per item.
            List<int> idList = new List<int>(ids);
            List<object> list = Items(key);
            // Items without an identifier never match and stay in the list.
            list.RemoveAll(o => { int? id = Id(o); return id.HasValue && idList.Contains(id.Value); });
            Save(key, list);
        }

        /// <summary>item と識別子が同じ項目を一覧から削除する</summary>
        public static void RemoveItem(string key, object item)
        {
            List<object> list = Items(key);
            list.RemoveAll(o => SameId(o, item));
            Save(key, list);
        }

        /// <summary>一覧のうち items と識別子（カメラ ID など）が同じ項目を items で置き換える</summary>
        public static void Replace(string key, IEnumerable items)
        {
            List<object> list = Items(key), added = new List<object>();
            foreach (object o in items) added.Add(o);
            // Example: list ids 1, 2, 3 and new item ids 2, 4 give 1, 3, 2, 4. Matched items are
            // dropped and every new item goes to the end, so replaced items change position.
            list.RemoveAll(o => added.Exists(a => SameId(o, a)));
            list.AddRange(added);
            Save(key, list);
        }

        /// <summary>一覧のうち識別子が id の項目</summary>
        public static List<T> ItemsOf<T>(string key, int id)
        {
            // The int? comparison is false for items without an identifier. The (T) cast throws
            // InvalidCastException if a matching item is of another type.
            return Items(key).FindAll(o => Id(o) == id).ConvertAll(o => (T)o);
        }

        /// <summary>
        /// Flattens whatever is stored: a list gives its items, a single object gives a one-item
        /// list, and a missing key gives an empty list, so every list method works on all three.
        /// </summary>
        private static List<object> Items(string key)
        {
            object stored = Read(key);
            List<object> list = new List<object>();
            if (stored is IList) foreach (object o in (IList)stored) list.Add(o);
            else if (stored != null) list.Add(stored);
            return list;
        }

        /// <summary>
        /// Two items that both lack an identifier do not count as the same, so Put appends such
        /// items and RemoveItem never removes them.
        /// </summary>
        private static bool SameId(object a, object b)
        {
            int? ia = Id(a), ib = Id(b);
            return ia.HasValue && ia == ib;
        }

        /// <summary>
        /// Looks at public properties only. The first one that is an int, can be written and has a
        /// name ending in Seq, Id or ID is taken, so a type with several such properties is matched
        /// on whichever GetProperties yields first.
        /// </summary>
        private static PropertyInfo IdProperty(object o)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties())
            {
                if (p.PropertyType == typeof(int) && p.CanWrite && (p.Name.EndsWith("Seq") || p.Name.EndsWith("Id") || p.Name.EndsWith("ID")))
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Properties are tried before public fields. An identifier that exists only as a field is
        /// readable here, but Add cannot assign it.
        /// </summary>
        private static int? Id(object o)
        {
            if (o == null) return null;
            PropertyInfo idProperty = IdProperty(o);
            if (idProperty != null) return (int)idProperty.GetValue(o, null);
            foreach (FieldInfo f in o.GetType().GetFields())
            {
                if (f.FieldType == typeof(int) && (f.Name.EndsWith("Seq") || f.Name.EndsWith("Id") || f.Name.EndsWith("ID")))
                    return (int)f.GetValue(o);
            }
            return null;
        }
    }
}
