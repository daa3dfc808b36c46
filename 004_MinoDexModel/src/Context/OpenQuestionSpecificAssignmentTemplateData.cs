/*
 * Five independent flags for open-question keyword feedback and spell checking; each stays false,
 * and so off, until set.
 */
namespace MinoDex.Model.Context
{
    public class OpenQuestionSpecificAssignmentTemplateData
    {
        public bool ShowCorrectKeywords { get; set; }
        public bool ShowMissingKeywords { get; set; }
        public bool ShowIncorrectKeywords { get; set; }
        public bool ShowNegatedKeywords { get; set; }
        public bool UseSpellChecker { get; set; }
    }
}
