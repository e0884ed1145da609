// Stand-in for ODP.NET's Oracle.DataAccess.Types.INullable (see stubs/Oracle.DataAccess, README.md).
namespace Oracle.DataAccess.Types
{
    /// <summary>A value that can stand for a database NULL.</summary>
    public interface INullable
    {
        bool IsNull { get; }
    }
}
