// Stand-in for PerpetuumSoft.Framework.Drawing.FontStyleMode of the PerpetuumSoft Instrumentation
// widget library (not available here): the style switch a label's font takes for Underline.

namespace PerpetuumSoft.Framework.Drawing
{
	public enum FontStyleMode
	{
		True,
		False,
		Underline,
		None
	}
}
