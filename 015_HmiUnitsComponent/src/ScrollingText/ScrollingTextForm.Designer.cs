namespace Hmi.Units.Component.ScrollingText
{
	partial class ScrollingTextForm
	{
		/// <summary>
		/// The designer file was lost; the form's code uses no control of its own, so only the
		/// form and its Load handler are set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Name = "ScrollingTextForm";
			this.Text = "滚动文字";
			this.Load += new System.EventHandler(this.ScrollingTextForm_Load);
			this.ResumeLayout(false);
		}
	}
}
