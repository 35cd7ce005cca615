namespace FREngine
{
	/// <summary>
	/// Selects which letter set of a language is read or written; implicit values 0 to 3.
	/// </summary>
	public enum TextLanguageLetterSetEnum
	{
		TLLS_InterwordPunctuators,
		TLLS_ProhibitedLetters,
		TLLS_Prefixes,
		TLLS_Suffixes
	}
}
