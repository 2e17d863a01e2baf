using System;

namespace CDTools
{
    /// <summary>
    /// One column of a Table. Length is the most characters of a string field and the width of
    /// the field in a fixed-length line; 0 means none.
    /// </summary>
    public class Field
    {
        public Field(string name, bool allowNull, Type type, int length)
        {
            Name = name;
            AllowNull = allowNull;
            Type = type;
            Length = length;
        }

        public Field(string name, bool allowNull, Type type)
            : this(name, allowNull, type, 0)
        {
        }

        public string Name { get; private set; }

        public bool AllowNull { get; private set; }

        public Type Type { get; private set; }

        public int Length { get; private set; }
    }
}
