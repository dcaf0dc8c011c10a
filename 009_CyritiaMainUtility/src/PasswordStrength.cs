/*
 * Ranks password complexity on a six-step integer scale, blank through very strong.
 */
namespace Cyritia.Main.Utility
{
    // Password complexity score
    public enum PasswordStrength
    {
        /// <summary>
        /// Zero marks an empty password.
        /// </summary>
        Blank = 0,
        VeryWeak = 1,
        Weak = 2,
        Medium = 3,
        Strong = 4,
        VeryStrong = 5
    }
}
