// Stand-in for Microsoft.VisualBasic.Compatibility.VB6.Support (pixel/twip conversion), which Mono
// lacks. A twip is 1/1440 inch, so one pixel is 1440 / DPI twips: 15 at 96 DPI.
using System;
using System.Drawing;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
	public sealed class Support
	{
		private static float dpiX;

		private Support()
		{
		}

		private static float DpiX
		{
			get
			{
				if (dpiX <= 0)
				{
					try
					{
						using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
						{
							dpiX = g.DpiX;
						}
					}
					catch (Exception)
					{
						dpiX = 96;
					}
				}
				return dpiX;
			}
		}

		public static double TwipsPerPixelX()
		{
			return 1440.0 / DpiX;
		}

		public static double PixelsToTwipsX(double X)
		{
			return X * TwipsPerPixelX();
		}

		public static double TwipsToPixelsX(double X)
		{
			return X / TwipsPerPixelX();
		}
	}
}
