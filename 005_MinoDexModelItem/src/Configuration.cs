/*
 * Registers the item conversion service and one converter per item kind with a dependency
 * injection container, all through the AddItemConverters extension method, so that consumers can
 * resolve each converter by its interface.
 */
using Microsoft.Extensions.DependencyInjection;
using MinoDex.Model.Item.Converters;

namespace MinoDex.Model.Item;

public static class Configuration
{
    /// <summary>
    /// Adds the services for converting specific item types to the general items
    /// </summary>
    /// <param name="services">The <see cref="IServiceCollection"/> that contains the service descriptors for the application.</param>
    /// <returns>The updated <see cref="IServiceCollection"/></returns>
    public static IServiceCollection AddItemConverters(this IServiceCollection services)
    {
        // Singleton lifetime gives one instance per container, shared by every consumer, so any
        // state these implementations keep is shared too.
        services.AddSingleton<IItemConvertService, ItemConvertService>();

        services.AddSingleton<IItemConverter, ItemConverter>();
        services.AddSingleton<IMultipleChoiceConverter, MultipleChoiceConverter>();
        services.AddSingleton<IMatrixConverter, MatrixConverter>();
        services.AddSingleton<IFillGapsConverter, FillGapsConverter>();
        services.AddSingleton<IDragDropInTextConverter, DragDropInTextConverter>();
        services.AddSingleton<IDropdownInTextConverter, DropdownInTextConverter>();
        services.AddSingleton<IOrderVerticallyConverter, OrderVerticallyConverter>();
        services.AddSingleton<IDragAndDropInColumnsConverter, DragAndDropInColumnsConverter>();
        services.AddSingleton<IOpenQuestionConverter, OpenQuestionConverter>();
        services.AddSingleton<IClickOnBackgroundConverter, ClickOnBackgroundConverter>();
        services.AddSingleton<IReviseTextConverter, ReviseTextConverter>();
        services.AddSingleton<IRecordingConverter, RecordingConverter>();

        services.AddSingleton<IBalanceConverter, BalanceConverter>();
        services.AddSingleton<IJournalConverter, JournalConverter>();
        services.AddSingleton<ICanvasConverter, CanvasConverter>();

        services.AddSingleton<IMathQuestionConverter, MathQuestionConverter>();
        services.AddSingleton<IVerbConjugationQuestionConverter, VerbConjugationQuestionConverter>();

        // The same collection is returned so calls can be chained. Calling the method twice adds
        // duplicate descriptors, and resolving one service then yields the last registration.
        return services;
    }
}
