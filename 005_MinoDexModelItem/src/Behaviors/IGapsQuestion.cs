/*
 * Covariant read-only view of gaps, so IGapsQuestion<TextGap> can serve as IGapsQuestion<IGap>.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface IGapsQuestion<out TGap> where TGap : IGap
    {
        TGap[] Gaps { get; }
    }
}
