/*
 * Gives dynamic result classes a ToString that lists each public instance property as name=value
 * pairs inside braces, and defines a small holder pairing a sort selector expression with its
 * direction.
 */
namespace System.Linq.Dynamic
{
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;

    /// <summary>Dynamic class base.</summary>
    public abstract class DynamicClass
    {
        #region Public Methods and Operators

        /// <summary>Formatting for class.</summary>
        /// <returns>A class property text, that is id="1234", EmployeeName="Bill", DepartmentName="HR"... etc.</returns>
        public override string ToString()
        {
            // Reflects on the runtime type, so a subclass's own public properties are listed.
            var properties = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            var sb = new StringBuilder();
            sb.Append("{");
            for (var i = 0; i < properties.Length; i++)
            {
                // The separator goes before every property except the first, so two properties
                // give {A=1, B=2} with no trailing comma.
                if (i > 0)
                {
                    sb.Append(", ");
                }

                sb.Append(properties[i].Name);
                sb.Append("=");
                // A null value appends nothing, so it prints as Name=.
                sb.Append(properties[i].GetValue(this, null));
            }

            sb.Append("}");
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>Dynamic ordering.</summary>
    internal class DynamicOrdering
    {
        #region Fields

        /// <summary>Ascending order.</summary>
        public bool Ascending;

        /// <summary>Expression selector.</summary>
        public Expression Selector;

        #endregion
    }
}
