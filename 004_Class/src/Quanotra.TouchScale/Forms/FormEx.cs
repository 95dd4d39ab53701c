/*
 * Base form for borderless screens that paints itself through an off-screen bitmap and passes
 * weight readings on to a handler. OnPaint routes each repaint through DrawControl, which draws
 * the background and the form's Text into a bitmap sized to the form and then copies it onto the
 * paint surface. ApplyTheme recolours a control, or its whole Panel group, using
 * SystemProperties.ForceColor as the foreground colour. ApplyThemes is a virtual hook for
 * subclasses.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Quanotra.TouchScale;
using Quanotra.TouchScale.Services;

namespace Quanotra.TouchScale.Forms{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FormEx : System.Windows.Forms.Form, IDrawToImage{
        private IContainer components = null;
        /// <summary>
        /// Starts null, so a subclass must assign it before RefreshWeightInfo is called, or that
        /// call throws.
        /// </summary>
        protected WeightInfoHandler weightInfoHandler = null;
        /// <summary>
        /// Graphics for the off-screen bitmap. DrawControl creates and disposes it on each call, so
        /// nothing carries over between paints.
        /// </summary>
        Graphics gxPaint = null; 

        #region windows form designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) ){
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(306, 256);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEx";
            this.Text = "FormEx";
            this.ResumeLayout(false);
        }
        #endregion

        public void RefreshWeightInfo(TSWeightInfo weightInfo){
            this.weightInfoHandler.WeightInfo = weightInfo;
        }

        // Override methods...
        protected override void OnPaint(PaintEventArgs e){
            // Custom drawing happens before base.OnPaint, so Paint event handlers draw on top of
            // it.
            DrawControl(e.Graphics);
            base.OnPaint(e);
        }
        public virtual void ApplyThemes(){
            
        }
        protected void ApplyTheme(Control c, Color backColor) {
            // Inside a Panel, every sibling and the Panel itself take the colours, so the group
            // looks like one block. Any other control is recoloured on its own.
            if (c.Parent != null && c.Parent is Panel){
                foreach (Control p1 in c.Parent.Controls) {
                    p1.BackColor = backColor;
                    p1.ForeColor = SystemProperties.ForceColor;
                    p1.Invalidate();
                }
                c.Parent.BackColor = backColor;
                c.Parent.ForeColor = SystemProperties.ForceColor;
                c.Parent.Invalidate();
            }else{
                c.BackColor = backColor;
                c.ForeColor = SystemProperties.ForceColor;
                c.Invalidate();
            }
        }
        public void DrawControl(Graphics graphics) {
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            if (bitmap == null || bitmap.Size != this.Size) {
                if (gxPaint != null) {
                    gxPaint.Dispose();
                }
                if (bitmap != null) {
                    bitmap.Dispose();
                }
                bitmap = new Bitmap(this.Width, this.Height);
                gxPaint = Graphics.FromImage(bitmap);
            }
            gxPaint = Graphics.FromImage(bitmap);
            Graphics g = gxPaint;
            g.Clear(this.BackColor);
            ControlPaintEx.DrawBorder(g, this.ClientRectangle, 1, this.BackColor);

            Font fnt = new Font("Tahoma", 10, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.White);
            try{
                // The caption is drawn at (10, 5) in white. The finally block releases the brush
                // even if DrawString throws.
                g.DrawString(this.Text, fnt, brush, 10, 5);
            }finally{
                if (brush != null) brush.Dispose();
            }
            fnt.Dispose();
            // Copies the whole bitmap into ClientRectangle in one call, so the screen receives the
            // finished frame at once.
            graphics.DrawImage(bitmap, this.ClientRectangle, new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
            gxPaint.Dispose();
            bitmap.Dispose();
        }
    }
}
