/*
 * A base callback with empty virtual methods that receive a glyph outline as 3D path commands, so
 * a subclass overrides only the ones it needs.
 */
using System.Runtime.InteropServices;

namespace OblaLio.Rasterizer
{
	public class Glyph
	{
		public virtual void Open([MarshalAs(UnmanagedType.U1)] bool stroke)
		{
		}

		public virtual void MoveTo(double x, double y, double z)
		{
		}

		public virtual void LineTo(double x, double y, double z)
		{
		}

		public virtual void CurveTo(double x1, double y1, double z1, double x2, double y2, double z2)
		{
		}

		public virtual void EndPoly()
		{
		}

		public virtual void Close()
		{
		}
	}
}
