using System.Text;

namespace SolmeTix.MaskedEdit.Helpers
{
	/// <summary>
	/// Shared logic for intelligent phone number paste.
	/// Handles extraction and formatting of phone numbers from clipboard text.
	/// </summary>
	internal static class PhonePasteHelper
	{
		/// <summary>
		/// Extracts the mask prefix digits from the mask data.
		/// For example, if mask is "+7 ___ ___ __ __", this returns "7".
		/// </summary>
		/// <param name="getMaskData">Function to get mask character at a position</param>
		/// <param name="isLiteral">Function to check if a position is a literal</param>
		/// <param name="maskLength">Length of the mask</param>
		/// <returns>The mask prefix as a string of digits</returns>
		public static string GetMaskPrefixDigits(Func<int, string> getMaskData, Func<int, bool> isLiteral, int maskLength)
		{
			// An empty mask has no prefix.
			if (maskLength == 0)
				return string.Empty;

			var prefixBuilder = new StringBuilder();

			// Scans the leading literals only; a mask that is all literals is scanned to its end.
			for (var i = 0; i < maskLength; i++)
			{
				// Stop at first non-literal (prompt character)
				if (!isLiteral(i))
					break;

				var maskData = getMaskData(i);

				// Collect only digit literals
				if (!string.IsNullOrEmpty(maskData) && maskData.Length == 1 && char.IsDigit(maskData[0]))
				{
					prefixBuilder.Append(maskData);
				}
			}

			return prefixBuilder.ToString();
		}

		/// <summary>
		/// Processes clipboard text to extract and format phone number digits.
		/// </summary>
		/// <param name="clipboardText">Raw text from clipboard</param>
		/// <param name="maskPrefix">Mask prefix digits (e.g., "7" for Russia)</param>
		/// <returns>Processed digits ready for input, or empty string if invalid</returns>
		public static string ProcessPhoneDigits(string clipboardText, string maskPrefix)
		{
			// Extract only digits from clipboard text
			var clipboardDigits = ExtractDigits(clipboardText);

			// Clipboard text with no digits yields an empty string.
			if (string.IsNullOrEmpty(clipboardDigits))
				return string.Empty;

			// Process based on mask prefix
			if (!string.IsNullOrEmpty(maskPrefix))
			{
				// Russian phone number special case: paste starts with "8" but 11 digits total
				// Example: "89991234567" with mask "+7" -> "79991234567"
				if (clipboardDigits.StartsWith("8") && clipboardDigits.Length == 11)
				{
					clipboardDigits = maskPrefix + clipboardDigits.Substring(1);
				}
				// If clipboard already has mask prefix, remove it to avoid duplication
				// Example: "79991234567" with mask "+7" -> "9991234567"
				if (clipboardDigits.StartsWith(maskPrefix))
				{
					clipboardDigits = clipboardDigits.Substring(maskPrefix.Length);
				}
			}

			// With an empty prefix the digits are returned unchanged.
			return clipboardDigits;
		}

		/// <summary>
		/// Extracts only digit characters from text, ignoring all other characters.
		/// </summary>
		private static string ExtractDigits(string text)
		{
			if (string.IsNullOrEmpty(text))
				return string.Empty;

			var digitsBuilder = new StringBuilder();

			foreach (var c in text)
			{
				if (char.IsDigit(c))
				{
					digitsBuilder.Append(c);
				}
			}

			return digitsBuilder.ToString();
		}
	}
}
