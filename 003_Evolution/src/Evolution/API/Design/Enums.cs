using System;
using System.ComponentModel;

namespace Evolution.API.Design
{
    /// <summary>
    /// Display text of enum members.
    /// </summary>
    public static class Enums<T> where T : struct
    {
        /// <summary>
        /// The member's [Description] text, else its name.
        /// </summary>
        public static string GetDescription(T value)
        {
            string name = value.ToString();
            System.Reflection.FieldInfo field = typeof(T).GetField(name);
            if (field != null)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0) return attributes[0].Description;
            }
            return name;
        }
    }
}
