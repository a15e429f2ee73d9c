namespace BeldeRia.TPO.Interfaces
{
    /// <summary>
    /// Reloads a view model from its settings objects.
    /// </summary>
    public delegate void UpdateData();

    /// <summary>
    /// A COM page whose view model hands it the action that reloads the data; the page calls it
    /// when it becomes active.
    /// </summary>
    public interface ICOMUpdate
    {
        UpdateData UpdateDataAction { get; set; }
    }
}
