namespace Garnebex.Interfaces
{
    /// <summary>
    /// Marks what the staff list shows: a person, or a group of persons.
    /// </summary>
    public interface ISearchResult
    {
    }
}
