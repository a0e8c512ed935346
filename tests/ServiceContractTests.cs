/*
 * Unit tests for the service contract types: field flags and field equality, the parsing of IMAP
 * folder flag names and the rules built on those flags, a BZip2 round trip through SharpZipLib,
 * and search term equality. Each test builds its values inline and asserts on them, so no state is
 * shared.
 */
using System.IO;
using System.Text;
using BELDAFEN.Service;
using ICSharpCode.SharpZipLib.BZip2;
using Xunit;

namespace BELDAFEN.Tests
{
    public class ServiceContractTests
    {
        [Fact]
        public void FieldPredicatesFollowTheFlags()
        {
            // The constructor without a display name yields a system field; NotStored is absent,
            // so the field counts as stored even though only Indexed was given.
            var sys = new X1Field("uri", X1FieldFlags.Indexed);
            Assert.True(sys.SysField);
            Assert.True(sys.IsIndexed);
            Assert.True(sys.IsStored);
            Assert.False(sys.IsBig);

            // Content makes the field big, NotStored clears IsStored, and without Indexed it is
            // not indexed.
            var shown = new X1Field("body", "Body", X1FieldFlags.Content | X1FieldFlags.NotStored);
            Assert.False(shown.SysField);
            Assert.True(shown.IsBig);
            Assert.False(shown.IsStored);
            Assert.False(shown.IsIndexed);
        }

        [Fact]
        public void FieldsAreEqualByNameFlagsAndType()
        {
            var a = new X1Field("size", "Size", X1FieldType.Int64, X1DisplayFormat.FileSize);
            var b = new X1Field("size", "Other name", X1FieldType.Int64, X1DisplayFormat.Commas);
            // a and b differ only in display name and display format, so neither one takes part in
            // equality or in the hash.
            Assert.True(a == b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.True(a != new X1Field("size", "Size", X1FieldType.String, X1DisplayFormat.FileSize));
            Assert.True(a != new X1Field("size", "Size", X1FieldFlags.Content));
            Assert.False(a == null);
        }

        [Fact]
        public void ParseTurnsImapFlagNamesIntoFlags()
        {
            // Names that match no flag are dropped, the order of names does not matter, and null
            // yields no flags.
            Assert.Equal(TFolderFlags.Trash | TFolderFlags.Inbox, FolderFlagsUtil.Parse(new[] { "Trash", "Unknown", "Inbox" }));
            Assert.Equal((TFolderFlags)0, FolderFlagsUtil.Parse(null));
        }

        [Fact]
        public void FolderFlagRules()
        {
            Assert.True(FolderFlagsUtil.ShouldSkip(TFolderFlags.Trash | TFolderFlags.Inbox));
            Assert.False(FolderFlagsUtil.ShouldSkip(TFolderFlags.AllMail));
            Assert.True(FolderFlagsUtil.ShouldIgnoreItems(TFolderFlags.Starred));
            Assert.False(FolderFlagsUtil.ShouldIgnoreItems(TFolderFlags.Sent));
            Assert.False(FolderFlagsUtil.HasChildren(TFolderFlags.HasNoChildren));
            Assert.True(FolderFlagsUtil.HasChildren(TFolderFlags.Inbox));
        }

        [Fact]
        public void BZip2CompressThenDecompressGivesTheSameBytes()
        {
            byte[] data = Encoding.UTF8.GetBytes(new string('x', 5000) + "end of the text");
            var packed = new MemoryStream();
            // false leaves both memory streams open, so packed can still be read after
            // compressing.
            BZip2.Compress(new MemoryStream(data), packed, false, 9);
            Assert.NotEqual(data.Length, packed.Length);

            var unpacked = new MemoryStream();
            // ToArray copies the packed bytes into a fresh stream that starts at position 0, while
            // packed itself sits at its end after the write.
            BZip2.Decompress(new MemoryStream(packed.ToArray()), unpacked, false);
            Assert.Equal(data, unpacked.ToArray());
        }

        [Fact]
        public void SearchTermsAreEqualByAllThreeParts()
        {
            Assert.Equal(new SearchTerm("mail", "subject", "x"), new SearchTerm("mail", "subject", "x"));
            Assert.NotEqual(new SearchTerm("mail", "subject", "x"), new SearchTerm("mail", "from", "x"));
            // Comparing with a value of another type returns false rather than throwing.
            Assert.False(new SearchTerm("mail").Equals("mail"));
        }
    }
}
