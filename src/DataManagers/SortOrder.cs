/*
 * Two string constants naming the sort directions, shared as plain text.
 */
namespace FenviTec.Publisher.Data.DataManagers
{
 
    public struct SortOrder
    {
        public const string Ascending  = "Ascending"; 
        public const string Descending = "Descending";
    }   
}
