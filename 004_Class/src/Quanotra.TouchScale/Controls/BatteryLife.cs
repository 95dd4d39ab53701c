using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

namespace Quanotra.TouchScale.Controls {
 [EditorBrowsable(EditorBrowsableState.Never)]
 internal class BatteryLife : Control {
  private byte batteryLifePercentCache;
  protected int LowValue {
   get {
    return lowValue;
   }
   set {
    lowValue = value;
   }
  }
  private PowerProcessor powerProcessor = new PowerProcessor();
  private MyChargeStatuss batteryChargeStatusCache = MyChargeStatuss.Unknown;
  private Bitmap bitmap = null;
  private Graphics graphics = null;
  private Pen penBorderColor = null;
  private SolidBrush brushStatusBarColor = null;
  private SolidBrush brushPercentage = null;
  private bool disposed = false;
  private byte _borderSize = 1;
  private int lowValue = 20;
  public BatteryLife() {
   Size = new Size(66, 12);
   Font = new Font("Arial", 10f, FontStyle.Regular);
   brushPercentage = new SolidBrush(Color.LightSlateGray);
   penBorderColor = new Pen(Color.Black);
   brushStatusBarColor = new SolidBrush(SystemColors.Highlight);
  }
  ~BatteryLife() {
   Dispose(false);
  }
  public new void Dispose() {
   Dispose(true);
   GC.SuppressFinalize(this);
  }
  protected override void Dispose(bool disposing) {
   if (!disposed) {
    try {
     if (disposing) {
      bitmap.Dispose();
      graphics.Dispose();
      penBorderColor.Dispose();
      brushStatusBarColor.Dispose();
      brushPercentage.Dispose();
     }
     disposed = true;
    } finally {
     base.Dispose(disposing);
    }
   }
  }
  protected override void OnPaintBackground(PaintEventArgs e) {
  }
  protected override void OnPaint(PaintEventArgs e) {
   MyChargeStatuss status = BatteryChargeStatus;
   int percent = BatteryLifePercent;
   if (status == MyChargeStatuss.Unknown) {
    status = MyChargeStatuss.Charging;
    percent = 100;
   }
   string text = percent.ToString() + "% ";
   int tipWidth = 4;
   int tipHeight = ClientRectangle.Height / 2;
   StringFormat format = new StringFormat();
   format.Alignment = StringAlignment.Far;
   format.LineAlignment = StringAlignment.Center;
   SizeF textSize = graphics.MeasureString("100% ", Font);
   Rectangle textRect = new Rectangle(0, 0, (int)textSize.Width, ClientRectangle.Height);
   Rectangle barRect = new Rectangle(textRect.Right, 0, ClientRectangle.Width - textRect.Width - tipWidth, ClientRectangle.Height);
   Rectangle tipRect = new Rectangle(barRect.Right, (ClientRectangle.Height - tipHeight) / 2, tipWidth, tipHeight);
   SolidBrush backBrush = new SolidBrush(BackColor);
   graphics.FillRectangle(backBrush, 0, 0, Width, Height);
   backBrush.Dispose();
   graphics.DrawString(text, Font, brushPercentage, textRect, format);
   Brush barBrush = null;
   if (status == MyChargeStatuss.Charging) {
    percent = 100;
    barBrush = new SolidBrush(Color.White);
   } else if (!(percent > LowValue)) {
    barBrush = new SolidBrush(Color.Red);
   } else {
    barBrush = brushStatusBarColor;
   }
   graphics.FillRectangle(barBrush, barRect.X + (_borderSize + 1), barRect.Y + (_borderSize + 1), Convert.ToInt32((barRect.Width - (_borderSize + 1) * 2) * (Convert.ToSingle(percent) / 100f)), barRect.Height - (_borderSize + 1) * 2);
   graphics.DrawRectangle(penBorderColor, barRect.X, barRect.Y, barRect.Width - 1, barRect.Height - 1);
   graphics.DrawRectangle(penBorderColor, tipRect.X - 1, tipRect.Y, tipRect.Width - 1, tipRect.Height - 1);
   if (status == MyChargeStatuss.Charging) {
    ResourceManager resources = new ResourceManager(typeof(LegalCertificationPart));
    Image image = (Image)resources.GetObject("charging2");
    Rectangle sourceRect = new Rectangle(0, 0, image.Width, image.Height);
    Rectangle targetRect = new Rectangle(barRect.Left + (barRect.Width - sourceRect.Width) / 2, (barRect.Height - sourceRect.Height) / 2, sourceRect.Width, sourceRect.Height);
    ImageAttributes attributes = new ImageAttributes();
    attributes.SetColorKey(Color.White, Color.White);
    graphics.DrawImage(image, targetRect, 0, 0, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, attributes);
   }
   e.Graphics.DrawImage(bitmap, 0, 0);
   base.OnPaint(e);
  }
  protected override void OnResize(EventArgs e) {
   if (bitmap != null) {
    bitmap.Dispose();
   }
   if (graphics != null) {
    graphics.Dispose();
   }
   bitmap = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
   graphics = Graphics.FromImage(bitmap);
   Invalidate();
   base.OnResize(e);
  }
  public bool UpdateBatteryLife(PowerInfo powerInfo) {
   if (powerInfo != null) {
    batteryLifePercentCache = Convert.ToByte(powerInfo.Percent);
    batteryChargeStatusCache = (MyChargeStatuss)powerInfo.BatteryStatus;
   }
   Invalidate();
   return true;
  }
  public override Color ForeColor {
   get {
    if (brushPercentage != null) {
     return brushPercentage.Color;
    } else {
     return Color.Empty;
    }
   }
   set {
    if (brushPercentage != null) {
     brushPercentage.Color = value;
    } else {
     brushPercentage = new SolidBrush(value);
    }
    base.ForeColor = value;
    Invalidate();
   }
  }
  public Color BorderColor {
   get {
    if (penBorderColor != null) {
     return penBorderColor.Color;
    } else {
     return Color.Empty;
    }
   }
   set {
    if (penBorderColor != null) {
     penBorderColor.Color = value;
    } else {
     penBorderColor = new Pen(value);
    }
    Invalidate();
   }
  }
  public Color StatusBarColor {
   get {
    if (brushStatusBarColor != null) {
     return brushStatusBarColor.Color;
    } else {
     return Color.Empty;
    }
   }
   set {
    if (brushStatusBarColor != null) {
     brushStatusBarColor.Color = value;
    } else {
     brushStatusBarColor = new SolidBrush(value);
    }
    Invalidate();
   }
  }
  public MyChargeStatuss BatteryChargeStatus {
   get {
    if (onDesktop) {
     return MyChargeStatuss.Unknown;
    }
    return batteryChargeStatusCache;
   }
  }
  public byte BatteryLifePercent {
   get {
    if (onDesktop) {
     return 255;
    }
    return batteryLifePercentCache;
   }
  }
  private static bool onDesktop = !(Environment.OSVersion.Platform == PlatformID.WinCE);
 }
}
