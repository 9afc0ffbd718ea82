/*
 * Holds the header text and the note for one spreadsheet column; the parameterless constructor
 * sets both to empty strings.
 */
namespace PreciseLog.Export
{
    public class ColumnTitle
    {
        public string Title { get; set; }
        public string Comment { get; set; }

        public ColumnTitle()
        {
            Title = "";
            Comment = "";
        }

        public ColumnTitle(string title, string comment)
        {
            Title = title;
            Comment = comment;
        }
    }

}
