/*
 * Six letter sets take implicit values 0 to 5, with BLLS_Alphabet as 0.
 */
namespace FREngine
{
	public enum BaseLanguageLetterSetEnum
	{
		BLLS_Alphabet,
		BLLS_Prefixes,
		BLLS_Suffixes,
		BLLS_IgnorableLetters,
		BLLS_SubscriptAlphabet,
		BLLS_SuperscriptAlphabet
	}
}
