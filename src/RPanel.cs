/*
 * A panel that fills its background with a linear gradient from BackColor to BackColor2, then
 * draws an inset border over it. Each of the four setters invalidates the panel so the change is
 * redrawn.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GTDLog2
{
	/// <summary>
	/// 배경을 BackColor에서 BackColor2로 GradientMode 방향의 그라데이션으로 칠하고,
	/// BorderColor와 BorderSize로 테두리를 그리는 패널입니다.
	/// </summary>
	public class RPanel : Panel
	{
		private Color backColor2 = SystemColors.Control;
		private Color borderColor = Color.Silver;
		private int borderSize = 1;
		private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;

		public RPanel()
		{
			// Double buffering avoids flicker. ResizeRedraw repaints the whole panel on resize,
			// because the gradient stretches with the client size.
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
		}

		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; Invalidate(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
		[DefaultValue(1)]
		public int BorderSize { get { return borderSize; } set { borderSize = value; Invalidate(); } }
		public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; Invalidate(); } }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// A gradient brush cannot be built on an empty rectangle, so a panel of zero size
			// skips the fill.
			if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0) return;
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, backColor2, gradientMode))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (borderSize <= 0) return;
			using (Pen pen = new Pen(borderColor, borderSize))
			{
				pen.Alignment = PenAlignment.Inset;
				// Subtracting one keeps the right and bottom lines inside the client area, and
				// Inset keeps thicker pens inside as well.
				e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			}
		}
	}
}
