using System.Globalization;
using System.Linq;

namespace Infra.TypeExtension
{
    public static class StringExtension
    {
        /// <summary>
        /// The first n characters; a negative or too large n throws, as Substring does.
        /// </summary>
        public static string Left(this string value, int n)
        {
            return value.Substring(0, n);
        }

        /// <summary>
        /// The last n characters; a negative or too large n throws, as Substring does.
        /// </summary>
        public static string Right(this string value, int n)
        {
            return value.Substring(value.Length - n);
        }

        public static int ToInt(this string value)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var numero) ? numero : 0;
        }

        public static long ToLong(this string value)
        {
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var numero) ? numero : 0;
        }

        public static string Truncate(this string value, int n)
        {
            return value == null || value.Length <= n ? value : value.Substring(0, n);
        }

        /// <summary>
        /// Drops the mask of a CNPJ or CPF, keeping letters as well as digits (a CNPJ may be alphanumeric).
        /// </summary>
        public static string DesformataCnpjCpf(this string value)
        {
            return value == null ? null : new string(value.Where(char.IsAsciiLetterOrDigit).ToArray());
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static string RemoveNonNumericChars(this string value)
        {
            return value == null ? null : new string(value.Where(char.IsAsciiDigit).ToArray());
        }
    }
}
