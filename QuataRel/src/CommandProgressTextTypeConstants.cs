/*
 * Declares three int-backed COM values, numbered 0 to 2, for choosing progress text.
 */
using System;
using System.Runtime.InteropServices;

namespace QuataRel
{	
	[Guid("27C5B993-FDC4-47D0-B2E0-E1038FDAD752")]	
    public enum CommandProgressTextTypeConstants
	{
		dsxpCommandProgressTextTypeText = 0,
		dsxpCommandProgressTextTypeValue = 1,
		dsxpCommandProgressTextTypeValuePercent = 2
	}
}
