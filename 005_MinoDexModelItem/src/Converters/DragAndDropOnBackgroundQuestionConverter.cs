/*
 * Converts items into drag-and-drop text-on-background questions. When the target type is
 * drag-drop text on background, gaps-on-background and dropdown-on-background sources each go down
 * their own path. Every other pair goes to the shared base conversion. Both dedicated paths copy
 * the background settings and gaps, and build a drag list whose first entry is an empty text drag
 * with Id -1. They start every gap on that empty drag and rebuild the solutions so that they refer
 * to drag Ids.
 */
using System.Collections.Generic;
using System.Linq;

namespace MinoDex.Model.Item.Converters
{
    using Common.Enums;
    using General;
    using Interactions;
    using ItemParts;
    using Items;

    using MinoDex.Model.Item.Enums;

    public class DragAndDropOnBackgroundQuestionConverter : QuestionConverter, IDragAndDropOnBackgroundQuestionConverter
    {
        public DragAndDropOnBackgroundQuestion ConvertToDragDropOnBackgroundQuestion(Item source, ItemType type)
        {
            if (source.Type == ItemType.GapsOnBackground && type == ItemType.DragDropTextOnBackground)
            {
                return ConvertGapsOnBackground(source as FillGapsOnBackgroundQuestion);
            }

            if (source.Type == ItemType.DropdownTextOnBackground && type == ItemType.DragDropTextOnBackground)
            {
                return ConvertDropdownTextOnBackground(source as DropdownOnBackgroundQuestion);
            }

            // Every pair not matched above goes through the generic base conversion, including
            // these two source types when they are converted to another target type.
            return ConvertToQuestion<DragAndDropOnBackgroundQuestion, DragOnBackgroundInteraction>(source, type);
        }

        private DragAndDropOnBackgroundQuestion ConvertDropdownTextOnBackground(
            DropdownOnBackgroundQuestion question)
        {
            var textOnBg = ConvertToQuestion<DragAndDropOnBackgroundQuestion, DragOnBackgroundInteraction>(question, ItemType.DragDropTextOnBackground, false);
            textOnBg.Background = question.Background;
            textOnBg.ShowLines = question.ShowLines;
            textOnBg.LineEndpointType = question.LineEndpointType;
            textOnBg.IsBackgroundScaled = question.IsBackgroundScaled;
            textOnBg.ShowGapBorders = false;
            textOnBg.ShowGaps = true;
            textOnBg.Snapping = true;
            textOnBg.InfinitePiles = false;
            textOnBg.Shuffle = true;
            // Gaps keep their source Id, so interactions can still refer to them by GapId. Sizing
            // is forced to Fixed and hot spots are emptied.
            textOnBg.Gaps = question.Gaps.Select(g =>
                new TargetOnBackground
                {
                    Id = g.Id,
                    Feedback = g.Feedback,
                    Hint = g.Hint,
                    Position = g.Position,
                    Sizing = GapSizing.Fixed,
                    Width = g.Width,
                    HotSpots = new Polygon[0],
                    EndPoints = g.EndPoints
                }).ToArray();

            // Slot 0 is an empty text drag with Id -1. Initial and solution interactions use it to
            // stand for an unfilled gap.
            var drags = new List<Drag>
            {
                new Drag
                {
                    Id = -1, Type = ElementType.Text
                }
            };
            // One drag is made for each solution interaction, with its index as Id, even when
            // values repeat, so Drags[k + 1] has Id k.
            drags.AddRange(question.SolutionInteractions.Select((x, i) => new Drag
            {
                Id = i,
                Value = x.Value,
                Type = ElementType.Text
            }));
            textOnBg.Drags = drags.ToArray();

            // Each gap starts paired with the empty drag -1, with interaction Ids 0, 1, 2 and so
            // on in gap order.
            textOnBg.InitialInteractions = textOnBg.Gaps.Select((x, i) => new DragOnBackgroundInteraction {Id = i, DragId = -1, GapId = x.Id}).ToArray();

            // Solutions are grouped by gap. Each group first gets an entry pairing the empty drag
            // with the gap, then one entry for each source solution. That entry's DragId is the
            // first drag with the same Value, so a repeated value resolves to the earliest drag.
            // Example: (gap 5, a), (gap 5, b), (gap 7, c) give drags -1, 0:a, 1:b, 2:c and
            // drag/gap pairs -1/5, 0/5, 1/5, -1/7, 2/7.
            textOnBg.SolutionInteractions = question.SolutionInteractions.GroupBy(x => x.GapId)
                .SelectMany(group => new DragOnBackgroundInteraction[] { new DragOnBackgroundInteraction { DragId = -1, GapId = group.Key } }.Concat(group.Select(x => new DragOnBackgroundInteraction
                {
                    DragId = textOnBg.Drags.First(d => d.Value == x.Value).Id, GapId = group.Key, Score = x.Score, Value = x.Value, Correct = x.Correct, Feedback = x.Feedback
                })))
                .Select((x, i) =>
                {
                    // Ids are renumbered 0 to n-1 across the flattened list by setting them on the
                    // newly created objects; ToArray runs the query once.
                    x.Id = i;
                    return x;
                }).ToArray();


            return textOnBg;
        }

        private DragAndDropOnBackgroundQuestion ConvertGapsOnBackground(
            FillGapsOnBackgroundQuestion question)
        {
            var textOnBg =
                ConvertToQuestion<DragAndDropOnBackgroundQuestion, DragOnBackgroundInteraction>(question,
                    ItemType.DragDropTextOnBackground, false);
            textOnBg.ShowGaps = true;
            textOnBg.Background = question.Background;
            textOnBg.ShowLines = question.ShowLines;
            textOnBg.LineEndpointType = question.LineEndpointType;
            // Unlike the dropdown path, this path switches background scaling off and copies gap
            // sizing from the source.
            textOnBg.IsBackgroundScaled = false;
            textOnBg.ShowGapBorders = false;
            textOnBg.Snapping = true;
            textOnBg.InfinitePiles = false;
            textOnBg.Shuffle = true;
            textOnBg.Gaps = question.Gaps.Select(g =>
                new TargetOnBackground
                {
                    Id = g.Id,
                    Feedback = g.Feedback,
                    Hint = g.Hint,
                    Position = g.Position,
                    Sizing = g.Sizing,
                    Width = g.Width,
                    HotSpots = new Polygon[0],
                    EndPoints = g.EndPoints
                }).ToArray();
            textOnBg.SolutionInteractions = new DragOnBackgroundInteraction[question.SolutionInteractions.Length];
            // Drags is sized as one slot per solution with a non-empty Value, plus one for the
            // empty drag, so the CreateDrag calls below fill it exactly.
            textOnBg.Drags = new Drag[question.SolutionInteractions.Where(si => !string.IsNullOrEmpty(si.Value)).Count() + 1];
            textOnBg.InitialInteractions = new DragOnBackgroundInteraction[textOnBg.Gaps.Length];
            textOnBg.Drags[0] = new Drag
            {
                Id = -1, Type = ElementType.Text
            };
            var index = 0;
            foreach (var gapInteraction in question.SolutionInteractions)
            {
                Drag drag;
                // A non-empty value gets a new drag, and equal values are not merged; an empty
                // value points the solution at the empty drag -1. Example: values x, empty, y give
                // drags -1, 0:x, 1:y and solution DragIds 0, -1, 1.
                if (!string.IsNullOrEmpty(gapInteraction.Value))
                {
                    drag = CreateDrag(gapInteraction, textOnBg.Drags);
                }
                else
                {
                    drag = textOnBg.Drags[0];
                }
                textOnBg.SolutionInteractions[index] = new DragOnBackgroundInteraction
                {
                    GapId = gapInteraction.GapId,
                    Id = index,
                    Correct = gapInteraction.Correct,
                    Score = gapInteraction.Score,
                    Feedback = gapInteraction.Feedback,
                    DragId = drag.Id
                };
                index++;
            }

            var i = 0;
            foreach (var gap in textOnBg.Gaps)
            {
                textOnBg.InitialInteractions[i] = new DragOnBackgroundInteraction
                {
                    Id = i,
                    GapId = gap.Id,
                    DragId = -1,
                    Correct = false,
                    Score = 0f,
                    Feedback = ""
                };
                i++;
            }
            return textOnBg;
        }

        private Drag CreateDrag(GapInteraction gapInteraction, Drag[] drags)
        {
            // Takes the first unfilled slot, so drags fill in order after slot 0. The Id is the
            // slot minus one, so slot 1 gets Id 0.
            var index = System.Array.IndexOf(drags, null);
            var newDrag = new Drag
            {
                Id = index - 1, Value = gapInteraction.Value, Type = ElementType.Text
            };
            drags[index] = newDrag;
            return newDrag;
        }
    }
}
