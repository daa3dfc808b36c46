/*
 * Scores each kind of question through one helper that wraps the given interactions in an Answer
 * and calls the question's Evaluate. Most cases pair a right answer, which must be correct and
 * reach the question's maximum, with a wrong one, which must be incorrect and score lower. The
 * second class covers types with their own scoring, such as text revision, journals, clicks, math
 * and rubrics. Questions come from the factory or are built by hand with their key in
 * SolutionInteractions. Several tests then change a setting on the same object and score it again.
 */
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Factories;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;
using Xunit;

namespace Tests.Items;

public class ScoringTests
{
    /// <summary>
    /// Shared with the other test classes; params lets callers pass the interactions inline.
    /// </summary>
    internal static Evaluation<T> Score<T>(Question<T> question, params T[] answer) where T : Interaction
    {
        return question.Evaluate(new Answer<T> { Interactions = answer });
    }

    /// <summary>
    /// The right answer must be correct, score exactly the maximum and more than zero; the wrong
    /// one must be incorrect and score strictly less.
    /// </summary>
    private static void AssertFullAndPartial<T>(Question<T> question, T[] right, T[] wrong) where T : Interaction
    {
        var full = Score(question, right);
        Assert.True(full.Correct);
        Assert.Equal(question.MaximumScore, full.Score);
        Assert.True(full.Score > 0);
        var partial = Score(question, wrong);
        Assert.False(partial.Correct);
        Assert.True(partial.Score < full.Score);
    }

    [Fact]
    public void MultipleChoiceFromTheFactoryScoresTheRightChoice()
    {
        var question = (MultipleChoiceQuestion)ItemFactory.CreateItem(ItemType.MultipleChoice);

        // The factory's key makes choice 0 correct, so selecting it alone earns the maximum and
        // selecting 1 alone earns less.
        AssertFullAndPartial(question,
            new[] { new ChoiceInteraction { ChoiceId = 0, Selected = true }, new ChoiceInteraction { ChoiceId = 1, Selected = false } },
            new[] { new ChoiceInteraction { ChoiceId = 0, Selected = false }, new ChoiceInteraction { ChoiceId = 1, Selected = true } });

        // Recalculated scoring keeps a penalty negative.
        question.ScoringType = ScoringType.Recalculated;
        // With no overridden minimum, the key entry at index 3 is given -1 and the wrong selection
        // scores exactly that.
        question.OverriddenMinimumScore = null;
        question.SolutionInteractions[3].Score = -1;
        Assert.Equal(-1f, Score(question, new ChoiceInteraction { ChoiceId = 0, Selected = false }, new ChoiceInteraction { ChoiceId = 1, Selected = true }).Score);
    }

    [Fact]
    public void MultipleResponseScoresEachSelection()
    {
        // Choice 2 is wrong but still has a selected entry in the key, carrying a -1 penalty.
        var question = new MultipleChoiceQuestion
        {
            Type = ItemType.MultipleResponse,
            AllowMultiple = true,
            SolutionInteractions = new[]
            {
                new ChoiceInteraction { ChoiceId = 0, Selected = true, Correct = true, Score = 1 },
                new ChoiceInteraction { ChoiceId = 1, Selected = true, Correct = true, Score = 1 },
                new ChoiceInteraction { ChoiceId = 2, Selected = true, Correct = false, Score = -1 },
            }
        };

        // Picking choice 2 instead of 1 brings in its penalty, so the second answer scores below
        // the first.
        AssertFullAndPartial(question,
            new[] { new ChoiceInteraction { ChoiceId = 0, Selected = true }, new ChoiceInteraction { ChoiceId = 1, Selected = true } },
            new[] { new ChoiceInteraction { ChoiceId = 0, Selected = true }, new ChoiceInteraction { ChoiceId = 2, Selected = true } });

        // Once the choice list holds ids 2 and 3, the calculated minimum is -1, the penalty of
        // choice 2.
        question.Choices = new[] { new Choice { Id = 2 }, new Choice { Id = 3 } };
        Assert.Equal(-1f, question.CalculatedMinimumScore);
    }

    [Fact]
    public void MatrixFromTheFactoryScoresEachCell()
    {
        var question = (MatrixQuestion)ItemFactory.CreateItem(ItemType.Matrix);
        // Turns the first key row into a diagonal key: a cell is correct when it is selected on
        // the diagonal or left unselected off it.
        foreach (var cell in question.SolutionInteractions[0].ChoiceInteractions)
            cell.Correct = cell.Selected == (cell.RowId == cell.ColumnId);
        // Builds an answer from the initial cells, selecting only the diagonal cells of the given
        // rows.
        MatrixInteraction Answer(params int[] selectedRows) => new MatrixInteraction
        {
            ChoiceInteractions = question.InitialInteractions[0].ChoiceInteractions
                .Select(c => new MatrixChoiceInteraction { ColumnId = c.ColumnId, RowId = c.RowId, Selected = c.RowId == c.ColumnId && selectedRows.Contains(c.RowId) }).ToArray()
        };
        Assert.Empty(question.ValidateQuestion());

        // Answering both rows gives full marks; answering only row 0 is partial and scores exactly
        // the minimum.
        AssertFullAndPartial(question, new[] { Answer(0, 1) }, new[] { Answer(0) });
        Assert.Equal(question.MinimumScore, Score(question, Answer(0)).Score);
        var reordered = Answer(0, 1);
        // Cells are matched by row and column, not by list position, so the reversed list still
        // scores the maximum and counts as correct.
        reordered.ChoiceInteractions = reordered.ChoiceInteractions.Reverse().ToArray();
        var evaluation = Score(question, reordered);
        Assert.Equal((question.MaximumScore, true), (evaluation.Score, evaluation.Correct));
    }

    [Fact]
    public void FillGapsComparesTextAsTheGapSays()
    {
        // Gap 1 ignores case and diacritics; gap 2 compares exactly.
        var question = new FillGapsQuestion
        {
            Gaps = new[] { new TextGap { Id = 1, IgnoreCase = true, IgnoreDiacritics = true }, new TextGap { Id = 2 } },
            SolutionInteractions = new[]
            {
                new GapInteraction { GapId = 1, Value = "Café", Correct = true, Score = 1 },
                new GapInteraction { GapId = 2, Value = "Paris", Correct = true, Score = 1 },
            }
        };

        // "cafe" matches "Café" in gap 1, but "paris" misses "Paris" in the strict gap 2.
        AssertFullAndPartial(question,
            new[] { new GapInteraction { GapId = 1, Value = "cafe" }, new GapInteraction { GapId = 2, Value = "Paris" } },
            new[] { new GapInteraction { GapId = 1, Value = "cafe" }, new GapInteraction { GapId = 2, Value = "paris" } });

        // A null value in a masked gap is scored as incorrect instead of throwing.
        question.Gaps[1].Mask = new Mask { Value = "##" };
        Assert.False(Score(question, new GapInteraction { GapId = 1, Value = "cafe" }, new GapInteraction { GapId = 2, Value = null }).Correct);
    }

    [Fact]
    public void DropdownsScoreTheChosenOption()
    {
        var question = new DropdownInTextQuestion
        {
            Gaps = new[] { new Dropdown { Id = 1 } },
            SolutionInteractions = new[] { new GapInteraction { GapId = 1, Value = "b", Correct = true, Score = 2 } }
        };

        // The right option earns the key's 2 points; any other option scores less.
        AssertFullAndPartial(question, new[] { new GapInteraction { GapId = 1, Value = "b" } }, new[] { new GapInteraction { GapId = 1, Value = "a" } });
    }

    [Fact]
    public void DragAndDropScoresTheDragInEachTarget()
    {
        // Key: drag 10 belongs in gap 1 and drag 11 in gap 2; each call builds fresh arrays for
        // its question.
        DragInteraction[] Solution() => new[]
        {
            new DragInteraction { GapId = 1, DragId = 10, Correct = true, Score = 1 },
            new DragInteraction { GapId = 2, DragId = 11, Correct = true, Score = 1 },
        };
        DragInteraction[] Answer(int first, int second) => new[] { new DragInteraction { GapId = 1, DragId = first }, new DragInteraction { GapId = 2, DragId = second } };

        // In-text targets and columns share the key; the wrong answers put drag 10 in both gaps,
        // or swap the two drags.
        AssertFullAndPartial(new DragAndDropInTextQuestion { Gaps = new[] { new TargetInline { Id = 1 }, new TargetInline { Id = 2 } }, SolutionInteractions = Solution() }, Answer(10, 11), Answer(10, 10));
        AssertFullAndPartial(new DragAndDropInColumnsQuestion { Gaps = new[] { new Column { Id = 1 }, new Column { Id = 2 } }, SolutionInteractions = Solution() }, Answer(10, 11), Answer(11, 10));

        var onBackground = new DragAndDropOnBackgroundQuestion
        {
            Gaps = new[] { new TargetOnBackground { Id = 1 } },
            SolutionInteractions = new[] { new DragOnBackgroundInteraction { GapId = 1, DragId = 10, Correct = true, Score = 1, Position = new Point { X = 5, Y = 5 } } }
        };
        // A drop position other than the key's (7, 9 against 5, 5) still earns full score, while
        // drag 12 in the gap scores less.
        AssertFullAndPartial(onBackground,
            new[] { new DragOnBackgroundInteraction { GapId = 1, DragId = 10, Position = new Point { X = 7, Y = 9 } } },
            new[] { new DragOnBackgroundInteraction { GapId = 1, DragId = 12 } });
    }

    [Fact]
    public void OrderVerticallyScoresEachDragInItsPlace()
    {
        var question = new OrderVerticallyQuestion
        {
            Columns = new[] { new Sortable { Id = 0, Drags = new[] { new Drag { Id = 1 }, new Drag { Id = 2 } } } },
            SolutionInteractions = new[]
            {
                new SortableInteraction { DragId = 1, Order = 0, Correct = true, Score = 1 },
                new SortableInteraction { DragId = 2, Order = 1, Correct = true, Score = 1 },
            }
        };

        // Swapping the orders puts each drag in the other's place.
        AssertFullAndPartial(question,
            new[] { new SortableInteraction { DragId = 1, Order = 0 }, new SortableInteraction { DragId = 2, Order = 1 } },
            new[] { new SortableInteraction { DragId = 1, Order = 1 }, new SortableInteraction { DragId = 2, Order = 0 } });
    }
}

public class CustomScoringTests
{
    [Fact]
    public void ReviseTextScoresSelectionAndCorrection()
    {
        // The error covers characters 4 to 6 of "The cta sat.", the span "cta", with "cat" as its
        // correction.
        var error = new Error { Id = 1, SegmentId = 1, StartPosition = 4, EndPosition = 6, Correction = "cat" };
        // The key holds two entries for the same error: a correct one worth 2 and an incorrect one
        // worth 0.
        var question = new ReviseTextQuestion
        {
            Segments = new[] { new Segment { Id = 1, Value = "The cta sat." } },
            Errors = new[] { error },
            SolutionInteractions = new[]
            {
                new SelectErrorInteraction { ErrorId = 1, Correct = true, Score = 2 },
                new SelectErrorInteraction { ErrorId = 1, Correct = false, Score = 0 },
            }
        };
        // The answer's Error carries no id, only the segment, the span and the correction.
        SelectErrorInteraction Mark(string correction) => new SelectErrorInteraction { Error = new Error { SegmentId = 1, StartPosition = 4, EndPosition = 6, Correction = correction } };

        // "Cat" against "cat" earns the full 2, so case is ignored; "dog" earns 1 of 2 for finding
        // the error with a wrong correction.
        var full = ScoringTests.Score(question, Mark("Cat"));
        Assert.Equal((2f, true), (full.Score, full.Correct));
        Assert.Equal(question.MaximumScore, full.Score);
        var half = ScoringTests.Score(question, Mark("dog"));
        Assert.Equal((1f, false), (half.Score, half.Correct));
        // A span starting at 0 instead of 4 earns nothing, even though its correction contains the
        // right word.
        var fromTheStart = ScoringTests.Score(question, new SelectErrorInteraction { Error = new Error { SegmentId = 1, StartPosition = 0, EndPosition = 6, Correction = "The cat" } });
        Assert.Equal(0f, fromTheStart.Score);
    }

    [Fact]
    public void JournalScoresEachBookedLine()
    {
        // Every line is booked in entry 1 and flagged correct; account code, amount and debit or
        // credit side tell the lines apart.
        JournalInteraction Line(string code, double amount, State state) => new JournalInteraction { EntryId = 1, Code = code, Amount = amount, State = state, Correct = true };
        var chart = new MinoDex.Model.Item.Economatic.AccountChart { Accounts = new[] { new MinoDex.Model.Item.Economatic.Account { Code = "400" }, new MinoDex.Model.Item.Economatic.Account { Code = "550" } } };
        // Binary scoring gives each key line one point, so the maximum is 2.
        var question = new JournalQuestion { BinaryScore = true, AccountChart = chart, SolutionInteractions = new[] { Line("400", 100, State.Debit), Line("550", 100, State.Credit) } };

        var full = ScoringTests.Score(question, Line("400", 100, State.Debit), Line("550", 100, State.Credit));
        Assert.Equal((2f, true), (full.Score, full.Correct));
        Assert.Equal(question.MaximumScore, full.Score);
        // The credit line's 90 differs from the key's 100, so only the debit line earns its point:
        // 1 of 2.
        var partial = ScoringTests.Score(question, Line("400", 100, State.Debit), Line("550", 90, State.Credit));
        Assert.Equal((1f, false), (partial.Score, partial.Correct));

        // With extra lines forbidden, splitting the debit into two lines of 50 scores 0, and the
        // answer still has its three lines after evaluation.
        question.NoExtraLinesAllowed = true;
        var split = new Answer<JournalInteraction> { Interactions = new[] { Line("400", 50, State.Debit), Line("400", 50, State.Debit), Line("550", 100, State.Credit) } };
        var splitEvaluation = question.Evaluate(split);
        Assert.Equal((0f, false, 3), (splitEvaluation.Score, splitEvaluation.Correct, split.Interactions.Length));
    }

    [Fact]
    public void ClickOnBackgroundScoresTheHotspotsHit()
    {
        // One click is allowed; hotspot 1 is correct for 1 point and hotspot 2 is wrong for 0.
        var question = new ClickOnBackgroundQuestion
        {
            LimitClicks = true,
            ClicksLimit = 1,
            Hotspots = new Hotspot[] { new RectangleHotspot { Id = 1, Width = 10, Height = 10 }, new CircleHotspot { Id = 2, RadiusX = 5, RadiusY = 5 } },
            SolutionInteractions = new[]
            {
                new ClickOnBackgroundInteraction { HotspotId = 1, Correct = true, Score = 1 },
                new ClickOnBackgroundInteraction { HotspotId = 2, Correct = false, Score = 0 },
            }
        };

        var full = ScoringTests.Score(question, new ClickOnBackgroundInteraction { HotspotId = 1, Position = new Point { X = 3, Y = 4 } });
        Assert.Equal((1f, true), (full.Score, full.Correct));
        Assert.Equal(question.MaximumScore, full.Score);
        var wrong = ScoringTests.Score(question, new ClickOnBackgroundInteraction { HotspotId = 2, Position = new Point { X = 50, Y = 50 } });
        Assert.Equal((0f, false), (wrong.Score, wrong.Correct));

        // With one click the maximum was 1; after hotspot 2 is given 2 points and the limit is
        // lifted, both key scores add up to 1 + 2 = 3.
        question.SolutionInteractions[1].Score = 2;
        question.LimitClicks = false;
        Assert.Equal(3f, question.CalculatedMaximumScore);
    }

    [Fact]
    public void MathScoresEachProblemByItsFormula()
    {
        // One problem with one gap; only the gap's LaTeX changes between answers.
        MathInteraction Problem(string latex) => new MathInteraction { ProblemId = 1, GapInteractions = new[] { new MathGapInteraction { GapId = 1, LateX = latex } } };
        var solution = Problem("2 \\cdot x");
        solution.Correct = true;
        solution.Score = 3;
        var question = new MathQuestion { Problems = new[] { new MathProblem { Id = 1 } }, SolutionInteractions = new[] { solution } };

        // "{2x}" and "2 \cdot x" differ as text yet score the full 3, so the formulas are not
        // compared as plain strings.
        var full = ScoringTests.Score(question, Problem("{2x}"));
        Assert.Equal((3f, true), (full.Score, full.Correct));
        Assert.Equal(question.MaximumScore, full.Score);
        var wrong = ScoringTests.Score(question, Problem("3x"));
        Assert.Equal((0f, false), (wrong.Score, wrong.Correct));
        // An answer with no gap interactions scores 0 instead of throwing.
        var blank = ScoringTests.Score(question, new MathInteraction { ProblemId = 1 });
        Assert.Equal((0f, false), (blank.Score, blank.Correct));

        // A wrong answer to a question without initial interactions takes the minimum.
        question.ScoringType = ScoringType.MinMax;
        // Under MinMax with an overridden minimum of -1, the wrong answer scores that minimum.
        question.OverriddenMinimumScore = -1;
        Assert.Equal(-1f, ScoringTests.Score(question, Problem("3x")).Score);
    }

    [Fact]
    public void RubricQuestionScoresUpToTheRubricMaximum()
    {
        var asset = new Asset { Id = "recording-1" };
        var question = new OralQuestion
        {
            RubricScoreData = new MinoDex.Model.Item.Rubrics.RubricScoreData
            {
                Type = RubricType.Criteria,
                Criteria = new[] { new MinoDex.Model.Item.Rubrics.RubricCriterion { MinScore = 0, MaxScore = 3 }, new MinoDex.Model.Item.Rubrics.RubricCriterion { MinScore = 0, MaxScore = 2 } }
            },
            SolutionInteractions = new[] { new AssetInteraction { Asset = asset, Correct = true, Score = 5 } }
        };

        // The key's score of 5 and the criteria maxima of 3 + 2 both come to 5, and the question's
        // maximum is 5.
        Assert.Equal(5f, question.MaximumScore);
        // A new Asset with the same id counts as the keyed recording; a different id scores 0 and
        // is not correct.
        var full = ScoringTests.Score(question, new AssetInteraction { Asset = new Asset { Id = "recording-1" } });
        Assert.Equal((5f, true), (full.Score, full.Correct));
        var other = ScoringTests.Score(question, new AssetInteraction { Asset = new Asset { Id = "recording-2" } });
        Assert.Equal((0f, false), (other.Score, other.Correct));
    }
}
