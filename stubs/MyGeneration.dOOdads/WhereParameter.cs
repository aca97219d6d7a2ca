// Stand-in for the MyGeneration dOOdads where parameter: one column of a generated Where clause.
namespace MyGeneration.dOOdads
{
    public class WhereParameter
    {
        public enum Operand
        {
            Equal,
            Between
        }

        public enum Conj
        {
            And
        }

        public WhereParameter(string column)
        {
            this.Column = column;
        }

        public string Column { get; }

        public object Value { get; set; }

        public object BetweenBeginValue { get; set; }

        public object BetweenEndValue { get; set; }

        public Operand Operator { get; set; }

        public Conj Conjuction { get; set; }

        /// <summary>
        /// A parameter takes part in the query once it has been given its value or values.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return this.Operator == Operand.Between
                    ? this.BetweenBeginValue != null && this.BetweenEndValue != null
                    : this.Value != null;
            }
        }
    }
}
