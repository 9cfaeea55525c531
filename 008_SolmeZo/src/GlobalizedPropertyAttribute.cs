/*
 * A property attribute that carries three settable strings: a name, a description and a table. The
 * constructor requires the name, and the other two start as empty strings.
 */
namespace SolmeZo
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// At most one instance may be placed on a property, and the attribute is declared inheritable.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class GlobalizedPropertyAttribute : Attribute
    {
        private string resourceName = string.Empty;
        private string resourceDescription = string.Empty;
        private string resourceTable = string.Empty;
        private string resourceCategory = string.Empty;

        /// <summary>
        /// Description and Table are not constructor parameters, so they can only be given as named
        /// arguments where the attribute is applied.
        /// </summary>
        public GlobalizedPropertyAttribute(string name)
        {
            resourceName = name;
        }

        public string Name
        {
            get
            {
                return resourceName;
            }
            set
            {
                resourceName = value;
            }
        }

        public string Description
        {
            get
            {
                return resourceDescription;
            }
            set
            {
                resourceDescription = value;
            }
        }

        public string Table
        {
            get
            {
                return resourceTable;
            }
            set
            {
                resourceTable = value;
            }
        }
    }    
}
