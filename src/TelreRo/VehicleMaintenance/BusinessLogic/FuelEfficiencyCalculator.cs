namespace TelreRo.VehicleMaintenance.BusinessLogic
{
    public static class FuelEfficiencyCalculator
    {
        /// <summary>
        /// The unit of the distances the efficiency is computed from; the reports print it.
        /// </summary>
        public static UnitOfMeasure DistanceUnit { get; set; } = new UnitOfMeasure("Odometer", "Miles");

        /// <summary>
        /// The distance per unit of volume; null when no fuel was bought.
        /// </summary>
        public static double? Calculate(double distance, double volume)
        {
            return volume > 0 ? distance / volume : (double?)null;
        }
    }
}
