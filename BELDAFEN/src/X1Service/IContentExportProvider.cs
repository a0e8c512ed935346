/*
 * Declares a per-item export hook that decides whether it applies to an item, supplies export
 * paths and field values, and is told when an export ends.
 */
using System;

namespace X1Service
{
    public interface IContentExportProvider
    {
        bool Applies(IIndexItem item);
        string GetExportPath(IIndexItem item);
        string GetSpecialFieldValue(IIndexItem item, string specialField);
        bool GetFormatedFieldValue(IIndexItem item, string fieldName, out String formatedFieldValue);
        void ExportFinished();        
    }
}
