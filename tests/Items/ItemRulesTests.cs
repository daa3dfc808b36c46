/*
 * Tests the rules items keep beyond scoring: validation reasons and the data they carry, item
 * round trips through the model's JSON settings, the hotspot and interaction parsers, the asset,
 * HTML, LaTeX, sentence and mask helpers, prefilled-text rendering, and the geometry behind
 * hotspot and drop-zone overlap. Each test builds its items itself, from the factory or by hand,
 * so the tests share no state. A round trip must give back the same concrete class, the same Type
 * and identical JSON.
 */
using System.Linq;
using MinoDex.Model.Common.Converter;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Factories;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.Utilities;
using MinoDex.Model.Item.Validation;
using Newtonsoft.Json;
using Xunit;

namespace Tests.Items;

#pragma warning disable CS0618 // JsonSettings is obsolete but still the model's settings
public class ItemRulesTests
{
    [Fact]
    public void ValidationNamesWhatIsWrong()
    {
        var question = (MultipleChoiceQuestion)ItemFactory.CreateItem(ItemType.MultipleChoice);
        question.Choices[0].Value = "yes";
        question.Choices[1].Value = "no";
        Assert.Empty(question.ValidateQuestion());

        // Emptying choice 2 and dropping the correct entries from the key gives two errors,
        // reported in this order: the missing correct answer first, then the empty element.
        question.Choices[1].Value = "";
        question.SolutionInteractions = question.SolutionInteractions.Where(s => !s.Correct).ToArray();
        Assert.Equal(new[] { ValidationErrorReason.NoCorrectAnswer, ValidationErrorReason.EmptyElement }, question.ValidateQuestion().Select(e => e.Reason));
        // The empty element's data is a string; the choice at index 1 is reported as "2".
        Assert.Equal("2", question.ValidateQuestion()[1].Data);

        // Builds a 40-wide drop zone at the given x with y fixed at 0; zones at x 0 and x 100 lie
        // apart.
        TargetOnBackground Zone(int id, int x) => new TargetOnBackground { Id = id, Position = new Point { X = x, Y = 0 }, Width = 40 };
        var onBackground = new DragAndDropOnBackgroundQuestion
        {
            Background = new Asset { Id = "1" },
            Drags = new[] { new Drag { Id = 10, Value = "a" } },
            Gaps = new[] { Zone(1, 0), Zone(2, 100) },
            SolutionInteractions = new[] { new DragOnBackgroundInteraction { GapId = 1, DragId = 10, Correct = true, Score = 1 }, new DragOnBackgroundInteraction { GapId = 2, DragId = 10, Correct = true, Score = 1 } }
        };
        // Two separate zones, each with a correct drag in the key: neither overlap nor a missing
        // answer is reported.
        Assert.DoesNotContain(onBackground.ValidateQuestion(), e => e.Reason is ValidationErrorReason.DropZonesOverlap or ValidationErrorReason.NoCorrectAnswer);
        // Moving zone 2 to x 20 makes it share x 20 to 40 with zone 1, and trimming the key leaves
        // zone 2 without a correct drag, so both errors appear and the second names zone 2.
        onBackground.Gaps[1].Position.X = 20;
        onBackground.SolutionInteractions = onBackground.SolutionInteractions.Take(1).ToArray();
        var errors = onBackground.ValidateQuestion();
        Assert.Contains(errors, e => e.Reason == ValidationErrorReason.DropZonesOverlap);
        Assert.Contains(errors, e => e.Reason == ValidationErrorReason.NoCorrectAnswer && (string)e.Data == "2");

        // Questions without a key yet report it instead of throwing.
        Assert.Contains(ValidationErrorReason.NoAnswerPerRow, new MatrixQuestion { OneAnswerPerRow = true, Rows = new[] { new MatrixRow { Id = 0 } }, SolutionInteractions = new MatrixInteraction[0] }.ValidateQuestion().Select(e => e.Reason));
        // With columns null the matrix has no choices to offer, which is reported as fewer than
        // two choices.
        Assert.Contains(ValidationErrorReason.NoTwoChoices, new MatrixQuestion { OneAnswerPerRow = false, Columns = null, SolutionInteractions = null }.ValidateQuestion().Select(e => e.Reason));
        Assert.Contains(ValidationErrorReason.NoAnswerPerRow, new ImageMatrixQuestion { Rows = new[] { new ImageMatrixRow { Id = 0, Choices = new Choice[0] } }, SolutionInteractions = null }.ValidateQuestion().Select(e => e.Reason));
        // A balance question with a null key reports that no gap has a value.
        Assert.Contains(ValidationErrorReason.BalanceNoGapsWithValue, new BalanceQuestion { SolutionInteractions = null }.ValidateQuestion().Select(e => e.Reason));
    }

    [Fact]
    public void ItemsSurviveTheModelsJsonSettings()
    {
        // Four types with different interaction shapes, including a matrix and a background item,
        // test the polymorphic round trip.
        foreach (var type in new[] { ItemType.MultipleChoice, ItemType.Matrix, ItemType.ArrangeVertical, ItemType.ClickOnBackground })
        {
            var item = (Item)ItemFactory.CreateItem(type);
            var json = JsonConvert.SerializeObject(item, JsonSettings.Settings);
            var back = JsonConvert.DeserializeObject<Item>(json, JsonSettings.Settings);

            // Reading into the base Item must restore the concrete class and the Type value, and
            // writing it again must give byte-identical JSON, so no member is lost or reordered.
            Assert.Equal((item.GetType(), type), (back.GetType(), back.Type));
            Assert.Equal(json, JsonConvert.SerializeObject(back, JsonSettings.Settings));
        }

        // Hotspots are read here without the model settings; the discriminator is found under
        // either "type" or "Type", as the first two entries show.
        var hotspots = JsonConvert.DeserializeObject<Hotspot[]>("[{\"type\":\"Circle\",\"RadiusX\":3},{\"Type\":\"Rectangle\",\"Width\":4},{\"type\":\"Polygon\",\"Points\":[{\"X\":1,\"Y\":2}]}]");
        Assert.Equal(3, ((CircleHotspot)hotspots[0]).RadiusX);
        Assert.Equal(4, ((RectangleHotspot)hotspots[1]).Width);
        Assert.Equal(2, ((PolygonHotspot)hotspots[2]).Points[0].Y);
        // A lowercase shape name is not accepted and throws ArgumentException or a subclass of it.
        Assert.ThrowsAny<System.ArgumentException>(() => JsonConvert.DeserializeObject<Hotspot>("{\"type\":\"circle\"}"));
        // A null entry stays null instead of becoming a hotspot.
        Assert.Null(JsonConvert.DeserializeObject<Hotspot[]>("[null]")[0]);

        // Interaction.Parse picks the interaction class from the item type; an ordering type reads
        // as SortableInteraction and an open question as TextInteraction, even from an empty
        // object.
        Assert.IsType<ChoiceInteraction>(Assert.Single(Interaction.Parse(ItemType.MultipleChoice, "[{\"ChoiceId\":1,\"Selected\":true}]")));
        Assert.Equal(7, ((DragInteraction)Interaction.Parse(ItemType.DragDropInText, "[{\"GapId\":1,\"DragId\":7}]")[0]).DragId);
        Assert.IsType<SortableInteraction>(Interaction.Parse(ItemType.ArrangeVertical, "[{}]")[0]);
        Assert.IsType<TextInteraction>(Interaction.Parse(ItemType.OpenQuestion, "[{}]")[0]);
        // A content item has no interaction class, so parsing returns null.
        Assert.Null(Interaction.Parse(ItemType.ContentItem, "[{}]"));
    }

    [Fact]
    public void UtilitiesDoWhatTheirCommentsSay()
    {
        var item = (Item)ItemFactory.CreateItem(ItemType.ContentItem);
        item.AttachedFiles = new[] { new Asset { Id = "12" } };
        // Asset ids are gathered from four places in one string: an attached file, an Asset nested
        // in the JSON, a blob link in HTML, and a download placeholder followed by an id.
        var json = JsonConvert.SerializeObject(new { Item = item, Image = new Asset { Id = "34" }, Html = "<img src=\"/WCF/RetrieveBlob.ashx?assetId=56\"> {{DOWNLOAD_URL}}/78" }, JsonSettings.Settings);
        // Sorted before comparing, so only the set of ids is checked, not their order.
        Assert.Equal(new[] { 12, 34, 56, 78 }, ItemBinaryAssetUtility.GetBinaryAssetIdsFromItemJsonAndXml(json).OrderBy(x => x));
        // Asset elements in XML are read by their id attribute.
        Assert.Equal(new[] { 90 }, ItemBinaryAssetUtility.GetBinaryAssetIdsFromItemJsonAndXml("<p><asset xmlns=\"\" id=\"90\" width=\"\"/></p>"));
        // Null input gives an empty result instead of an exception.
        Assert.Empty(ItemBinaryAssetUtility.GetBinaryAssetIdsFromItemJsonAndXml(null));

        // Adjacent tags become one space between the words: "<b>a</b><i>b</i>" gives "a b".
        Assert.Equal("a b", HtmlUtil.StripAndDecodeHTML("<b>a</b><i>b</i>"));
        // Entities are decoded before counting: "a &b" has four characters counting the space, and
        // the double space still yields two words.
        Assert.Equal((4, 2), (HtmlUtil.GetCharacterCount("<p>a &amp;b</p>"), HtmlUtil.GetWordCount("<p>a  &amp;b</p>")));

        // Gap ids are read from each \label{...}, with or without a prefix before a colon.
        Assert.Equal(new[] { 1, 2 }, LatexUtil.GetGapIdsFromLatex("x=\\label{1}+\\label{sign:2}"));
        // Only gap 1 has an answer, so its label becomes 3, while label 2 is emptied to \label{}.
        Assert.Equal("x=3+\\label{}", LatexUtil.FillInGapsInLatex("x=\\label{1}+\\label{2}", new[] { new MathGapInteraction { GapId = 1, LateX = "3" } }));

        // Square brackets hold slash-separated alternatives that may nest or be empty: the outer
        // bracket chooses "[big/] cat" or "dog", and the inner one adds "big" or nothing, giving
        // three sentences; spacing is normalised before sorting.
        Assert.Equal(new[] { "a big cat", "a cat", "a dog" }, SentenceAnalyzerUtil.GenerateSolutions("a [[big/] cat/dog]").Select(s => s.Trim().Replace("  ", " ")).OrderBy(s => s));

        // Canvas answers need manual grading; multiple choice does not.
        Assert.True(ItemType.Canvas.IsManuallyGradable());
        Assert.False(ItemType.MultipleChoice.IsManuallyGradable());

        // The mask fixes the length of each part, so the one-digit day in "1-12-2024" fails.
        var mask = new Mask { Value = "DD-MM-YYYY" };
        Assert.True(mask.Matches("01-12-2024"));
        Assert.False(mask.Matches("1-12-2024"));
        // A leading minus is accepted in front of a # mask.
        Assert.True(new Mask { Value = "##.##" }.Matches("-12.50"));

        // Render wraps each content line in a paragraph carrying the id in its classes and applies
        // the style at the same index; the second line has no style entry and gets no style
        // attribute.
        Assert.Equal("<div id='fixed-prefilled-text-id-3-content' class='fixed-prefilled-text-content' contenteditable='false'><p class='fixed-prefilled-text-content-row fixed-prefilled-text-content-row-3' style='color:red'>a</p><p class='fixed-prefilled-text-content-row fixed-prefilled-text-content-row-3'>b</p></div>",
            new FixedPrefilledText { Id = 3, Content = new[] { "a", "b" }, ContentStyle = new[] { "color:red" } }.Render());
    }

    [Fact]
    public void ShapesOverlapOnlyWhereTheyShareArea()
    {
        // Converting from top-left to center adds half the width and height: (10 + 20, 10 + 10)
        // gives (30, 20).
        var square = new RectangleHotspot { Position = new Point { X = 10, Y = 10 }, Width = 40, Height = 20 };
        Assert.Equal((30, 20), (FabricUtil.ConvertPositionFromTopLeftToCenter(square).Position.X, FabricUtil.ConvertPositionFromTopLeftToCenter(square).Position.Y));
        // The source keeps its top-left position after the conversion.
        Assert.Equal(10, square.Position.X);

        // The circle's area reaches into the 10 by 10 square, so they overlap.
        Assert.True(FabricUtil.ObjectsOverlap(new RectangleHotspot { Position = new Point { X = 0, Y = 0 }, Width = 10, Height = 10 }, new CircleHotspot { Position = new Point { X = 6, Y = 0 }, RadiusX = 3, RadiusY = 3 }));
        // Squares that only touch along the edge x = 10 do not count as overlapping.
        Assert.False(FabricUtil.ObjectsOverlap(new RectangleHotspot { Position = new Point { X = 0, Y = 0 }, Width = 10, Height = 10 }, new RectangleHotspot { Position = new Point { X = 10, Y = 0 }, Width = 10, Height = 10 }));
        // A right triangle with legs of 10: the box at (2, 2) lies inside it, while the box from
        // (9, 9) lies wholly beyond its hypotenuse x + y = 10.
        var triangle = new PolygonHotspot { Position = new Point { X = 0, Y = 0 }, Points = { new Point { X = 0, Y = 0 }, new Point { X = 10, Y = 0 }, new Point { X = 0, Y = 10 } } };
        Assert.True(FabricUtil.ObjectsOverlap(triangle, new RectangleHotspot { Position = new Point { X = 2, Y = 2 }, Width = 4, Height = 4 }));
        Assert.False(FabricUtil.ObjectsOverlap(triangle, new RectangleHotspot { Position = new Point { X = 9, Y = 9 }, Width = 4, Height = 4 }));
        // Rotated by 90 degrees, a long thin bar stands upright.
        Assert.True(FabricUtil.ObjectsOverlap(new RectangleHotspot { Position = new Point { X = 0, Y = 0 }, Width = 40, Height = 2, Angle = 90 }, new RectangleHotspot { Position = new Point { X = 0, Y = 15 }, Width = 4, Height = 4 }));
        // A null shape throws instead of returning false.
        Assert.Throws<System.Exception>(() => FabricUtil.ObjectsOverlap(null, square));
    }

    [Fact]
    public void TurnedRectangleOverlapsWhatLiesInsideIt()
    {
        // Unturned, the square spans x 0 to 20, so the small box at x -8 is hit only because of
        // the 45 degree turn.
        var turned = new RectangleHotspot { Position = new Point { X = 0, Y = 0 }, Width = 20, Height = 20, Angle = 45 };

        Assert.True(FabricUtil.ObjectsOverlap(turned, new RectangleHotspot { Position = new Point { X = -8, Y = 0 }, Width = 2, Height = 2 }));
    }
}
