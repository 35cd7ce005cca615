/*
 * Dithering choices: Bayer ordered dithering (0) or Floyd–Steinberg error diffusion (1).
 */
using System.CodeDom.Compiler;
using System.Security;

namespace FREngine
{
	public enum DitheringMethodEnum
	{
		DM_Bayer,
		DM_FloydSteinberg
	}
}
