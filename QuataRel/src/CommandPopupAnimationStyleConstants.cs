/*
 * Declares int-backed COM-visible values from -1 to 5; the -1 member sits just below the
 * zero-based run the other six form.
 */
using System;
using System.Runtime.InteropServices;

namespace QuataRel
{	
	[Guid("8A0A2C76-FE12-42EC-A6ED-22560913F4D1")]	
    public enum CommandPopupAnimationStyleConstants
	{
		dsxpCommandPopupAnimationStyleInherit = -1,
		dsxpCommandPopupAnimationStyleNone = 0,
		dsxpCommandPopupAnimationStyleSystemDefault = 1,
		dsxpCommandPopupAnimationStyleRandom = 2,
		dsxpCommandPopupAnimationStyleUnfold = 3,
		dsxpCommandPopupAnimationStyleSlide = 4,
		dsxpCommandPopupAnimationStyleFade = 5
	}
}
