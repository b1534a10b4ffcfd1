/*
 * Saves the current object's settings as T_MREGISTRY rows of property name and value, on the
 * connection that the caller's transaction passes in.
 */
using System.Data.SQLite;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 表示設定（レジストリ設定）を T_MREGISTRY に保存する（設定値は RegistrySetting のもの）
    /// </summary>
    public class SqlMaintenance : RegistrySetting
    {
        /// <summary>各設定を名前と値の行として置き換え保存する（ExecTransCommand のコールバック）</summary>
        public void InsertRegistryTableExecTrans(SQLiteDBConnection connection)
        {
            // GetType gives the runtime type, so public properties from RegistrySetting and from
            // any subclass are all written, one statement each.
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                SQLiteCommand command = new SQLiteCommand("insert or replace into T_MREGISTRY (REG_NAME, REG_VALUE) values (@name, @value)");
                command.Parameters.AddWithValue("@name", property.Name);
                command.Parameters.AddWithValue("@value", property.GetValue(this, null));
                connection.ExecCommand(command);
            }
        }
    }
}
