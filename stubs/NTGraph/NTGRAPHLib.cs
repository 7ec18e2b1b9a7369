// Stand-in for the NTGraph chart ActiveX type library (NTGRAPHLib): the enums the panels use.
namespace NTGRAPHLib
{
	public enum LineType
	{
		ltSolid = 0,
		ltDash = 1,
		ltDot = 2,
		ltDashDot = 3,
		ltDashDotDot = 4,
		ltNull = 5
	}

	public enum FrameStyle
	{
		Flat = 0,
		Scope = 1,
		Bitmap = 2
	}
}
