/*
 * An internal enum declared with no members.
 */
namespace ItemKind
{
    internal enum PasswordStrength
    {
    }
}
