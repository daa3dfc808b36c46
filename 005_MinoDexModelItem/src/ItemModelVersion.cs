/*
 * Holds the item model's version as a compile-time string constant.
 */
namespace MinoDex.Model.Item;

public class ItemModelVersion
{
    public const string Version = "2.9.1-dev.39";
}
