/*
 * Folder attribute bits that combine with OR; for example, Inbox | HasChildren is 0x2 | 0x8 = 0xA.
 */
using System;

namespace BELDAFEN.Service
{
    [Flags]
    public enum TFolderFlags
    {
        HasNoChildren = 0x1,
        Inbox = 0x2,
        Noselect = 0x4,
        HasChildren = 0x8,
        AllMail = 0x10,
        Drafts = 0x20,
        Sent = 0x40,
        Spam = 0x80,
        Starred = 0x100,
        Trash = 0x200,
        Important = 0x400,
    }
}
