/*
 * Models a dialog whose lines belong to participants. Each score bound is the sum over the lines
 * of the per-line bound. A line's bound compares its fixed solution scores with a sum of its
 * keyword scores. A recording is needed when any participant answers by voice.
 */
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.ItemParts;
using System;
using MinoDex.Model.Item.Validation;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.Items
{
    public class DialogQuestion : Question<LineInteraction>
    {
        public DialogQuestion()
        {
            Type = ItemType.Dialog;
        }

        public Participant[] Participants { get; set; }
        public DialogLine[] Lines { get; set; }
        public bool SequentialInput { get; set; }

        public override float CalculatedMinimumScore => Lines.Sum(dialogLine => GetMinScoreByLine(dialogLine));
        public override float CalculatedMaximumScore => Lines.Sum(dialogLine => GetMaxScoreByLine(dialogLine));

        public override bool NeedsRecording => Participants.Any(p =>
            p.AnswerType == AnswerType.Voice || p.AnswerType == AnswerType.VoiceAndText);

        public float GetMaxScoreByLine(DialogLine line)
        {
            // First throws InvalidOperationException if no participant has the line's
            // ParticipantId. Lines for participants who give no answer add zero.
            if (Participants.First(x => x.Id == line.ParticipantId).AnswerType == AnswerType.None)
            {
                return 0;
            }

            // Concatenating 0 keeps Max defined for a line with no solution interactions and keeps
            // the result at zero or above.
            var fixedSolutionScore = SolutionInteractions.Where(x => x.LineId == line.Id).Select(dialogInteraction => dialogInteraction.Score).Concat(new[] { 0f }).Max();
            // Only positive keyword scores count. For example, keywords 2, 2 and -1 sum to 4,
            // which beats a fixed score of 3.
            var keywordBasedScore = line.Keywords.Sum(sentence => Math.Max(0, sentence.Score));

            return Math.Max(fixedSolutionScore, keywordBasedScore);
        }

        public float GetMinScoreByLine(DialogLine line)
        {
            if (Participants.First(x => x.Id == line.ParticipantId).AnswerType == AnswerType.None)
            {
                return 0;
            }

            // This mirrors the maximum: the 0 keeps Min defined, and only negative keyword scores
            // are summed.
            var fixedSolutionScore = SolutionInteractions.Where(x => x.LineId == line.Id).Select(dialogInteraction => dialogInteraction.Score).Concat(new[] { 0f }).Min();
            var keywordBasedScore = line.Keywords.Sum(sentence => Math.Min(0, sentence.Score));

            return Math.Min(fixedSolutionScore, keywordBasedScore);
        }
    }
}
