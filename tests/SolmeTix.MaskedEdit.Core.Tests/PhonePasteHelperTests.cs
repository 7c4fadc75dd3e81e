/*
 * Tests reading the digits in a mask's literal prefix and turning pasted text into the digits left
 * to type.
 */
using SolmeTix.MaskedEdit.Helpers;

namespace SolmeTix.MaskedEdit.Tests
{
	public class PhonePasteHelperTests
	{
		[Theory]
		[InlineData("+7 ___ ___ __ __", "7")]
		[InlineData("", "")]
		[InlineData("+7 (49)", "749")]
		public void GetMaskPrefixDigitsReadsLeadingLiterals(string mask, string expected)
			=> Assert.Equal(expected, PhonePasteHelper.GetMaskPrefixDigits(i => mask[i].ToString(), i => mask[i] != '_', mask.Length));

		/// <summary>
		/// With prefix 7, a leading 8 or +7 is dropped, leaving 9991234567. With an empty prefix,
		/// the 8 stays.
		/// </summary>
		[Theory]
		[InlineData("8 (999) 123-45-67", "7", "9991234567")]
		[InlineData("+7 999 123-45-67", "7", "9991234567")]
		[InlineData("phone", "7", "")]
		[InlineData("8 (999) 123-45-67", "", "89991234567")]
		public void ProcessPhoneDigitsGivesDigitsToType(string clipboardText, string maskPrefix, string expected)
			=> Assert.Equal(expected, PhonePasteHelper.ProcessPhoneDigits(clipboardText, maskPrefix));
	}
}
