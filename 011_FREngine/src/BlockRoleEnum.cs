/*
 * Seven roles numbered 0 to 6 in sequence, with BR_Unknown as 0.
 */
namespace FREngine
{
	public enum BlockRoleEnum
	{
		BR_Unknown = 0,
		BR_RunningTitle = 1,
		BR_MainText = 2,
		BR_IncutText = 3,
		BR_Caption = 4,
		BR_LineNumbers = 5,
		BR_Artefact = 6
	}
}
