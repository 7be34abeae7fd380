namespace FenviTec.Publisher.Data.DataInterfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// One condition of a filter: a field, its operator and value, the parameter that carries the
    /// value, and the operator that joins it to the condition before.
    /// </summary>
    public class Argument
    {
        /// <summary>
        /// Comparison operators, two-character ones first so that they are found before the
        /// single characters they contain.
        /// </summary>
        public static readonly List<string> ExpressionOperators = new List<string> { "<>", ">=", "<=", "=", ">", "<" };

        /// <summary>
        /// Operators that join conditions; the first is the default.
        /// </summary>
        public static readonly List<string> ArgumentOperators = new List<string> { "AND", "OR" };

        /// <summary>
        /// Gets or sets the operator that joins this condition to the one before, or null.
        /// </summary>
        public string ArgumentOperator { get; set; }

        /// <summary>
        /// Gets or sets the field (column) the condition tests.
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// Gets or sets the comparison operator.
        /// </summary>
        public string ExpressionOperator { get; set; }

        /// <summary>
        /// Gets or sets the parameter name, e.g. @ProductCode.
        /// </summary>
        public string ParamName { get; set; }

        /// <summary>
        /// Gets or sets the value compared with.
        /// </summary>
        public object Value { get; set; }
    }
}
