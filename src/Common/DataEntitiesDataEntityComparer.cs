namespace FenviTec.Publisher.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Orders data entities by the value of one named property; nulls come first.
    /// </summary>
    /// <typeparam name="T">The entity type.</typeparam>
    public class DataEntitiesDataEntityComparer<T> : IComparer<T>
    {
        /// <summary>
        /// The property compared.
        /// </summary>
        private readonly PropertyInfo _property;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataEntitiesDataEntityComparer{T}"/> class.
        /// </summary>
        /// <param name="fieldName">The name of the property to order by.</param>
        public DataEntitiesDataEntityComparer(string fieldName)
        {
            _property = typeof(T).GetProperty(fieldName);
            if (_property == null)
            {
                throw new ArgumentException(string.Format("{0} has no property {1}.", typeof(T).Name, fieldName), "fieldName");
            }
        }

        /// <summary>
        /// Compares two entities by the property value.
        /// </summary>
        /// <param name="x">The first entity.</param>
        /// <param name="y">The second entity.</param>
        /// <returns>Less than zero, zero or greater than zero.</returns>
        public int Compare(T x, T y)
        {
            return Comparer.Default.Compare(_property.GetValue(x, null), _property.GetValue(y, null));
        }
    }
}
