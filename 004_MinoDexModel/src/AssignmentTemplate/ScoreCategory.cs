/*
 * Plain data for score-range end messages: each category covers BeginScore to EndScore and carries
 * one message per language.
 */
using System.Collections.Generic;

namespace MinoDex.Model.AssignmentTemplate
{
    public class ScoreCategory
    {
        public int BeginScore { get; set; }
        public int EndScore { get; set; }
        public List<ScoreCategoryMessage> Messages { get; set; }
    }
    public class ScoreCategoryMessage
    {
        public Common.Enums.Language Language { get; set; }
        public string Message { get; set; }
    }
}
