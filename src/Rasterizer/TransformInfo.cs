/*
 * Plain holder for a 4x4 matrix kept as sixteen doubles named by row and column, plus the view
 * size and the canvas offset.
 */
namespace OblaLio.Rasterizer
{
	public class TransformInfo
	{
		public double matrix00;
		public double matrix01;
		public double matrix02;
		public double matrix03;
		public double matrix10;
		public double matrix11;
		public double matrix12;
		public double matrix13;
		public double matrix20;
		public double matrix21;
		public double matrix22;
		public double matrix23;
		public double matrix30;
		public double matrix31;
		public double matrix32;
		public double matrix33;
		public double viewWidth;
		public double viewHeight;
		public double canvasOffsetX;
		public double canvasOffsetY;
	}
}
