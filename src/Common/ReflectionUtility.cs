namespace FenviTec.Common.System.Reflection
{
    using global::System;
    using global::System.Linq.Expressions;

    /// <summary>
    /// Reflection helpers that keep member names checked by the compiler.
    /// </summary>
    public static class ReflectionUtility
    {
        /// <summary>
        /// Gets the name of the property that a lambda such as <c>i =&gt; i.ProductCode</c> reads.
        /// </summary>
        /// <typeparam name="T">The type that holds the property.</typeparam>
        /// <typeparam name="TProperty">The property type.</typeparam>
        /// <param name="expression">The property lambda.</param>
        /// <returns>The property name.</returns>
        public static string GetPropertyName<T, TProperty>(Expression<Func<T, TProperty>> expression)
        {
            var body = expression.Body;
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }

            var member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression does not read a property.", "expression");
            }

            return member.Member.Name;
        }
    }
}
