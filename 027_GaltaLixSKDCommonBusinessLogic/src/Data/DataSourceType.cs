/*
 * Kinds of data source, including taking data from the parent.
 */
namespace GaltaLix.SKD.Common.BusinessLogic.Data {
    public enum DataSourceType {
        Oracle,
        Sql,
        OleDb,

        FromParent
    }
}
