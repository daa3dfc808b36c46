using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// Represents an instance of an interaction.
    /// </summary>
    public abstract partial class Interaction
    {
                public Guid Guid { get; set; }


                public int Id { get; set; }

        /// <summary>
        /// When true, the interactions leads to a correct (complete) response for the associated item. For example, if the item is Choice type and has 2 answers, whereby both answers are correct, and the user only interacts with one of them leading to some result, the Correct property will be false (since the user haven't selected all the correct answers), otherwise it will be true.
        /// </summary>
        public bool Correct { get; set; }

        /// <summary>
        /// Represents the score that was achieved by this specific user interaction.Score values depend on the possible score for an item-based interaction. For example, if the item is Choice type and has 2 answers correct, and the score for the item interaction is given as 2, each correct selection will have the score 1, giving a sum of 2 for the scenario.
        /// </summary>
        public float Score { get; set; }

        /// <summary>
        /// User feedback of a specific interaction.
        /// </summary>
        public string Feedback { get; set; }

        /// <summary>
        /// By default an answer matches when Equals matches or when it gives the same values;
        /// derived types can relax this.
        /// </summary>
        public virtual bool AnswerEquals(Interaction obj, Item.Items.Item question)
        {
            return this.Equals(obj) || ValueEquals(obj, question);
        }

        /// <summary>
        /// Compares two collections of interactions
        /// </summary>
        /// <param name="a">First collection</param>
        /// <param name="b">Second collection</param>
        /// <returns>Returns true if and only if all interactions in collection A are contained in collection B and vice versa</returns>
        public static bool Equals(Interaction[] a, Interaction[] b)
        {
            // test the reference first
            if (a == null && b == null)
            {
                // Two null collections count as equal.
                return true;
            }
            // test for null
            else if (a == null || b == null)
            {
                return false;
            }
            // test length
            else if (a.Length != b.Length)
            {
                return false;
            }
            // test for empty arrays
            else if (a.Length == 0 && b.Length == 0)
            {
                return true;
            }

            // test each element
            List<Interaction> remaining = new List<Interaction>(b);
            // Works like a multiset: each match is removed, so duplicates in a must be matched by
            // the same number in b.
            foreach (Interaction x in a)
            {
                int index = -1;
                for (int j = 0; j < remaining.Count; j++)
                {
                    Interaction y = remaining[j];

                    // When several elements match, the last match is the one removed.
                    if (x.Equals(y))
                    {
                        index = j;
                    }
                }
                if (index == -1)
                {
                    return false;
                }
                remaining.RemoveAt(index);
            }
            return true;
        }

        /// <summary>
        /// Picks the interaction class for each item type. Unknown types and Null return null
        /// without reading the JSON.
        /// </summary>
        public static Interaction[] Parse(ItemType type, string interactionsJson)
        {
            switch (type)
            {
                case ItemType.ContentItem:
                default:
                    return null;
                case ItemType.SituationalJudge:
                    return JsonConvert.DeserializeObject<ButtonInteraction[]>(interactionsJson);
                case ItemType.OpenQuestion:
                    return JsonConvert.DeserializeObject<TextInteraction[]>(interactionsJson);
                case ItemType.VerbConjugation:
                    return JsonConvert.DeserializeObject<GapInteraction[]>(interactionsJson);
                case ItemType.Canvas:
                    return JsonConvert.DeserializeObject<CanvasInteraction[]>(interactionsJson);
                // Audio and video recordings are stored the same way.
                case ItemType.Recording:
                case ItemType.VideoRecording:
                    return JsonConvert.DeserializeObject<RecordingInteraction[]>(interactionsJson);
                // Regular, multiple choice and true/false items all store choice interactions.
                case ItemType.Regular:
                    return JsonConvert.DeserializeObject<ChoiceInteraction[]>(interactionsJson);
                case ItemType.MultipleChoice:
                    return JsonConvert.DeserializeObject<ChoiceInteraction[]>(interactionsJson);
                case ItemType.TrueFalse:
                    return JsonConvert.DeserializeObject<ChoiceInteraction[]>(interactionsJson);
                case ItemType.DropdownInText:
                    return JsonConvert.DeserializeObject<GapInteraction[]>(interactionsJson);
                case ItemType.FillGaps:
                    return JsonConvert.DeserializeObject<GapInteraction[]>(interactionsJson);
                case ItemType.Word:
                    return JsonConvert.DeserializeObject<DragInteraction[]>(interactionsJson);
                case ItemType.GapsOnBackground:
                    return JsonConvert.DeserializeObject<GapInteraction[]>(interactionsJson);
                case ItemType.ClozeText:
                    return JsonConvert.DeserializeObject<GapInteraction[]>(interactionsJson);
                case ItemType.DragDropInText:
                    return JsonConvert.DeserializeObject<DragInteraction[]>(interactionsJson);
                case ItemType.DragDropTextOnBackground:
                    return JsonConvert.DeserializeObject<DragOnBackgroundInteraction[]>(interactionsJson);
                case ItemType.DragDropImageOnBackground:
                    return JsonConvert.DeserializeObject<DragOnBackgroundInteraction[]>(interactionsJson);
                case ItemType.Situation:
                    return JsonConvert.DeserializeObject<TextInteraction[]>(interactionsJson);
                case ItemType.Dialog:
                    return JsonConvert.DeserializeObject<LineInteraction[]>(interactionsJson);
                case ItemType.JournalEntry:
                    return JsonConvert.DeserializeObject<JournalInteraction[]>(interactionsJson);
                // Dragboard, Table and Balance items all store balance interactions.
                case ItemType.BalanceDragDrop:
                    return JsonConvert.DeserializeObject<BalanceInteraction[]>(interactionsJson);
                case ItemType.ArrangeVertical:
                    return JsonConvert.DeserializeObject<SortableInteraction[]>(interactionsJson);
                case ItemType.Matrix:
                    return JsonConvert.DeserializeObject<MatrixInteraction[]>(interactionsJson);
                // Shuffle items store sortable interactions, the same as Sortable items.
                case ItemType.Shuffle:
                    return JsonConvert.DeserializeObject<SortableInteraction[]>(interactionsJson);
                case ItemType.Table:
                    return JsonConvert.DeserializeObject<BalanceInteraction[]>(interactionsJson);
                case ItemType.Balance:
                    return JsonConvert.DeserializeObject<BalanceInteraction[]>(interactionsJson);
                case ItemType.VerticalText:
                    return JsonConvert.DeserializeObject<TextInteraction[]>(interactionsJson);
                case ItemType.MathGaps:
                    return JsonConvert.DeserializeObject<MathInteraction[]>(interactionsJson);
                case ItemType.Dividesentence:
                    return JsonConvert.DeserializeObject<DivideSentenceInteraction[]>(interactionsJson);
                case ItemType.SelectText:
                    return JsonConvert.DeserializeObject<SelectTextInteraction[]>(interactionsJson);
                case ItemType.SquareCrossword:
                    return JsonConvert.DeserializeObject<CrosswordInteraction[]>(interactionsJson);
                case ItemType.TranslateSegmentsQuestion:
                    return JsonConvert.DeserializeObject<SegmentInteraction[]>(interactionsJson);
                case ItemType.ClickOnBackground:
                    return JsonConvert.DeserializeObject<ClickOnBackgroundInteraction[]>(interactionsJson);
                case ItemType.ReviseText:
                    return JsonConvert.DeserializeObject<SelectErrorInteraction[]>(interactionsJson);
                case ItemType.Conversation:
                    return JsonConvert.DeserializeObject<AssetsInteraction[]>(interactionsJson);
            }
        }
    }
}
