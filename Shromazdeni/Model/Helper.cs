/*
 * Strips diacritics from text by splitting accented letters into base letters plus combining marks
 * and keeping only the non-mark characters.
 */
using Shromazdeni.Model;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using Shromazdeni.Control;

namespace Shromazdeni.Model
{
    class Helper
    {

        public static string RemoveDiacritism(string Text)
        {
            var normalizedString = Text.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedString.Length; i++)
            {
                var c = normalizedString[i];
                // Dropping NonSpacingMark characters removes accents, so "č" becomes "c".
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            // Recomposes the remaining sequences into canonical composed form.
            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
