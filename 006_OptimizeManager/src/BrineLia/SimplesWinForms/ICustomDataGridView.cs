/*
 * Lets a grid ask its implementer for per-column background colors.
 */
namespace BrineLia.SimplesWinForms {
    using System.Drawing;

    public interface ICustomDataGridView {
        Color GetBackColor(string columnName);
    }
}
