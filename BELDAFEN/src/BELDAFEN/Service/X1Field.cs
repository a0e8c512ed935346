/*
 * Describes one field by its name, display name, value type, display format and a set of flag
 * bits, and the boolean properties each test one of those bits. Every constructor passes on to the
 * five-argument one. The forms without a display name add Private, and the forms with one but no
 * flags default to Indexed. Two fields are equal when Name, Flags and FieldType match, and the
 * hash uses Name alone, which stays consistent because equal fields share a Name.
 */
using System;
using System.Text;

namespace BELDAFEN.Service
{
    public class X1Field
    {
        public String Name { get; private set; }
        public String DisplayName { get; private set; }
        public X1FieldFlags Flags { get; private set; }
        public X1FieldType FieldType { get; private set; }
        public X1DisplayFormat DisplayFormat { get; private set; }
        public X1Field SortBy { get; set; }
        public Boolean SysField { get { return ((Flags & X1FieldFlags.Private) == X1FieldFlags.Private); } }
        public Boolean IsIndexed { get { return ((Flags & X1FieldFlags.Indexed) == X1FieldFlags.Indexed); } }
        public Boolean IsContent { get { return ((Flags & X1FieldFlags.Content) == X1FieldFlags.Content); } }
        /// <summary>
        /// The test is inverted, so a field counts as stored unless NotStored is set.
        /// </summary>
        public Boolean IsStored { get { return ((Flags & X1FieldFlags.NotStored) != X1FieldFlags.NotStored); } }
        public Boolean IsModifyKey { get { return ((Flags & X1FieldFlags.ModifyKey) == X1FieldFlags.ModifyKey); } }
        /// <summary>
        /// A Content field counts as big even when the Big bit is clear.
        /// </summary>
        public Boolean IsBig { get { return IsContent || (Flags & X1FieldFlags.Big) == X1FieldFlags.Big; } }

        public X1Field(String name) : this(name, "", X1FieldType.String, X1DisplayFormat.Default, X1FieldFlags.Private) { }
        /// <summary>
        /// Private is OR'd into the caller's flags, so this overload cannot produce a non-private
        /// field.
        /// </summary>
        public X1Field(String name, X1FieldFlags flags) : this(name, "", X1FieldType.String, X1DisplayFormat.Default, flags | X1FieldFlags.Private) { }
        public X1Field(String name, X1FieldType type) : this(name, "", type, X1DisplayFormat.Default, X1FieldFlags.Private) { }
        public X1Field(String name, String displayName) : this(name, displayName, X1FieldType.String, X1DisplayFormat.Default, X1FieldFlags.Indexed) { }
        public X1Field(String name, String displayName, X1FieldType type, X1DisplayFormat format) : this(name, displayName, type, format, X1FieldFlags.Indexed) { }
        public X1Field(String name, String displayName, X1FieldFlags flags) : this(name, displayName, X1FieldType.String, X1DisplayFormat.Default, flags) { }
        public X1Field(String name, String displayName, X1FieldType fieldType, X1DisplayFormat displayFormat, X1FieldFlags flags)
        {
            Name          = name;
            DisplayName   = displayName;
            Flags         = flags;
            FieldType     = fieldType;
            DisplayFormat = displayFormat;
            SortBy        = null;
        }

        public static bool operator ==(X1Field a, X1Field b)
        {
            if (ReferenceEquals(a, null))
                return ReferenceEquals(b, null);

            // When b is null, a.Equals(b) returns false, so only two nulls compare equal.
            return a.Equals(b);
        }

        public static bool operator !=(X1Field a, X1Field b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // If Name is null, calling GetHashCode on it throws NullReferenceException.
            return Name.GetHashCode();
        }

        public bool Equals(X1Field a)
        {
            if (ReferenceEquals(a, null)) 
                return false;

            // DisplayName, DisplayFormat and SortBy are not compared, so two "Subject" String
            // fields with the same flags but different display names are equal.
            if (Name != a.Name || Flags != a.Flags || FieldType != a.FieldType)
                return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            var a = obj as X1Field;

            if (ReferenceEquals(a, null))
                return false;

            return Equals(a);
        }

        public override String ToString()
        {
            var sb = new StringBuilder();
            sb.Append(Name);
            sb.Append('(');
            // The enum value is appended as its name, so a string field named "Subject" prints as
            // "Subject(String)".
            sb.Append(FieldType);
            sb.Append(')');
            return sb.ToString();
        }
    }
}
