// Stand-in for the BarcodeLib library, which is not served here: only the members this program calls.
// The bars are encoded by ZXing.Net; this class draws them.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;

namespace BarcodeLib
{
    public class Barcode
    {
        public bool IncludeLabel { get; set; }

        public string AlternateLabel { get; set; }

        public AlignmentPositions Alignment { get; set; }

        public LabelPositions LabelPosition { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public ImageFormat ImageFormat { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// Draws the barcode of data on a Width x Height image, the bars centred, the label
        /// (AlternateLabel, or the data when it is empty) centred under them.
        /// Throws when data is not valid for the type.
        /// </summary>
        public Image Encode(TYPE type, string data)
        {
            var bars = new MultiFormatWriter().encode(data, ToFormat(type), 0, 0);

            var image = new Bitmap(Width, Height);
            using (var graphics = Graphics.FromImage(image))
            using (var brush = new SolidBrush(ForeColor))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8f, Height / 6f), GraphicsUnit.Pixel))
            {
                graphics.Clear(BackColor);

                var labelHeight = IncludeLabel ? (int)Math.Ceiling(font.GetHeight(graphics)) : 0;
                var barsHeight = Math.Max(1, Height - labelHeight);

                // Whole pixels per module when the bars fit, so every bar is equally wide.
                float module = Width >= bars.Width ? Width / bars.Width : Width / (float)bars.Width;
                var left = (Width - module * bars.Width) / 2f;

                for (var x = 0; x < bars.Width; x++)
                {
                    if (bars[x, 0])
                    {
                        graphics.FillRectangle(brush, left + x * module, 0, module, barsHeight);
                    }
                }

                if (IncludeLabel)
                {
                    var label = string.IsNullOrEmpty(AlternateLabel) ? data : AlternateLabel;
                    using (var format = new StringFormat { Alignment = StringAlignment.Center })
                    {
                        graphics.DrawString(label, font, brush, new RectangleF(0, barsHeight, Width, labelHeight), format);
                    }
                }
            }

            return image;
        }

        private static BarcodeFormat ToFormat(TYPE type)
        {
            switch (type)
            {
                case TYPE.EAN13: return BarcodeFormat.EAN_13;
                case TYPE.EAN8: return BarcodeFormat.EAN_8;
                case TYPE.CODE128: return BarcodeFormat.CODE_128;
                default: throw new ArgumentException("Barcode type is not specified.", nameof(type));
            }
        }
    }
}
