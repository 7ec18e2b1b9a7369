/*
 * Declares int-backed COM values for progress scroll styles, with -1 below the 0 and 1 members.
 */
using System;
using System.Runtime.InteropServices;

namespace QuataRel
{	
	[Guid("C643F69F-D43E-4DD9-B0EF-AB9F89EA0B6C")]	
    public enum CommandProgressScrollStyleConstants
	{
		dsxpCommandProgressScrollStyleInherit = -1,
		dsxpCommandProgressScrollStyleSmooth = 0,
		dsxpCommandProgressScrollStyleSegmented = 1
	}
}
