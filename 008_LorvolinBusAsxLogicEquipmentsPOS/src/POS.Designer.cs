namespace Lorvolin.Bus.Asx.Logic.Equipments.POS {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TRANSACTIONDB")]
    public partial class POSDataContext : System.Data.Linq.DataContext
    {
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

          public POSDataContext() :
              base(global::Lorvolin.Bus.Asx.Logic.Equipments.POS.Properties.Settings.Default.TRANSACTIONDBConnectionString, mappingSource)
          {
          }
        
        public POSDataContext(string connection) : 
                base(connection, mappingSource)
        {
        }
        
        public POSDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource)
        {
        }
        
        public POSDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }
        
        public POSDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }
        
        public System.Data.Linq.Table<tDepartment> tDepartment
        {
            get
            {
                return this.GetTable<tDepartment>();
            }
        }
        
        public System.Data.Linq.Table<tTransactionType> tTransactionType
        {
            get
            {
                return this.GetTable<tTransactionType>();
            }
        }
        
        public System.Data.Linq.Table<tHealthState> tHealthState
        {
            get
            {
                return this.GetTable<tHealthState>();
            }
        }
        
        public System.Data.Linq.Table<tItemList> tItemList
        {
            get
            {
                return this.GetTable<tItemList>();
            }
        }
        
        public System.Data.Linq.Table<tNote> tNote
        {
            get
            {
                return this.GetTable<tNote>();
            }
        }
        
        public System.Data.Linq.Table<tPosTerminal> tPosTerminal
        {
            get
            {
                return this.GetTable<tPosTerminal>();
            }
        }
        
        public System.Data.Linq.Table<tProduct> tProduct
        {
            get
            {
                return this.GetTable<tProduct>();
            }
        }
        
        public System.Data.Linq.Table<tRegisteredUser> tRegisteredUser
        {
            get
            {
                return this.GetTable<tRegisteredUser>();
            }
        }
        
        public System.Data.Linq.Table<tSearchCondition> tSearchCondition
        {
            get
            {
                return this.GetTable<tSearchCondition>();
            }
        }
        
        public System.Data.Linq.Table<tSearchConditionItem> tSearchConditionItem
        {
            get
            {
                return this.GetTable<tSearchConditionItem>();
            }
        }
        
        public System.Data.Linq.Table<tSettings> tSettings
        {
            get
            {
                return this.GetTable<tSettings>();
            }
        }
        
        public System.Data.Linq.Table<tTenderType> tTenderType
        {
            get
            {
                return this.GetTable<tTenderType>();
            }
        }
        
        public System.Data.Linq.Table<tTransaction> tTransaction
        {
            get
            {
                return this.GetTable<tTransaction>();
            }
        }
        
        public System.Data.Linq.Table<tTransactionDBServerInformation> tTransactionDBServerInformation
        {
            get
            {
                return this.GetTable<tTransactionDBServerInformation>();
            }
        }
        
        public System.Data.Linq.Table<tTransactionForReceiptData> tTransactionForReceiptData
        {
            get
            {
                return this.GetTable<tTransactionForReceiptData>();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tDepartment")]
    public partial class tDepartment : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _ItemID;
        
        private int _ListOfOrder;
        
        private string _Department;
        
        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnItemIDChanging(string value);
        partial void OnItemIDChanged();
        partial void OnListOfOrderChanging(int value);
        partial void OnListOfOrderChanged();
        partial void OnDepartmentChanging(string value);
        partial void OnDepartmentChanged();
        #endregion
        
        public tDepartment()
        {
            OnCreated();
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if ((this._ItemID != value))
                {
                    this.OnItemIDChanging(value);
                    this.SendPropertyChanging();
                    this._ItemID = value;
                    this.SendPropertyChanged("ItemID");
                    this.OnItemIDChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListOfOrder", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int ListOfOrder
        {
            get
            {
                return this._ListOfOrder;
            }
            set
            {
                if ((this._ListOfOrder != value))
                {
                    this.OnListOfOrderChanging(value);
                    this.SendPropertyChanging();
                    this._ListOfOrder = value;
                    this.SendPropertyChanged("ListOfOrder");
                    this.OnListOfOrderChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Department", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string Department
        {
            get
            {
                return this._Department;
            }
            set
            {
                if ((this._Department != value))
                {
                    this.OnDepartmentChanging(value);
                    this.SendPropertyChanging();
                    this._Department = value;
                    this.SendPropertyChanged("Department");
                    this.OnDepartmentChanged();
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tTransactionType")]
    public partial class tTransactionType : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ListOfOrder;
        
        private string _TransactionType;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnListOfOrderChanging(int value);
        partial void OnListOfOrderChanged();
        partial void OnTransactionTypeChanging(string value);
        partial void OnTransactionTypeChanged();
        #endregion

        public tTransactionType()
        {
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ListOfOrder", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ListOfOrder
        {
            get
            {
                return this._ListOfOrder;
            }
            set
            {
                if ((this._ListOfOrder != value))
                {
                    this.OnListOfOrderChanging(value);
                    this.SendPropertyChanging();
                    this._ListOfOrder = value;
                    this.SendPropertyChanged("ListOfOrder");
                    this.OnListOfOrderChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionType", DbType="NVarChar(50)")]
        public string TransactionType
        {
            get
            {
                return this._TransactionType;
            }
            set
            {
                if ((this._TransactionType != value))
                {
                    this.OnTransactionTypeChanging(value);
                    this.SendPropertyChanging();
                    this._TransactionType = value;
                    this.SendPropertyChanged("TransactionType");
                    this.OnTransactionTypeChanged();
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tHealthState")]
    public partial class tHealthState
    {
        
        private System.DateTime _UpdateDateTime;
        
        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnUpdateDateTimeChanging(System.DateTime value);
        partial void OnUpdateDateTimeChanged();
        #endregion
        
        public tHealthState()
        {
            OnCreated();
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDateTime", DbType="DateTime NOT NULL")]
        public System.DateTime UpdateDateTime
        {
            get
            {
                return this._UpdateDateTime;
            }
            set
            {
                if ((this._UpdateDateTime != value))
                {
                    this.OnUpdateDateTimeChanging(value);
                    this._UpdateDateTime = value;
                    this.OnUpdateDateTimeChanged();
                }
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tItemList")]
    public partial class tItemList : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ItemTransactionID;

        private int _InternalTransactionID;
        
        private string _ProductCode;
        
        private string _ProductDescription;
        
        private decimal _UnitPrice;
        
        private int _Quantity;
        
        private System.Nullable<decimal> _Amount;
        
        private System.Nullable<decimal> _Weight;
        
        private bool _PriceInquiry;
        
        private bool _Void;
        
        private bool _StaffPurchase;

        private bool _Refund;

        private bool _TrainingMode;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnItemTransactionIDChanging(int value);
        partial void OnItemTransactionIDChanged();
        partial void OnInternalTransactionIDChanging(int value);
        partial void OnInternalTransactionIDChanged();
        partial void OnProductCodeChanging(string value);
        partial void OnProductCodeChanged();
        partial void OnProductDescriptionChanging(string value);
        partial void OnProductDescriptionChanged();
        partial void OnUnitPriceChanging(decimal value);
        partial void OnUnitPriceChanged();
        partial void OnQuantityChanging(int value);
        partial void OnQuantityChanged();
        partial void OnAmountChanging(System.Nullable<decimal> value);
        partial void OnAmountChanged();
        partial void OnWeightChanging(System.Nullable<decimal> value);
        partial void OnWeightChanged();
        partial void OnPriceInquiryChanging(bool value);
        partial void OnPriceInquiryChanged();
        partial void OnVoidChanging(bool value);
        partial void OnVoidChanged();
        partial void OnStaffPurchaseChanging(bool value);
        partial void OnStaffPurchaseChanged();
        partial void OnRefundChanging(bool value);
        partial void OnRefundChanged();
        partial void OnTrainingModeChanging(bool value);
        partial void OnTrainingModeChanged();
        #endregion

        public tItemList()
        {
            OnCreated();
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemTransactionID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ItemTransactionID
        {
            get
            {
                return this._ItemTransactionID;
            }
            set
            {
                if ((this._ItemTransactionID != value))
                {
                    this.OnItemTransactionIDChanging(value);
                    this.SendPropertyChanging();
                    this._ItemTransactionID = value;
                    this.SendPropertyChanged("ItemTransactionID");
                    this.OnItemTransactionIDChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalTransactionID", DbType="Int NOT NULL")]
        public int InternalTransactionID
        {
            get
            {
                return this._InternalTransactionID;
            }
            set
            {
                if ((this._InternalTransactionID != value))
                {
                    this.OnInternalTransactionIDChanging(value);
                    this.SendPropertyChanging();
                    this._InternalTransactionID = value;
                    this.SendPropertyChanged("InternalTransactionID");
                    this.OnInternalTransactionIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string ProductCode
        {
            get
            {
                return this._ProductCode;
            }
            set
            {
                if ((this._ProductCode != value))
                {
                    this.OnProductCodeChanging(value);
                    this.SendPropertyChanging();
                    this._ProductCode = value;
                    this.SendPropertyChanged("ProductCode");
                    this.OnProductCodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription", DbType="NVarChar(255)")]
        public string ProductDescription
        {
            get
            {
                return this._ProductDescription;
            }
            set
            {
                if ((this._ProductDescription != value))
                {
                    this.OnProductDescriptionChanging(value);
                    this.SendPropertyChanging();
                    this._ProductDescription = value;
                    this.SendPropertyChanged("ProductDescription");
                    this.OnProductDescriptionChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Money NOT NULL")]
        public decimal UnitPrice
        {
            get
            {
                return this._UnitPrice;
            }
            set
            {
                if ((this._UnitPrice != value))
                {
                    this.OnUnitPriceChanging(value);
                    this.SendPropertyChanging();
                    this._UnitPrice = value;
                    this.SendPropertyChanged("UnitPrice");
                    this.OnUnitPriceChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Int NOT NULL")]
        public int Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                if ((this._Quantity != value))
                {
                    this.OnQuantityChanging(value);
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                    this.OnQuantityChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Money")]
        public System.Nullable<decimal> Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    this.OnAmountChanging(value);
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                    this.OnAmountChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Weight", DbType="Decimal(8,3)")]
        public System.Nullable<decimal> Weight
        {
            get
            {
                return this._Weight;
            }
            set
            {
                if ((this._Weight != value))
                {
                    this.OnWeightChanging(value);
                    this.SendPropertyChanging();
                    this._Weight = value;
                    this.SendPropertyChanged("Weight");
                    this.OnWeightChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceInquiry", DbType="Bit NOT NULL")]
        public bool PriceInquiry
        {
            get
            {
                return this._PriceInquiry;
            }
            set
            {
                if ((this._PriceInquiry != value))
                {
                    this.OnPriceInquiryChanging(value);
                    this.SendPropertyChanging();
                    this._PriceInquiry = value;
                    this.SendPropertyChanged("PriceInquiry");
                    this.OnPriceInquiryChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Void", DbType="Bit NOT NULL")]
        public bool Void
        {
            get
            {
                return this._Void;
            }
            set
            {
                if ((this._Void != value))
                {
                    this.OnVoidChanging(value);
                    this.SendPropertyChanging();
                    this._Void = value;
                    this.SendPropertyChanged("Void");
                    this.OnVoidChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StaffPurchase", DbType="Bit NOT NULL")]
        public bool StaffPurchase
        {
            get
            {
                return this._StaffPurchase;
            }
            set
            {
                if ((this._StaffPurchase != value))
                {
                    this.OnStaffPurchaseChanging(value);
                    this.SendPropertyChanging();
                    this._StaffPurchase = value;
                    this.SendPropertyChanged("StaffPurchase");
                    this.OnStaffPurchaseChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refund", DbType="Bit NOT NULL")]
        public bool Refund
        {
            get
            {
                return this._Refund;
            }
            set
            {
                if ((this._Refund != value))
                {
                    this.OnRefundChanging(value);
                    this.SendPropertyChanging();
                    this._Refund = value;
                    this.SendPropertyChanged("Refund");
                    this.OnRefundChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingMode", DbType="Bit NOT NULL")]
        public bool TrainingMode
        {
            get
            {
                return this._TrainingMode;
            }
            set
            {
                if ((this._TrainingMode != value))
                {
                    this.OnTrainingModeChanging(value);
                    this.SendPropertyChanging();
                    this._TrainingMode = value;
                    this.SendPropertyChanged("TrainingMode");
                    this.OnTrainingModeChanged();
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tNote")]
    public partial class tNote : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _InternalNoteID;
        
        private string _UserName;
        
        private int _InternalTransactionID;
        
        private string _Notes;
        
        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnInternalNoteIDChanging(int value);
        partial void OnInternalNoteIDChanged();
        partial void OnUserNameChanging(string value);
        partial void OnUserNameChanged();
        partial void OnInternalTransactionIDChanging(int value);
        partial void OnInternalTransactionIDChanged();
        partial void OnNotesChanging(string value);
        partial void OnNotesChanged();
        #endregion
        
        public tNote()
        {
            OnCreated();
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalNoteID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int InternalNoteID
        {
            get
            {
                return this._InternalNoteID;
            }
            set
            {
                if ((this._InternalNoteID != value))
                {
                    this.OnInternalNoteIDChanging(value);
                    this.SendPropertyChanging();
                    this._InternalNoteID = value;
                    this.SendPropertyChanged("InternalNoteID");
                    this.OnInternalNoteIDChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.OnUserNameChanging(value);
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                    this.OnUserNameChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalTransactionID", DbType="Int NOT NULL")]
        public int InternalTransactionID
        {
            get
            {
                return this._InternalTransactionID;
            }
            set
            {
                if ((this._InternalTransactionID != value))
                {
                    this.OnInternalTransactionIDChanging(value);
                    this.SendPropertyChanging();
                    this._InternalTransactionID = value;
                    this.SendPropertyChanged("InternalTransactionID");
                    this.OnInternalTransactionIDChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(800)")]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                if ((this._Notes != value))
                {
                    this.OnNotesChanging(value);
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                    this.OnNotesChanged();
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tPosTerminal")]
    public partial class tPosTerminal
    {
        
        private int _PosTerminalID;
        
        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void On_PosTerminalIDChanging(int value);
        partial void On_PosTerminalIDChanged();
        #endregion
        
        public tPosTerminal()
        {
            OnCreated();
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosTerminalID", DbType="Int NOT NULL")]
        public int PosTerminalID
        {
            get
            {
                return this._PosTerminalID;
            }
            set
            {
                if ((this._PosTerminalID != value))
                {
                    this.On_PosTerminalIDChanging(value);
                    this._PosTerminalID = value;
                    this.On_PosTerminalIDChanged();
                }
            }
        }
    }
}
#pragma warning restore 1591
