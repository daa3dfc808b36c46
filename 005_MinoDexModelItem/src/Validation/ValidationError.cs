using MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Item.Validation;

public class ValidationError
{
    public ItemType? ItemType { get; set; }

    public ValidationErrorReason Reason { get; set; }

    public dynamic? Data { get; set; }

    /// <summary>
    /// Item type and data are optional, so an error can carry just its reason.
    /// </summary>
    public ValidationError(ValidationErrorReason reason,  ItemType? itemType = null, dynamic? data = null)
    {
        Reason = reason;
        this.ItemType = itemType;
        this.Data = data;
    }

    /// <summary>
    /// An error whose data is two values, such as a name and the items it concerns.
    /// </summary>
    public ValidationError(ValidationErrorReason reason, ItemType? itemType, dynamic data, dynamic details)
        : this(reason, itemType, new object[] { data, details })
    {
    }
}
