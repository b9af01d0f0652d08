/*
 * A BetterListView whose first row stays in place: a drag cannot start while that row is selected,
 * and nothing can be dropped onto it.
 */
using System;
using System.ComponentModel;
using ComponentOwl.BetterListView;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
namespace GTDLog2
{
	public class uBLV_FIxFirstRow : BetterListView
	{
		private IContainer components = null;

		public uBLV_FIxFirstRow()
			: base()
		{
			InitializeComponent();
		}

		// 참조체인추가 예시용
		public uBLV_FIxFirstRow(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();
		}



		///
		/// Add custom behavior in this method like so
		///
		protected override void OnBeforeDrag(BetterListViewBeforeDragEventArgs eventArgs)
		{
			base.OnBeforeDrag(eventArgs);

			// Runs after the base handler, so a selected first row cancels the drag even when
			// other rows are selected with it.
			if (this.Items[0].Selected)
			{
				eventArgs.Cancel = true;
			}
		}

		protected override void OnDragOver(DragEventArgs drgevent)
		{
			Point clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
			// Drag coordinates arrive in screen space and are converted to client space before the
			// row under the pointer is found.
			var hoverItem = this.GetItemAt(clientPoint.X, clientPoint.Y);

			// 리스트 맨위에 왔을때.
			if (hoverItem == null) drgevent.Effect = DragDropEffects.None;
			else if (SelectedItems.Any(moveItem => hoverItem.Index == 0))
			{
				// With any row selected, hovering over row 0 refuses the drop and scrolls that row
				// into view.
				drgevent.Effect = DragDropEffects.None;
				hoverItem.EnsureVisible();

			} else base.OnDragOver(drgevent);
		}

		///
		///
		/// Boilerplate code follows
		///
		///
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

		}
	}
}
