using System;
using System.Security.Cryptography;

namespace PasswordManager.Interfaces
{
    /// <summary>
    ///     RandomPassword
    /// </summary>
    public class RandomPassword
    {
        /// <summary>
        ///     The minimum length
        /// </summary>
        private static int minimumLength = 8;

        /// <summary>
        ///     The maximum length
        /// </summary>
        private static int maximumLength = 10;

        /// <summary>
        ///     The uppercase
        /// </summary>
        private static readonly string uppercase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        ///     The lowercase
        /// </summary>
        private static readonly string lowercase = "abcdefghijklmnopqrstuvwxyz";

        /// <summary>
        ///     The numeric
        /// </summary>
        private static readonly string numeric = "0123456789";

        /// <summary>
        ///     The default special characters
        /// </summary>
        private static readonly string defaultSpecialCharacters = "@,.-_";

        /// <summary>
        ///     Generates the with the default length
        /// </summary>
        /// <returns>a random password</returns>
        public static string Generate()
        {
            return Generate(minimumLength, maximumLength);
        }

        /// <summary>
        ///     Generates the specified length.
        /// </summary>
        /// <param name="length">The length.</param>
        /// <returns>a random password</returns>
        public static string Generate(int length)
        {
            return Generate(length, length);
        }

        /// <summary>
        ///     Generates the specified minimum length.
        /// </summary>
        /// <param name="minLength">Minimum length.</param>
        /// <param name="maxLength">Maximum length.</param>
        /// <returns>a random password</returns>
        public static string Generate(int minLength, int maxLength)
        {
            return Generate(minLength, maxLength, string.Empty, true);
        }

        /// <summary>
        ///     Generates the specified minimum length.
        /// </summary>
        /// <param name="minLength">Minimum length.</param>
        /// <param name="maxLength">Maximum length.</param>
        /// <param name="specialCharacters">The special characters.</param>
        /// <param name="includeLowerCase">if set to <c>true</c> it will contain lowercase characters else it will contain [A-Z][0-9][SpecialCharacters].</param>
        /// <returns>a random password, or null for invalid lengths</returns>
        public static string Generate(int minLength, int maxLength, string specialCharacters, bool includeLowerCase)
        {
            // Lengths must be positive with minLength no greater than maxLength; anything else
            // yields null, not an exception.
            if (minLength <= 0 || maxLength <= 0 || minLength > maxLength)
            {
                return null;
            }

            // Null or empty falls back to the default set. Repeated characters in a caller's set
            // are kept as separate entries.
            if (string.IsNullOrEmpty(specialCharacters))
            {
                specialCharacters = defaultSpecialCharacters;
            }

            char[][] charGroups;

            if (includeLowerCase)
            {
                // ToCharArray gives fresh arrays, so the swaps below never touch the shared static
                // strings.
                charGroups = new[] {
                                       lowercase.ToCharArray(), uppercase.ToCharArray(), numeric.ToCharArray(), specialCharacters.ToCharArray()
                                   };
            }
            else
            {
                charGroups = new[] {
                                       uppercase.ToCharArray(), numeric.ToCharArray(), specialCharacters.ToCharArray()
                                   };
            }

            // Per group, the unused characters sit in slots 0..count-1. A picked one is swapped
            // past that range, so no character in a group repeats until the whole group is used.
            int[] charsLeftInGroup = new int[charGroups.Length];

            for (int i = 0; i < charsLeftInGroup.Length; i++)
            {
                charsLeftInGroup[i] = charGroups[i].Length;
            }

            // Slots 0..lastLeftGroupsOrderIdx hold the groups not yet used in the current round.
            // Every group is used once per round, so a password at least as long as the group
            // count holds each group. With four groups, eight characters hold each group twice.
            int[] leftGroupsOrder = new int[charGroups.Length];

            for (int i = 0; i < leftGroupsOrder.Length; i++)
            {
                leftGroupsOrder[i] = i;
            }

            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

            char[] password = null;

            if (minLength < maxLength)
            {
                // The upper bound is exclusive, so maxLength + 1 makes maxLength reachable.
                // Generate() gives 8, 9 or 10 characters.
                password = new char[NextInt(rng, minLength, maxLength + 1)];
            }
            else
            {
                password = new char[minLength];
            }

            int lastLeftGroupsOrderIdx = leftGroupsOrder.Length - 1;

            for (int i = 0; i < password.Length; i++)
            {
                int nextLeftGroupsOrderIdx = 0;

                if (lastLeftGroupsOrderIdx == 0)
                {
                    nextLeftGroupsOrderIdx = 0;
                }
                else
                {
                    // The pick comes from slots below lastLeftGroupsOrderIdx. It is swapped into
                    // that slot and the index is decremented, retiring the group for this round.
                    nextLeftGroupsOrderIdx = NextInt(rng, 0, lastLeftGroupsOrderIdx);
                }

                int nextGroupIdx = leftGroupsOrder[nextLeftGroupsOrderIdx];
                int lastCharIdx = charsLeftInGroup[nextGroupIdx] - 1;

                int nextCharIdx;

                if (lastCharIdx == 0)
                {
                    nextCharIdx = 0;
                }
                else
                {
                    nextCharIdx = NextInt(rng, 0, lastCharIdx + 1);
                }

                password[i] = charGroups[nextGroupIdx][nextCharIdx];

                // The last unused character was just taken, so the group is refilled to its full
                // length.
                if (lastCharIdx == 0)
                {
                    charsLeftInGroup[nextGroupIdx] = charGroups[nextGroupIdx].Length;
                }
                else
                {
                    if (lastCharIdx != nextCharIdx)
                    {
                        char temp = charGroups[nextGroupIdx][lastCharIdx];
                        charGroups[nextGroupIdx][lastCharIdx] = charGroups[nextGroupIdx][nextCharIdx];
                        charGroups[nextGroupIdx][nextCharIdx] = temp;
                    }

                    charsLeftInGroup[nextGroupIdx]--;
                }

                // The round's last group was used, so every group becomes available again.
                if (lastLeftGroupsOrderIdx == 0)
                {
                    lastLeftGroupsOrderIdx = leftGroupsOrder.Length - 1;
                }
                else
                {
                    if (lastLeftGroupsOrderIdx != nextLeftGroupsOrderIdx)
                    {
                        int temp = leftGroupsOrder[lastLeftGroupsOrderIdx];
                        leftGroupsOrder[lastLeftGroupsOrderIdx] = leftGroupsOrder[nextLeftGroupsOrderIdx];
                        leftGroupsOrder[nextLeftGroupsOrderIdx] = temp;
                    }

                    lastLeftGroupsOrderIdx--;
                }
            }

            if (!includeLowerCase)
            {
                // The '@' prefix is then cut to maxLength. For Generate(8, 8, "", false), eight
                // characters become nine with the prefix, and the last one is dropped.
                string prefixed = "@" + new string(password);
                return prefixed.Length > maxLength ? prefixed.Substring(0, maxLength) : prefixed;
            }
            else
            {
                return new string(password);
            }
        }

        /// <summary>
        ///     Returns a uniformly distributed random number in [minValue, maxValue).
        /// </summary>
        private static int NextInt(RandomNumberGenerator rng, int minValue, int maxValue)
        {
            // Callers must pass maxValue >= minValue; an equal pair returns minValue.
            uint range = (uint)(maxValue - minValue);

            if (range == 0)
            {
                return minValue;
            }

            byte[] buffer = new byte[4];
            // Values at or above limit are redrawn so the modulo is unbiased. For range 10,
            // uint.MaxValue % 10 is 5, so limit is 4294967290. The six values above it are
            // rejected, leaving a count divisible by 10.
            uint limit = uint.MaxValue - uint.MaxValue % range;
            uint value;

            do
            {
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            }
            while (value >= limit);

            return (int)(minValue + value % range);
        }
    }
}
