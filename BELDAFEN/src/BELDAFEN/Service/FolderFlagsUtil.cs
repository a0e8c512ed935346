/*
 * Turns folder flag name strings into one combined TFolderFlags value and answers bit tests on
 * such values. The lookup table is built once from the enum's own member names, so a string
 * matches only when it equals a member name exactly, with case counted.
 */
using System;
using System.Collections.Generic;

namespace BELDAFEN.Service
{
	public class FolderFlagsUtil
	{
		protected FolderFlagsUtil()
		{
		}

		private const TFolderFlags SKIP_FOLDER_FLAGS = TFolderFlags.Trash;
		private const TFolderFlags IGNORE_ITEMS_FLAGS = TFolderFlags.Noselect		// should be ignored anyway, but do not scan
			| TFolderFlags.AllMail					// GMail do not offer folder to export
			| TFolderFlags.Starred					// do not offer folders to export
			| TFolderFlags.Trash;					// do not export (all that's in the Trash)

		private static readonly Dictionary<string, TFolderFlags> s_ImapString2Enum = InitImapString2Enum();

		public static TFolderFlags Parse(IEnumerable<string> Flags)
		{
			return Parse(Flags, s_ImapString2Enum);
		}

		/// <summary>
		/// Unknown strings are skipped rather than rejected. For example, {"Trash", "Foo"} yields
		/// just Trash, and null or empty input yields zero.
		/// </summary>
		public static TFolderFlags Parse(IEnumerable<string> Flags, Dictionary<string, TFolderFlags> imapString2Enum)
		{
			if (Flags == null)
				return (TFolderFlags)0;

			TFolderFlags Flag = (TFolderFlags)0;

			foreach (string s in Flags)
			{
				TFolderFlags F;
				if (imapString2Enum.TryGetValue(s, out F))
				{
					Flag |= F;
				}
			}

			return Flag;
		}

		/// <summary>
		/// A folder counts as having children unless HasNoChildren is set, so a value of zero
		/// reports true.
		/// </summary>
		public static bool HasChildren(TFolderFlags f)
		{
			return (f & TFolderFlags.HasNoChildren) == 0;
		}

		public static bool ShouldSkip(TFolderFlags f)
		{
			return (f & (SKIP_FOLDER_FLAGS)) != 0;
		}

		public static bool ShouldIgnoreItems(TFolderFlags f)
		{
			// True when any one of the four flags in IGNORE_ITEMS_FLAGS is set.
			return (f & (IGNORE_ITEMS_FLAGS)) != 0;
		}

		private static Dictionary<string, TFolderFlags> InitImapString2Enum()
		{
			Dictionary<string, TFolderFlags> d = new Dictionary<string, TFolderFlags>(17);
			foreach (TFolderFlags flag in Enum.GetValues(typeof(TFolderFlags)))
			{
				d.Add(flag.ToString(), flag);
			}

			return d;
		}
	}
}
