/*
 * Holds Begin and End strings and an integer Ferquency, with no logic.
 */
namespace PreciseLog
{
    class SearchParams
    {
        public string Begin { get; set; }
        public string End { get; set; }
        public int Ferquency { get; set; }
    }
}
