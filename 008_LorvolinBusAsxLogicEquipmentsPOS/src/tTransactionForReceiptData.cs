/*
 * Maps a narrow view of dbo.tTransaction for LINQ to SQL, exposing only the identity key and the
 * full receipt text. A setter that changes a value raises PropertyChanging before the write and
 * PropertyChanged after it, so change tracking can see the edit.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    [Table(Name="dbo.tTransaction")]
    public class tTransactionForReceiptData : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed to every PropertyChanging
        /// event, so handlers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region プライベート変数

        private int _InternalTransactionID;

        private string _CompleteReceiptData;

        #endregion

        public tTransactionForReceiptData()
        {
        }

        /// <summary>
        /// The key comes from the database IDENTITY. With AutoSync.OnInsert, the generated value is
        /// copied back into the object after an insert.
        /// </summary>
        [Column(Storage="_InternalTransactionID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int InternalTransactionID
        {
            get
            {
                return this._InternalTransactionID;
            }
            set
            {
                // Assigning the current value returns at once and raises neither event.
                if ((this._InternalTransactionID != value))
                {
                    this.SendPropertyChanging();
                    this._InternalTransactionID = value;
                    this.SendPropertyChanged("InternalTransactionID");
                }
            }
        }
        
        [Column(Storage = "_CompleteReceiptData", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string CompleteReceiptData
        {
            get
            {
                return this._CompleteReceiptData;
            }
            set
            {
                if ((this._CompleteReceiptData != value))
                {
                    this.SendPropertyChanging();
                    this._CompleteReceiptData = value;
                    this.SendPropertyChanged("CompleteReceiptData");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // Raising with no subscribers does nothing, because the handler is checked for null
            // first.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new argument object carrying the property name is created for each change.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
