/*
 * An empty interface that the COM engine interface below extends.
 */
namespace Microsoft.Office.Interop.Access.Dao {

#region COM Types

public interface _DAO {
}
#endregion

} // Microsoft.Office.Interop.Access.Dao
