using System;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;

namespace BootStrapper.MMIO
{
    /// <summary>
    /// The chainer's side of the .NET Framework installer's progress protocol (/pipe
    /// sectionName): a named shared section holding Microsoft's MmioDataStructure, and a named
    /// auto-reset event whose name is written into the section. The installer writes its
    /// progress there and reads the abort flags.
    /// Under Mono named sections and events are only visible inside the creating process.
    /// </summary>
    class DotNetMMIO
    {
        // MmioDataStructure, C++ layout: bool is 1 byte, HRESULT 4 bytes aligned to 4,
        // WCHAR 2 bytes, MAX_PATH = 260; 1058 bytes padded to 1060 for the 4-byte alignment.
        private const int MAX_PATH = 260;
        private const int OFFSET_DOWNLOAD_FINISHED = 0;
        private const int OFFSET_INSTALL_FINISHED = 1;
        private const int OFFSET_DOWNLOAD_ABORT = 2;
        private const int OFFSET_INSTALL_ABORT = 3;
        private const int OFFSET_HR_DOWNLOAD_FINISHED = 4;
        private const int OFFSET_HR_INSTALL_FINISHED = 8;
        private const int OFFSET_HR_INTERNAL_ERROR = 12;
        private const int OFFSET_CURRENT_ITEM_STEP = 16;
        private const int OFFSET_DOWNLOAD_SO_FAR = OFFSET_CURRENT_ITEM_STEP + MAX_PATH * 2;
        private const int OFFSET_INSTALL_SO_FAR = OFFSET_DOWNLOAD_SO_FAR + 1;
        private const int OFFSET_EVENT_NAME = OFFSET_INSTALL_SO_FAR + 1;
        private const int SECTION_SIZE = 1060;

        private const int S_OK = 0;
        private const int E_PENDING = unchecked((int)0x8000000A);

        private MemoryMappedFile section = null;
        private MemoryMappedViewAccessor view = null;
        private EventWaitHandle namedEvent = null;
        private int downloadSoFar = 0;
        private int installSoFar = 0;

        /// <summary>
        /// Creates (or opens) the section and the event and resets the structure as the documented
        /// chainer does. Never throws: on failure it logs and IsMapInitialized stays false.
        /// </summary>
        public DotNetMMIO(string sectionName, string eventName)
        {
            try
            {
                if (eventName.Length >= MAX_PATH)
                {
                    throw new ArgumentException("Event name longer than " + (MAX_PATH - 1) + " characters: " + eventName);
                }

                section = MemoryMappedFile.CreateOrOpen(sectionName, SECTION_SIZE);
                view = section.CreateViewAccessor(0, SECTION_SIZE);
                namedEvent = new EventWaitHandle(false, EventResetMode.AutoReset, eventName);

                view.Write(OFFSET_DOWNLOAD_FINISHED, false);
                view.Write(OFFSET_INSTALL_FINISHED, false);
                view.Write(OFFSET_DOWNLOAD_ABORT, false);
                view.Write(OFFSET_INSTALL_ABORT, false);
                view.Write(OFFSET_HR_DOWNLOAD_FINISHED, E_PENDING);
                view.Write(OFFSET_HR_INSTALL_FINISHED, E_PENDING);
                view.Write(OFFSET_HR_INTERNAL_ERROR, S_OK);
                view.Write(OFFSET_DOWNLOAD_SO_FAR, (byte)0);
                view.Write(OFFSET_INSTALL_SO_FAR, (byte)0);

                byte[] name = new byte[MAX_PATH * 2];
                Encoding.Unicode.GetBytes(eventName, 0, eventName.Length, name, 0);
                view.WriteArray(OFFSET_EVENT_NAME, name, 0, name.Length);

                Program.Log("DotNetMMIO: created section " + sectionName + " and event " + eventName);
            }
            catch (Exception ex)
            {
                Program.LogError("DotNetMMIO: could not create section " + sectionName + " or event " + eventName, ex);
                view = null;
            }
        }

        public bool IsMapInitialized()
        {
            return view != null;
        }

        // refresh: true reads the installer's current values from the section; false returns the
        // values of the last refresh (0 before any, or when the map is not initialized).
        public int GetDownloadProgress(bool refresh)
        {
            if (refresh)
            {
                Refresh();
            }
            return downloadSoFar;
        }

        public int GetInstallProgress(bool refresh)
        {
            if (refresh)
            {
                Refresh();
            }
            return installSoFar;
        }

        /// <summary>
        /// Download plus install progress, 0 to 510.
        /// </summary>
        public int GetTotalProgress(bool refresh)
        {
            if (refresh)
            {
                Refresh();
            }
            return downloadSoFar + installSoFar;
        }

        /// <summary>
        /// Asks the installer to stop: sets m_downloadAbort and m_installAbort, then signals the
        /// event.
        /// </summary>
        public void CancelInstallation()
        {
            if (view == null)
            {
                Program.Log("DotNetMMIO: cancel requested but the map is not initialized");
                return;
            }

            view.Write(OFFSET_DOWNLOAD_ABORT, true);
            view.Write(OFFSET_INSTALL_ABORT, true);
            namedEvent.Set();
            Program.Log("DotNetMMIO: abort flags set for the .NET installer");
        }

        private void Refresh()
        {
            if (view == null)
            {
                return;
            }
            downloadSoFar = view.ReadByte(OFFSET_DOWNLOAD_SO_FAR);
            installSoFar = view.ReadByte(OFFSET_INSTALL_SO_FAR);
        }
    }
}
