/*
 * Declares part of Word's COM document interface so that code can read a document's name, activate
 * it and save it under another name or format. The GUID, together with ComImport and
 * TypeIdentifier, lets the runtime treat this local interface as the same type as Word's own. Each
 * DispId must equal the id Word gives that member.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// DefaultMember makes Name the member that a default-member lookup on this interface resolves
    /// to.
    /// </summary>
    [ComImport]
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [DefaultMember("Name")]
    [TypeIdentifier]
    public interface _Document
    {
        /// <summary>
        /// Word returns the name as a BSTR, which is marshaled here into a managed string.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        void Activate();

        /// <summary>
        /// All sixteen parameters are optional by-reference VARIANTs. A C# caller may omit any of
        /// them, and the compiler then passes Type.Missing, so Word treats that argument as not
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(376)]
        void SaveAs([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LockComments, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object EmbedTrueTypeFonts, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveNativePictureFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveAsAOCELetter, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object InsertLineBreaks, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AllowSubstitutions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LineEnding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddBiDiMarks);
    }
}
