/*
 * Holds a segment-translation question, with source language and segments, and derives its score
 * bounds from single extreme solution interaction scores. A null SolutionInteractions gives bounds
 * of 0.
 */
using System;
using System.Linq;
using MinoDex.Model.Common;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Items
{
    public class TranslateSegmentsQuestion : Question<SegmentInteraction>
    {
        public TranslateSegmentsQuestion()
        {
            Type = ItemType.TranslateSegmentsQuestion;
        }

        public string SourceLanguage { get; set; }
        public Segment[] Segments { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                if (SolutionInteractions != null)
                {
                    // The lowest incorrect score, never above 0, so incorrect scores of -1 and -4
                    // give -4.
                    return SolutionInteractions.Where(i => !i.Correct).Select(i => i.Score)
                        .Concat(new[] { 0.0f }).Min();
                }
                return 0;
            }
        }

        public override float CalculatedMaximumScore
        {
            get
            {
                if (SolutionInteractions != null)
                {
                    // The highest score over correct and incorrect interactions alike, never below
                    // 0, so scores of 5 and -1 give 5.
                    return SolutionInteractions.Select(i => i.Score)
                        .Concat(new[] { 0.0f }).Max();
                }
                return 0;
            }
        }
    }
}
