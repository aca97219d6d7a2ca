namespace TelreRo.VehicleMaintenance.UI
{
    /// <summary>
    /// The state of a data-entry screen, which decides the buttons it enables.
    /// </summary>
    public enum DataEntryMode
    {
        New,
        EditOne,
        Disabled
    }
}
