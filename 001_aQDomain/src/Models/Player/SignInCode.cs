using aQ.Domain.Enums;

namespace aQ.Domain.Models.Player;

/// <summary>
/// Base of the codes a candidate signs in with; each kind sets its Type.
/// </summary>
public class SignInCode
{
    public SignInCodeType Type { get; set; }
}
