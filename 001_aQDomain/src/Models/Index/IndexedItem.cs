/*
 * Search document for one item: SearchItem's fields plus tree path, order, ancestor ids, user and
 * group ids, hint, source and feedback texts, per-interaction text lists, instructions and
 * metadata entries. IndexedMetadata holds one metadata key id and name with its value and type.
 */
using System;
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using Nest;


namespace aQ.Domain.Models.Index
{
    public class IndexedItem : SearchItem
    {
        public string Path { get; set; }

        public int Order { get; set; }

        public int[] Ancestors { get; set; }

        public int[] Users { get; set; }

        public int[] Groups { get; set; }
               

        public string Hint { get; set; }

        public string Source { get; set; }

        public string GeneralFeedback { get; set; }

        public string NegativeFeedback { get; set; }

        public string PositiveFeedback { get; set; }

        public List<string> Interactions { get; set; }

        public List<string> InteractionsFeedback { get; set; }

        public List<string> InteractionsHints { get; set; }

        public List<string> Instructions { get; set; }

        public List<IndexedMetadata> Metadata { get; set; }

        public ScoringMechanism? ScoringMechanism { get; set; }
    }


    public class IndexedMetadata
    {
        public int KeyId { get; set; }
        public string KeyName { get; set; }

        /// <summary>
        /// The Nest Keyword attribute maps Value as a keyword field, so it is matched as a whole
        /// value and not analysed as full text.
        /// </summary>
        [Keyword]
        public string Value { get; set; }

        public aQ.Domain.Enums.MetadataType Type { get; set; }
    }
}
