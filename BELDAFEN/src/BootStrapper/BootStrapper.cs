/*
 * Declares the bootstrapper's enumerations for error codes, release kinds, bitness and dialog
 * steps, plus two structs laid out for Win32 token-group interop.
 */
using System;
using BELDAFEN.Service;

namespace BootStrapper
{
    enum ErrorCode
    {
        NoError,
        MustProvideActivationInfo,
        NoPackageURLProvided,
        ErrorParsingPackageURL,
        ErrorUpdatingBootstrapper,
        ActivationFailed,
        UnsupportedOS,
        ErrorDownloadingPackage,
        InvalidInstallLocation,
        RequireX1Closed,
        /// <summary>
        /// This value is fixed at 100, set apart from the codes numbered 0 to 9 above.
        /// </summary>
        UnknownError = 100
    }

    enum Release
    {
        DISCOVERY,
        PRO,
        CITRIX,
        CITRIX_SERVER
    }

    public enum Bitness
    {
        NONE = 0,
        X32  = 1,
        X64  = 2
    }

    public struct SID_AND_ATTRIBUTES
    {
        public IntPtr Sid;
        public uint Attributes;
    }

    public struct TOKEN_GROUPS
    {
        public UInt32 GroupCount;

        /// <summary>
        /// SizeConst is 1, so marshaling this struct carries only the first group entry inline.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1 )]
        public SID_AND_ATTRIBUTES[] Groups;
    }

    enum DialogFlow
    {
        /// <summary>
        /// Values are spaced into groups by tens and hundreds, one block per dialog stage.
        /// </summary>
        ERROR_REPORT       = 10,
        DOT_NET_INSTALL    = 20,
        DOT_NET_PROGRESS   = 21,
        DOT_NET_RESTART    = 22,
        DOT_NET_ERROR      = 23,
        APPS_RUNNING       = 30,
        DOWNLOAD_PROGRESS  = 40,
        X1_OPTIONS         = 400,
        X1_WARNINGS        = 401,
        X1_PROGRESS        = 410,
        X1_COMPLETE        = 420,
        X1_RAPTOR_DETECTED = 500,
        X1_ENTER_LICENSE   = 501,
        X1_REMOVEABLE_DRIVE = 502
    }
}
