using System;

namespace CDTools
{
    /// <summary>
    /// Reports that row CurRow of TtRow has been loaded.
    /// </summary>
    public delegate void Progress(int CurRow, int TtRow);

    /// <summary>
    /// Reports the start or the end of a load, with its start time and a number of rows.
    /// </summary>
    public delegate void Moment(DateTime StartTime, int Rows);

    /// <summary>
    /// Where DataImporter reads its records from.
    /// </summary>
    public enum ImportType
    {
        File,
        Excel,
        Database
    }

    /// <summary>
    /// How a text file's lines are cut into values.
    /// </summary>
    public enum Delimiter
    {
        Comma,
        Tab,
        FixedLength
    }
}
