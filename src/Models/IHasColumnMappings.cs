namespace bravator.Models
{
    /// <summary>
    /// A model whose columns come from other tables than its own.
    /// </summary>
    public interface IHasColumnMappings
    {
        ViewColumnSource MapToSource(string ColumnName);
    }
}
