// What a program using the model libraries writes: an item made, answered, scored and converted,
// a legacy text cleaned, and a session's status computed.
using System;
using aQ.Domain.Models.Planning;
using aQ.Domain.Models.Sessions;
using Microsoft.Extensions.DependencyInjection;
using MinoDex.Model.Common.Converter;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item;
using MinoDex.Model.Item.Converters;
using MinoDex.Model.Item.Factories;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

// The cast throws InvalidCastException if the factory returns another type for MultipleChoice, and
// the next two lines need at least two choices.
var question = (MultipleChoiceQuestion)ItemFactory.CreateItem(ItemType.MultipleChoice);
question.Choices[0].Value = "Brussels";
question.Choices[1].Value = "Antwerp";
Console.WriteLine($"Created {question.Type} with {question.Choices.Length} choices, {question.ValidateQuestion().Count} validation errors");

// Each pass selects exactly one of the first two choices, the one at index chosen, and leaves the
// other unselected.
foreach (var chosen in new[] { 0, 1 })
{
    var answer = new Answer<ChoiceInteraction>
    {
        Interactions = new[] { new ChoiceInteraction { ChoiceId = 0, Selected = chosen == 0 }, new ChoiceInteraction { ChoiceId = 1, Selected = chosen == 1 } }
    };
    var evaluation = question.Evaluate(answer);
    Console.WriteLine($"Answer {question.Choices[chosen].Value}: score {evaluation.Score} of {question.MaximumScore}, correct {evaluation.Correct}");
}

// Registers the item converters in a fresh service collection and resolves the conversion service
// from it; GetRequiredService throws if nothing provides it.
var converter = new ServiceCollection().AddItemConverters().BuildServiceProvider().GetRequiredService<IItemConvertService>();
var converted = converter.ConvertItem(question, ItemType.OpenQuestion);
Console.WriteLine($"Converted to {converted.Type} ({converted.GetType().Name})");

var html = new StringDeserializer().Execute("<p align=\"center\"><font color=\"#FF0000\">Legacy</font> <s>text</s></p>\n<img src=\"/RetrieveBlob.ashx?assetId=7\">");
Console.WriteLine($"Cleaned text: {html}");

// The access window closed an hour ago, so the unstarted session prints Expired, while the one
// started two hours ago is still within 24 hours of that stop and prints Started.
var schedule = new Schedule { AccessStart = DateTimeOffset.UtcNow.AddDays(-1), AccessStop = DateTimeOffset.UtcNow.AddHours(-1) };
Console.WriteLine($"Session not started: {new PackageSessions { Schedule = schedule }.Status}");
Console.WriteLine($"Session started two hours ago: {new PackageSessions { Schedule = schedule, StartDateTime = DateTimeOffset.UtcNow.AddHours(-2) }.Status}");
