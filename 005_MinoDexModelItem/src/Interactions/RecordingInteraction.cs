/*
 * Asset interaction that adds an attempt count and an array of assets.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
    public class RecordingInteraction : AssetInteraction
    {
        public int NumberOfAttempts { get; set; }

        public Asset[] Assets { get; set; }
    }
}
