/*
 * Groups keyword feedback entries into four lists: correct, negated, wrong and missing keywords.
 * Each entry holds a value, its feedback, another value and a keyword type, all set through the
 * constructor. The lists stay null until assigned.
 */
using System.Collections.Generic;

namespace MinoDex.Model.Item.General
{
   public class KeywordFeedbackElement
   {
      public string Value { get; set; }
      public string Feedback { get; set; }
      public string OtherValue { get; set; }
      public string KeywordType { get; set; }

      public KeywordFeedbackElement(string value, string feedback, string otherValue, string keywordType)
      {
         Value = value;
         Feedback = feedback;
         OtherValue = otherValue;
         KeywordType = keywordType;
      }
   }

   public class KeywordFeedbackElementCollection
   {
      public List<KeywordFeedbackElement> CorrectKeywordFeedback { get; set; }
      public List<KeywordFeedbackElement> NegatedKeywordFeedback { get; set; }
      public List<KeywordFeedbackElement> WrongKeywordFeedback { get; set; }
      public List<KeywordFeedbackElement> MissingKeywordFeedback { get; set; }
   }
}
