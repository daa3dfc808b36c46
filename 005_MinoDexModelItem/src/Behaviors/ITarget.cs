namespace MinoDex.Model.Item.Behaviors
{
    /// <summary>
    /// A gap that drags are dropped on.
    /// </summary>
    public interface ITarget : IGap
    {
    }
}
