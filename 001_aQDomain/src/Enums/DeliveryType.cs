/*
 * Ways a schedule is delivered, numbered from 1, each with a Description attribute;
 * default(DeliveryType) is 0, which matches no member.
 */
using System.ComponentModel;

namespace aQ.Domain.Enums;

public enum DeliveryType
{
    [Description("Schedule that will appear on the portal in the player")]
    Portal = 1,

    [Description("Schedule that will be used and configured via LTI")]
    LTI = 2,

    [Description("Schedule that will be used with Sign-in codes")]
    SignInCode = 3,

    [Description("Schedule that will be used with direct links")]
    DirectLink = 4
}
