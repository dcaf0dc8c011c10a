/*
 * Checks a password against fixed strength rules: at least 8 characters, plus at least one
 * uppercase letter, one lowercase letter, one digit and one special character.
 */
using System;
using System.Buffers;

namespace Cyritia.Main.Utility;

public static class PasswordAdvisor
{
    /// <summary>
    /// SearchValues precomputes the lookup for IndexOfAny, and only these sixteen symbols count as
    /// special, e.g. "Abcdefg1" fails and "Abcdefg1!" passes.
    /// </summary>
    static readonly SearchValues<char> s_myChars = SearchValues.Create("!@#$%^&*?_~-().,");

    public static bool IsStrongPassword(string password)
    {
        return 
            !string.IsNullOrEmpty(password) 
            && HasMinimumLength(password, 8)
            && HasUpperCaseLetter(password) 
            && HasLowerCaseLetter(password)
            && HasDigit(password) 
            && HasSpecialChar(password);
    }

    private static bool HasMinimumLength(string password, int minLength)
    {
        return password.Length >= minLength;
    }

    private static bool HasDigit(string password)
    {
        // char.IsDigit, IsUpper and IsLower accept Unicode characters, not only ASCII.
        return password.Any(c => char.IsDigit(c));
    }

    private static bool HasSpecialChar(string password)
    {
        return password.AsSpan().IndexOfAny(s_myChars) != -1;
    }

    private static bool HasUpperCaseLetter(string password)
    {
        return password.Any(c => char.IsUpper(c));
	}

    private static bool HasLowerCaseLetter(string password)
    {
        return password.Any(c => char.IsLower(c));
	}
}
