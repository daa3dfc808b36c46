/*
 * Tests that items come out of the factory with their defaults and that the convert service turns
 * them into each target type it accepts. The factory's type list is read by reflection from a
 * private static field, so the first test follows that list as it changes. The convert service is
 * built once from a service collection with the converters registered. Both static fields are
 * shared by every test in the class. The conversion tests feed it factory items and hand-changed
 * items, including ones whose key is null or empty.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item;
using MinoDex.Model.Item.Converters;
using MinoDex.Model.Item.Factories;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemContent;
using MinoDex.Model.Item.Items;
using Xunit;

namespace Tests.Items;

public class ItemModelTests
{
    /// <summary>
    /// Reads the private static array by reflection; if the field is renamed or stops being static,
    /// GetField returns null and the type initializer throws, which fails every test in the class.
    /// </summary>
    private static readonly ItemType[] FactoryTypes = (ItemType[])typeof(ItemFactory).GetField("_typesWithInitialContentRow", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    /// <summary>
    /// Registers the converters with AddItemConverters and resolves the service once;
    /// GetRequiredService throws if the interface was not registered.
    /// </summary>
    private static readonly IItemConvertService Service = new ServiceCollection().AddItemConverters().BuildServiceProvider().GetRequiredService<IItemConvertService>();

    [Fact]
    public void FactoryCreatesEveryTypeItListsWithDefaultContent()
    {
        foreach (var type in FactoryTypes)
        {
            var item = (Item)ItemFactory.CreateItem(type, 16);

            Assert.Equal((type, 16), (item.Type, item.FontSize));
            Assert.IsType<TextComponent>(item.Content.Rows[0]);
            // A content item has only its text row; every other listed type is expected to have
            // exactly one more row after it, so a count of 2.
            Assert.Equal(type == ItemType.ContentItem ? 1 : 2, item.Content.Rows.Count);
            // The property is looked up by name because each item class has its own solution array
            // type; only these three types must come with a non-empty key.
            if (item.GetType().GetProperty("SolutionInteractions")?.GetValue(item) is Array solutions && type is ItemType.MultipleChoice or ItemType.Matrix or ItemType.ArrangeVertical)
            {
                Assert.NotEmpty(solutions);
            }
        }

        // Dialog is outside the factory's list, so creating it throws a plain Exception whose
        // message is checked word for word.
        Assert.Equal("Itemtype is not known, add the item in the factory", Assert.Throws<Exception>(() => ItemFactory.CreateItem(ItemType.Dialog)).Message);
    }

    [Fact]
    public void ConvertServiceTurnsFactoryItemsIntoEveryTargetItLists()
    {
        // A target counts as listed unless conversion throws NotImplementedException with the
        // service's class name in its message; any other NotImplementedException still counts it
        // as listed.
        bool Listed(ItemType target)
        {
            try
            {
                Service.ConvertItem((Item)ItemFactory.CreateItem(ItemType.MultipleChoice), target);
                return true;
            }
            catch (NotImplementedException e)
            {
                return !e.Message.Contains(nameof(ItemConvertService));
            }
        }
        // Probes every enum value by converting a fresh multiple-choice item to it.
        var targets = Enum.GetValues<ItemType>().Where(Listed).ToList();

        // Pins the number of accepted targets, so adding or removing a target changes this count.
        Assert.Equal(22, targets.Count);
        Assert.Contains(ItemType.BalanceOpenQuestion, targets);
        // Each of these six sources must reach every accepted target with its Type set to that
        // target; the message names the failing pair.
        foreach (var source in new[] { ItemType.MultipleChoice, ItemType.FillGaps, ItemType.DropdownInText, ItemType.DragDropInText, ItemType.ArrangeVertical, ItemType.VerbConjugation })
        {
            foreach (var target in targets)
            {
                var converted = Service.ConvertItem((Item)ItemFactory.CreateItem(source), target);
                Assert.True(converted.Type == target, $"{source} to {target} gave {converted.Type}");
            }
        }

        // Dialog is not an accepted target, so even a fill-gaps source throws.
        Assert.Throws<NotImplementedException>(() => Service.ConvertItem((Item)ItemFactory.CreateItem(ItemType.FillGaps), ItemType.Dialog));
    }

    [Fact]
    public void MatchingConvertsToColumnsLikeAnyOrderingQuestion()
    {
        var matching = (OrderVerticallyQuestion)ItemFactory.CreateItem(ItemType.Matching);

        var columns = (DragAndDropInColumnsQuestion)Service.ConvertItem(matching, ItemType.DragDropInColumns);

        // Each sortable column becomes a gap with the same id, the drags of all columns are
        // flattened in column order into one list, and the key keeps its length.
        Assert.Equal(matching.Columns.Select(c => c.Id), columns.Gaps.Select(g => g.Id));
        Assert.Equal(matching.Columns.SelectMany(c => c.Drags).Select(d => d.Id), columns.Drags.Select(d => d.Id));
        Assert.Equal(matching.SolutionInteractions.Length, columns.SolutionInteractions.Length);
    }

    [Fact]
    public void ChoiceConversionsKeepTheSourcesKey()
    {
        var choice = (MultipleChoiceQuestion)ItemFactory.CreateItem(ItemType.MultipleChoice);
        // Both choices get text so validation finds no empty element.
        choice.Choices[0].Value = "Mars";
        choice.Choices[1].Value = "Venus";

        var response = (MultipleChoiceQuestion)Service.ConvertItem(choice, ItemType.MultipleResponse);
        Assert.Empty(response.ValidateQuestion());
        // Choice 0 holds the correct answer in the factory's key, so selecting only it still earns
        // the full maximum after conversion to multiple response.
        var mars = ScoringTests.Score(response, new ChoiceInteraction { ChoiceId = 0, Selected = true }, new ChoiceInteraction { ChoiceId = 1, Selected = false });
        Assert.Equal(response.MaximumScore, mars.Score);

        // The key survives a second conversion: the correct selected cells of the matrix's first
        // key row lie only in column 0.
        var matrix = (MatrixQuestion)Service.ConvertItem(response, ItemType.Matrix);
        Assert.Empty(matrix.ValidateQuestion());
        Assert.Equal(new[] { 0 }, matrix.SolutionInteractions[0].ChoiceInteractions.Where(c => c.Selected && c.Correct).Select(c => c.ColumnId));

        // Back to single choice, the maximum is recalculated as 1.
        var single = (MultipleChoiceQuestion)Service.ConvertItem(response, ItemType.MultipleChoice);
        Assert.Equal(1f, single.CalculatedMaximumScore);
        // A null key on the source converts to an empty key instead of throwing, and so does a
        // matrix whose key array is empty.
        Assert.Empty(((MultipleChoiceQuestion)Service.ConvertItem(new MultipleChoiceQuestion { SolutionInteractions = null }, ItemType.MultipleResponse)).SolutionInteractions);
        matrix.SolutionInteractions = new MatrixInteraction[0];
        Assert.Empty(((MultipleChoiceQuestion)Service.ConvertItem(matrix, ItemType.MultipleChoice)).SolutionInteractions);
    }

    [Fact]
    public void GapConversionsKeepEveryPartTheyNeed()
    {
        // Clears the key by property name so one helper serves all three question classes.
        T Unkeyed<T>(ItemType type) where T : Item
        {
            var item = (T)ItemFactory.CreateItem(type);
            typeof(T).GetProperty("SolutionInteractions").SetValue(item, null);
            return item;
        }

        // Each gap conversion must accept a null key and give back an empty one.
        Assert.Empty(((DropdownInTextQuestion)Service.ConvertItem(Unkeyed<FillGapsQuestion>(ItemType.FillGaps), ItemType.DropdownInText)).SolutionInteractions);
        Assert.Empty(((DropdownInTextQuestion)Service.ConvertItem(Unkeyed<VerbConjugationQuestion>(ItemType.VerbConjugation), ItemType.DropdownInText)).SolutionInteractions);
        Assert.Empty(((FillGapsQuestion)Service.ConvertItem(Unkeyed<DropdownInTextQuestion>(ItemType.DropdownInText), ItemType.FillGaps)).SolutionInteractions);
    }
}
