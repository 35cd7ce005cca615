/*
 * Dictionary kinds, numbered 0 to 3 in declaration order.
 */
using System.CodeDom.Compiler;
using System.Security;

namespace FREngine
{
	public enum DictionaryTypeEnum
	{
		DT_SystemDictionary,
		DT_UserDictionary,
		DT_RegularExpression,
		DT_ExternalDictionary
	}
}
