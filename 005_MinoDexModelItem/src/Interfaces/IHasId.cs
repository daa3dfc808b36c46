namespace MinoDex.Model.Item.Interfaces
{
    /// <summary>
    /// Marks an object that is stored under an id of its own.
    /// </summary>
    public interface IHasId
    {
    }

    /// <summary>
    /// Metadata of an item.
    /// </summary>
    public class MetaData
    {
    }
}
