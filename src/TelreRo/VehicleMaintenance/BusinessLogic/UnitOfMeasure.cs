namespace TelreRo.VehicleMaintenance.BusinessLogic
{
    /// <summary>
    /// A unit of a category, such as the "Odometer" unit "Miles".
    /// </summary>
    public class UnitOfMeasure
    {
        public UnitOfMeasure(string category, string description)
        {
            this.Category = category;
            this.Description = description;
        }

        public string Category { get; }

        public string Description { get; }
    }
}
