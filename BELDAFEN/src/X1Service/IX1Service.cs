using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace X1Service {
    /// <summary>
    /// A named group of columns whose values merge into one result column. In IItemList.GetValues,
    /// the tables argument tells which table each merged value came from.
    /// </summary>
    [DebuggerDisplay("Name = {name}, columns: {columns.Length}")]
    [DataContract]
    public struct MergeColumn {
        [DataMember]
        public string name;
        [DataMember]
        public Column[] columns;
    }

    /// <summary>
    /// Returned by IX1Schedulable.Start to tell how a run ended.
    /// </summary>
    public enum ScannerTaskResult {
        AlreadyRunning, Cancelled, Stopped, Finished, Waiting, Postponed, Error,
        Restarted
    }

    public enum ScannerStopType {
        Normal, StopAll, Shutdown
    }

    public enum ScannerConstraint {
        Network, Local, Exclusive
    }


    public delegate void ProgressChangedDelegate(string msg, double percentComplete);

    public delegate void ScanCompletedDelegate();

    public delegate void StartScanNowDelegate(IX1Schedulable schedulable);

    /// <summary>
    /// Struct data contract. If the sender leaves fields unset, it arrives as null rather than as
    /// an empty array.
    /// </summary>
    [DataContract]
    public struct SearchResult {
        [DataMember]
        public string uri;
        [DataMember]
        public string table;
        [DataMember]
        public bool selected;
        [DataMember]
        public string[] fields;
    }

    public enum SortDirection {
        /// <summary>
        /// Forwards is 0, so a default-constructed SortColumn sorts forwards.
        /// </summary>
        Forwards, Backwards
    }

    public enum SelectionChangeType {
        SelectItem, ToggleItem, SelectRange, SelectAll, UnselectAll
    }

    [DataContract]
    public struct TagWord {
        [DataMember]
        public string word;
        [DataMember]
        public int count;
    }

    /// <summary>
    /// BELDAFEN service itself
    /// </summary>
    [ServiceContract(CallbackContract=typeof(IX1ServiceCallbacks))]
    public interface IX1Service {
        /// <summary>
        /// Connects to service
        /// </summary>
        [OperationContract]
        void Connect();
        /// <summary>
        /// Disconnects from service, killing it if on was shutdown
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void Disconnect(bool shutdown);
        /// <summary>
        /// Kills service (all spawned services as well)
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void Shutdown();


        /// <summary>
        /// Modifies cache values globally, propagates to other clients as appropriate
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void UpdateCacheValues(string[] keys, string[] values);
    }

    /// <summary>
    /// Callbacks the service invokes on the client. Both are one-way, so the service does not wait
    /// on the client to handle them.
    /// </summary>
    public interface IX1ServiceCallbacks {
        /// <summary>
        /// Receives hotbeat event from service to return Alive()
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void OnClientHeartbeat();
        /// <summary>
        /// Arrives on dictionary cache updates from the service
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void OnValuesChanged(string[] keys, string[] values);
    }

    public enum X1QueryType {
        EntirePrefix, EntireExact, ContainsPrefix, ContainsExact
    }

    /// <summary>
    /// Each flag is a separate power of two, so flags combine with |. For example, Indexed |
    /// Content is 3. None is 0, and HasFlag(None) is true for every value, so test for it with ==
    /// instead.
    /// </summary>
    [Flags]
    public enum X1FieldFlags {
        None = 0,
        Indexed=1, Content=2, Private=4, NotStored=8, ModifyKey=16, Big=32,
    }

    public enum X1FieldType {
        String, Date, Int64, Double, Boolean, EditableInteger, ItemNum
    }

    public enum X1DisplayFormat {
        Default, Commas, DateTime, FileFlags, DateOnly, Duration, 
        Percent, WorkMinutes, MultiLine, FileSize, GeoLocation, GeoCoordinateLat, GeoCoordinateLng
    }

    /// <summary>
    /// Bit flags that combine with |. There is no zero member, so a value with no flags set has no
    /// name and prints as 0.
    /// </summary>
    [Flags]
    public enum TFolderFlags {
        HasNoChildren = 1, Inbox = 2, Noselect = 4, HasChildren = 8, AllMail=16, Drafts = 32, Sent = 64,
        Spam = 128, Starred = 256, Trash = 512, Important = 1024
    }

    /// <summary>
    /// Flags that make PSA work on selection or on all result items
    /// </summary>
    [Flags]
    public enum TPSAFlags {
        None = 0,
        /// <summary>
        /// The PSA checks this flag itself, as IPSAContext.Tables describes. When it is clear, the
        /// PSA may need to make its own selection.
        /// </summary>
        SelectedItemsOnly = 1,
		SerializationPSA = 2,
    }
}
