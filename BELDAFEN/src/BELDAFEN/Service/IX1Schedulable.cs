using System;

namespace BELDAFEN.Service
{
    public delegate void ProgressChangedDelegate(string msg, double percentComplete);

    public delegate void ScanCompletedDelegate();

    /// <summary>
    /// Start blocks until the scan ends, so run it off any thread that must stay responsive.
    /// </summary>
    public interface IX1Schedulable
    {
        event ProgressChangedDelegate ProgressChanged;

        event StartScanNowDelegate StartScanNow;

        event CheckForPauseOrStopDelegate CheckForPauseOrStopEvent;

        event ScanCompletedDelegate ScanCompleted;


        // block until the scanner finishes - return is the reason for finishing
        ScannerTaskResult Start();

        ScannerConstraint Constraint { get; }

        // allows control when an object wants to block for a while
        void Pause();
        /// <summary>
        /// Undoes Pause; Paused reports the current state.
        /// </summary>
        void Resume();

        /// <summary>
        /// After StopAll or Shutdown the object cannot be restarted; only Normal allows a later
        /// start.
        /// </summary>
        void OnStop(ScannerStopType stopType);

        bool FulfillsSearch(string[] tables, SearchTerm[] terms);

        // Immediately run the actual scan cycle

        void RunOnce();

        // the status of the schedulable
        bool Scanning { get; }
        bool Paused { get; }

        // the description of the schedulable
        string Name { get; }

        // the scan interval
        int ScanInterval { get; }
        bool HasScanIntervalGPO { get; }

        // the preferred scan time for the day
        TimeSpan? DailyScanTime { get; }
        bool HasDailyScanTimeGPO { get; }

        // whether the scanner reports progress
        bool ReportsProgress { get; }

        bool ShouldRunOnce { get; }

        // the time when the scanner last ended

        string LastScanTime { get; }

        bool DelayShutdownOnInitialScan { get; }
    }
}
