/*
 * Declares a COM interface, matched by its GUID, whose one method compacts a database from a
 * source file name to a destination file name.
 */
namespace Microsoft.Office.Interop.Access.Dao {

#region COM Types

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
using System.Reflection;

[ComImport, TypeIdentifier, Guid("00000021-0000-0010-8000-00AA006D2EA4"), DefaultMemberAttribute("Workspaces")]
public interface _DBEngine : _DAO {
    /// <summary>
    /// Strings go across as BSTRs; the three optional object arguments are marshalled as VARIANTs
    /// and may be left out.
    /// </summary>
    [DispId(1610809354)]
    void CompactDatabase([In, MarshalAs(UnmanagedType.BStr)] string SrcName, [In, MarshalAs(UnmanagedType.BStr)] string DstName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DstLocale, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Options, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SrcLocale);
}
#endregion

} // Microsoft.Office.Interop.Access.Dao
