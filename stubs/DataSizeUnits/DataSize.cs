// Stand-in for the DataSizeUnits package, which the package registry does not serve:
// only what Form1 calls (DataSize(long), Normalize(), Quantity, Unit).
namespace DataSizeUnits
{
    public enum Unit
    {
        B,
        KB,
        MB,
        GB,
        TB
    }

    public struct DataSize
    {
        public double Quantity { get; }
        public Unit Unit { get; }

        public DataSize(long bytes) : this(bytes, Unit.B) { }

        private DataSize(double quantity, Unit unit)
        {
            Quantity = quantity;
            Unit = unit;
        }

        /// <summary>The same size in the largest unit (1 KB = 1024 B) whose quantity is at least 1.</summary>
        public DataSize Normalize()
        {
            double bytes = Quantity * Math.Pow(1024, (int)Unit);
            var unit = Unit.B;
            while (unit < Unit.TB && bytes >= Math.Pow(1024, (int)unit + 1))
            {
                unit++;
            }
            return new DataSize(bytes / Math.Pow(1024, (int)unit), unit);
        }
    }
}
