using System;
using System.Data;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// ログオンユーザのアカウント情報（型付きDataSet）：機器ごとのアクセスレベルとログイン情報
    /// </summary>
    [Serializable]
    public class AccountDataSet : DataSet
    {
        public AccountDataSet()
        {
            DataSetName = "AccountDataSet";
            Tables.Add(new T_MEQUIP_ACC_LEVELDataTable());
        }

        protected AccountDataSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>機器アクセスレベル</summary>
        public T_MEQUIP_ACC_LEVELDataTable T_MEQUIP_ACC_LEVEL
        {
            get { return (T_MEQUIP_ACC_LEVELDataTable)Tables["T_MEQUIP_ACC_LEVEL"]; }
        }

        /// <summary>機器アクセスレベル表（T_MEQUIP_ACC_LEVEL と同じ列）</summary>
        [Serializable]
        public class T_MEQUIP_ACC_LEVELDataTable : DataTable
        {
            public T_MEQUIP_ACC_LEVELDataTable() : base("T_MEQUIP_ACC_LEVEL")
            {
                Columns.Add("USER_SEQ", typeof(int));
                Columns.Add("EQUIPMENT_ID", typeof(int));
                Columns.Add("ACC_LEVEL", typeof(int));
                Columns.Add("EQUIPMENT_LOG_ID", typeof(string));
                Columns.Add("EQUIPMENT_LOG_PASS", typeof(string));
            }

            protected T_MEQUIP_ACC_LEVELDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            protected override Type GetRowType()
            {
                return typeof(T_MEQUIP_ACC_LEVELRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T_MEQUIP_ACC_LEVELRow(builder);
            }
        }

        /// <summary>機器アクセスレベル表の行</summary>
        public class T_MEQUIP_ACC_LEVELRow : DataRow
        {
            internal T_MEQUIP_ACC_LEVELRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int USER_SEQ { get { return (int)this["USER_SEQ"]; } set { this["USER_SEQ"] = value; } }
            public int EQUIPMENT_ID { get { return (int)this["EQUIPMENT_ID"]; } set { this["EQUIPMENT_ID"] = value; } }
            public int ACC_LEVEL { get { return (int)this["ACC_LEVEL"]; } set { this["ACC_LEVEL"] = value; } }
            public string EQUIPMENT_LOG_ID { get { return this["EQUIPMENT_LOG_ID"] as string; } set { this["EQUIPMENT_LOG_ID"] = value; } }
            public string EQUIPMENT_LOG_PASS { get { return this["EQUIPMENT_LOG_PASS"] as string; } set { this["EQUIPMENT_LOG_PASS"] = value; } }
        }
    }

    /// <summary>
    /// アカウント情報の提供元
    /// </summary>
    public interface IAccountDataProvider
    {
        bool LoadDataRemote();
        bool LoadData();
        AccountDataSet AccountData { get; }
    }
}
