using System.Collections.Generic;

namespace CDTools
{
    /// <summary>
    /// The layout of the data to load: a name and its fields in order.
    /// </summary>
    public class Table
    {
        public Table(string name)
        {
            Name = name;
            Fields = new List<Field>();
        }

        public string Name { get; private set; }

        public List<Field> Fields { get; private set; }
    }
}
