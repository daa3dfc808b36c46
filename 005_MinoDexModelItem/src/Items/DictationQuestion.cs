/*
 * Models an audio dictation answered with text. Both bounds are seeded with 0, so they stay
 * defined when there are no interactions. For example, wrong scores -2 and -1 with a correct 5
 * give a minimum of -2 and a maximum of 5.
 */
using System.Linq;
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class DictationQuestion : Question<TextInteraction>
    {
        public DictationQuestion()
        {
            Type = ItemType.Dictation;
        }

        public Asset Dictation { get; set; }
        public Asset AudioClip { get; set; }
        public uint[] Markers { get; set; }
        public bool PlayAutomatically { get; set; }
        public bool FirstTimeDisabled { get; set; }

        public override float CalculatedMinimumScore =>
            new List<float> { 0 }.Concat(SolutionInteractions
                .Where(interaction => !interaction.Correct)
                .Select(interaction => interaction.Score)).Min();

        /// <summary>
        /// The maximum looks at all interactions, not only correct ones, and never drops below
        /// zero.
        /// </summary>
        public override float CalculatedMaximumScore =>
            new List<float> { 0 }.Concat(SolutionInteractions.Select(interaction => interaction.Score)).Max();
    }
}
