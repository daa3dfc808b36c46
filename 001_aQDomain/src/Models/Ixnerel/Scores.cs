/*
 * Stores one integer Score for a session and a tree, both named by access code, with a byte-sized
 * Level and an AsrEnabled flag.
 */
namespace aQ.Domain.Models.Ixnerel
{
    public partial class Scores
    {
        public int IxnerelScoreId { get; set; }
        public string SessionAccessCode { get; set; }
        public string TreeAccessCode { get; set; }
        public int Score { get; set; }
        public byte Level { get; set; }
        public bool AsrEnabled { get; set; }
    }
}
