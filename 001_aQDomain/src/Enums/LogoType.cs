/*
 * Logo variants: Default (0) or Inverse (1).
 */
namespace aQ.Domain.Enums;

public enum LogoType
{
    Default,
    Inverse
}
