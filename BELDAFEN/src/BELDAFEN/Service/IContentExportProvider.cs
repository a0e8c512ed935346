using System.Collections.Generic;
using System;

namespace BELDAFEN.Service
{
    public interface IContentExportProvider
    {
        // returns true if this Provider supports the passed in x1 message

        bool Applies(IIndexItem item);

        /// <summary>
        /// extraInfo is a List passed in rather than returned, so any entries the provider adds are
        /// visible to the caller.
        /// </summary>
        string GetExportPath(IIndexItem item, ContentExportType exportType, TimeZoneInfo targetTimeZone, List<string> extraInfo);

        // gets the export value for a special field (target could be a different time zone)

        string GetSpecialFieldValue(IIndexItem item, string specialField, TimeZoneInfo targetTimeZone);

        // Gets the formated field value (if this provider is interested and returns true) (target could be a different
        // time zone)

        bool GetFormatedFieldValue(IIndexItem item, string fieldName, TimeZoneInfo targetTimeZone,
            out string formatedFieldValue);

        // notification that an export session is done (used to clean-up temp files, etc)

        void ExportFinished();

        // returns if this plugin can provide display info for the specified account

        bool GetSubAccountInfoForDisplay(IIndexItem item, string forAccountID,
            out string section, out string name);

        /// <summary>
        /// All three are out parameters, so every implementation must assign each one before
        /// returning, even when it has no account.
        /// </summary>
        void GetAccountTypeAndID(IIndexItem item, out int accountType, out string accountID, out string accountName);
    }
}
