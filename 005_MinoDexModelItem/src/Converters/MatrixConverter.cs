/*
 * Converts items into matrix questions. Multiple-choice and multiple-response sources become a
 * one-row matrix whose columns are the former choices, and each choice interaction becomes a cell
 * in that row. Any other source goes through the inherited generic question conversion. Null
 * choice and interaction arrays on the source are replaced in place with empty ones.
 */
using System;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class MatrixConverter : QuestionConverter, IMatrixConverter
    {
        public MatrixQuestion ConvertToMatrix(Items.Item source)
        {
            switch (source.Type)
            {
                case ItemType.MultipleChoice:
                case ItemType.MultipleResponse:
                    return ConvertMultipleChoice(source as MultipleChoiceQuestion);
                default:
                    return ConvertToQuestion<MatrixQuestion, MatrixInteraction>(source, ItemType.Matrix);
            }
        }

        private MatrixQuestion ConvertMultipleChoice(MultipleChoiceQuestion question)
        {
            var item = ConvertToQuestion<MatrixQuestion, MatrixInteraction>(question, ItemType.Matrix, false);
            // A single row with Id 0 and an empty text header holds all the answers, which is why
            // every cell below uses RowId 0.
            item.Rows = new[]
            {
                new MatrixRow
                {
                    Id = 0,
                    Header = new ContentElement
                    {
                        Value = "",
                        Type = Model.Item.Enums.ElementType.Text
                    }
                }
            };
            question.Choices ??= new Choice[] { };
            // Column ids reuse the choice ids, so each interaction's ChoiceId serves directly as
            // its ColumnId.
            item.Columns = question.Choices.Select(x => new MatrixColumn
            {
                Id = x.Id,
                Header = new ContentElement
                {
                    Value = x.Value,
                    Asset = x.Asset,
                    Type = x.Type
                },
            }).ToArray();
            question.InitialInteractions ??= new ChoiceInteraction[] { };
            // All initial choice interactions become cells of one MatrixInteraction, with Selected
            // reset to false and Score reset to 0; correctness is kept.
            item.InitialInteractions = new[]
            {
                new MatrixInteraction
                {
                    ChoiceInteractions = question.InitialInteractions.Select(
                        x => new MatrixChoiceInteraction
                        {
                            RowId = 0,
                            ColumnId = x.ChoiceId,
                            Correct = x.Correct,
                            Selected = false,
                            Score = 0,
                            Id = x.Id,
                            Guid = x.Guid
                        }).ToArray()
                }
            };
            question.SolutionInteractions ??= new ChoiceInteraction[] { };
            item.SolutionInteractions = new[]
            {
                new MatrixInteraction
                {
                    ChoiceInteractions = question.SolutionInteractions.Select(
                        x => new MatrixChoiceInteraction
                        {
                            RowId = 0,
                            ColumnId = x.ChoiceId,
                            Correct = x.Correct,
                            Selected = x.Selected,
                            Score = question.AllowMultiple ? x.Correct ? 1 : 0 : x.Score,
                            Feedback = x.Feedback,
                            Guid = x.Guid,
                            Id = x.Id
                        }).ToArray()
                }
            };
            // Every matrix built from a choice question gets solid selected borders and
            // alternating row backgrounds, regardless of the source's styling.
            item.SelectedBorderStyle = Model.Item.Enums.BorderStyle.Solid;
            item.HasAlternatingRowBackgrounds = true;
            return item;
        }

    }
}
