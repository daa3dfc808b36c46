/*
 * Defines the base item that the question types above extend, holding the content, attachments,
 * calculator settings and a Version set in the constructor. Subclasses override GetAssets,
 * GetScoringMechanism, NeedsRecording and ValidateQuestion, and call base.ValidateQuestion first
 * so that its errors come first in the list. The base validation walks the content tree
 * recursively through rows, columns and content components. It reports autoplay blocks that hold
 * more than one audio or video, and items with more than one autoplay block that has media.
 */
using System;
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.ItemContent;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class Item
    {
        public Item()
        {
            // Version has a private setter, so this constructor value is the only one this class
            // itself assigns.
            Version = "2.9.1-dev.39";
        }
        public ItemType Type { get; set; }
        public string Name { get; set; }
        public ItemContent.ItemContent Content { get; set; }
        public string Source { get; set; }
        public Asset[] AttachedFiles { get; set; }
        public Hyperlink[] AttachedLinks { get; set; }
        public string AttachedText { get; set; }
        public virtual bool NeedsRecording => false;
        public bool Poll { get; set; }
        public int FontSize { get; set; }
        public string Version { get; private set; }
        public bool HasCalculator { get; set; }
        public CalculatorType CalculatorType { get; set; }

        /// <summary>
        /// The assets the item refers to; the base holds its attached files.
        /// </summary>
        public virtual IEnumerable<Asset> GetAssets()
        {
            // A null AttachedFiles yields an empty sequence, so callers can enumerate the result
            // without a null check.
            return AttachedFiles ?? Array.Empty<Asset>();
        }

        /// <summary>
        /// How the item is scored; the base is the default, per item.
        /// </summary>
        public virtual ScoringMechanism GetScoringMechanism()
        {
            return ScoringMechanism.AutomaticPerItem;
        }

        public virtual List<ValidationError> ValidateQuestion()
        {
            var errors = new List<ValidationError>();

            // Without content or rows, no autoplay checks run and the list comes back empty.
            if (Content?.Rows != null)
            {
                foreach (var row in Content.Rows)
                {
                    // One error is added for each top-level row that has an offending block, so
                    // several rows can add the same reason more than once.
                    if (HasMultipleAutoplayMediaInSameAutoplayBlock(row))
                    {
                        errors.Add(new ValidationError(ValidationErrorReason.AutoplayMoreThanOneMediaInSameBlock));
                    }
                }

                // Blocks are counted across the whole item, and a total above 1 adds a single
                // error however large the total is.
                int numAutoplayBlocksWithMedia = 0;
                foreach (var row in Content.Rows)
                {
                    numAutoplayBlocksWithMedia += CountAutoplayBlocksWithMedia(row);
                }
                if (numAutoplayBlocksWithMedia > 1)
                {
                    errors.Add(new ValidationError(ValidationErrorReason.AutoplayMoreThanOneAutoplayBlock));
                }
            }

            return errors;
        }

        /// <summary>
        /// Adds an EmptyElement error that carries the element itself and returns false when
        /// IsValid fails. A null element would throw here.
        /// </summary>
        protected bool ValidateContentElement(ContentElement contentElement, List<ValidationError> errors)
        {
            if (!contentElement.IsValid())
            {
                errors.Add(new ValidationError(ValidationErrorReason.EmptyElement, Type, contentElement));
                return false;
            }

            return true;
        }

        private bool HasMultipleAutoplayMediaInSameAutoplayBlock(IComponent block)
        {
            // A content component is judged alone: autoplay with one audio and one video gives 1 +
            // 1 = 2 > 1, so it is true. Rows recurse into columns and columns into their rows,
            // stopping at the first hit. Any other component type gives false.
            if (block.IsContentComponent())
            {
                var component = block as ContentComponent;
                return (component.Autoplay && component.AudioCount + component.VideoCount > 1);
            }
            else if (block.Type == ComponentType.Row)
            {
                var row = block as ContentRow;
                foreach (var column in row.Columns)
                {
                    if (HasMultipleAutoplayMediaInSameAutoplayBlock(column)) return true;
                }
            }
            else if (block.Type == ComponentType.Column)
            {
                var column = block as ContentCol;
                foreach (var component in column.Rows)
                {
                    if (HasMultipleAutoplayMediaInSameAutoplayBlock(component)) return true;
                }
            }

            return false;
        }

        private int CountAutoplayBlocksWithMedia(IComponent block)
        {
            int count = 0;
            if (block.IsContentComponent())
            {
                var component = block as ContentComponent;
                // An autoplay component with any audio or video counts as exactly one block,
                // whatever the media count. Two such components in different columns of one row
                // give 2, which triggers the item-level error.
                if (component.Autoplay && (component.AudioCount > 0 || component.VideoCount > 0))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (block.Type == ComponentType.Row)
            {
                var row = block as ContentRow;
                foreach (var column in row.Columns)
                {
                    count += CountAutoplayBlocksWithMedia(column);
                }
            }
            else if (block.Type == ComponentType.Column)
            {
                var column = block as ContentCol;
                foreach (var component in column.Rows)
                {
                    count += CountAutoplayBlocksWithMedia(component);
                }
            }

            return count;
        }
    }
}
