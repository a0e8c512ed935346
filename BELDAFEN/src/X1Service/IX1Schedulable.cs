namespace X1Service {
    /// <summary>
    /// A scheduled task of a scanner, listed in IX1Scanner.Schedulables. Start reports how the run
    /// ended as a ScannerTaskResult. OnStop receives a ScannerStopType that tells the task why it
    /// is stopping.
    /// </summary>
    public interface IX1Schedulable {
        /// <summary>
        /// Instructs the task to start and returns task cancelation reason
        /// </summary>
        ScannerTaskResult Start();
        /// <summary>
        /// Instructs the task to be paused - which may be a scanning task or a background one
        /// </summary>
        void Pause();
        /// <summary>
        /// Instructs the task to resume execution
        /// </summary>
        void Resume();
        /// <summary>
        /// Notifies task that it is going to stop, by the reason stopType.
        /// </summary>
        void OnStop(ScannerStopType stopType);
        /// <summary>
        /// Query whether the task has current information about a user's search containing
        /// the terms specified. This information is used by scanner to filter (boost)
        /// the user's search results
        /// </summary>
        bool FulfillsSearch(string[] tables, SearchTerm[] terms);
        /// <summary>
        /// Scanners relate to this constraint
        /// </summary>
        ScannerConstraint Constraint { get; }
        /// <summary>
        /// Returns true if scanning is in progress
        /// </summary>
        bool Scanning { get; }
        /// <summary>
        /// Returns true if scanning is paused
        /// </summary>
        bool Paused { get; }
        /// <summary>
        /// Name of the scanning task which is displayed to user
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Value of scanning period in seconds, which is restricted to be 0 in this version of BELDAFEN
        /// </summary>
        int ScanInterval { get; }
        /// <summary>
        /// When true, the task is meant to start out paused rather than scanning straight away.
        /// </summary>
        bool InitiallyPaused { get; }
        /// <summary>
        /// True if the scanner reports progress
        /// </summary>
        bool ReportsProgress { get; }
        /// <summary>
        /// True if the scanner's scanning operation must be done only
        /// once, because a scanner crashed or must be regularly rebooted
        /// to release resources it has allocated
        /// </summary>
        bool ShouldRunOnce { get; }
        /// <summary>
        /// Event to be raised when scanning progresses
        /// </summary>
        event ProgressChangedDelegate ProgressChanged;
        /// <summary>
        /// Event that the scanner may rise to make the scheduler start its operation earlier
        /// </summary>
        event StartScanNowDelegate StartScanNow;
        /// <summary>
        /// Event to be raised to check if the task has been asked to stop
        /// </summary>
        event CheckForPauseOrStopDelegate CheckForPauseOrStopEvent;
        /// <summary>
        /// Event to be raised when a task has completed its job and started waiting for the next query
        /// </summary>
        event ScanCompletedDelegate ScanCompleted;
        /// <summary>
        /// Runs the task's job a single time, unlike the repeated runs governed by Start and
        /// ScanInterval. See ShouldRunOnce for when a task must run only once.
        /// </summary>
        void RunOnce();
    }
}
