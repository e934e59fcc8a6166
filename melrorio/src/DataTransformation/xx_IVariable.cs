using System;

namespace melrorio.DataTransformation
{
    /// <summary>
    /// Variable of a module, shown in a property grid.
    /// </summary>
    public interface xx_IVariable
    {
        object Value { get; set; }
        bool IsReadOnly { get; }
        bool IsBrowsable { get; }
        string Description { get; }
        string Category { get; }
        Type Editor { get; }
        object Table { get; }
        string DisplayMember { get; }
        string ValueMember { get; }
    }

    /// <summary>
    /// Variable with a localized display name.
    /// </summary>
    public interface xx_IVariableLocalized
    {
        string DisplayName { get; }
    }
}
