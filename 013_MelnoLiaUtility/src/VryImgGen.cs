/*
 * Generates random verification codes from an alphabet without look-alike characters and draws
 * them into a bitmap. The bitmap has coloured, vertically jittered characters, light interference
 * lines, noise pixels and a border. Both methods share one static Random, used only inside
 * lock(random). CreateImage takes a code such as one from CreateVerifyCode; its size depends on
 * code length, font size and Padding.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 验证码与验证码图片
    /// </summary>
    public class VryImgGen
    {
        /// <summary>
        /// Eight digits; 0 and 1 are left out.
        /// </summary>
        private const string Digits = "23456789";
        private const string Letters = "ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// One shared instance is used for all codes and images, and every access is inside
        /// lock(random).
        /// </summary>
        private static readonly Random random = new Random();

        private int _padding = 2;
        private int _fontSize = 16;

        /// <summary>
        /// 图片边距(像素)
        /// </summary>
        public int Padding
        {
            get { return _padding; }
            set { _padding = value; }
        }

        /// <summary>
        /// 生成验证码。type: 0 数字与字母，1 只有数字，2 只有字母。不含易混淆的 0、1、I、O。
        /// </summary>
        public string CreateVerifyCode(int length, int type)
        {
            // Any type other than 1 or 2 uses all 32 characters.
            string chars = type == 1 ? Digits : type == 2 ? Letters : Digits + Letters;
            StringBuilder sb = new StringBuilder();
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(chars[random.Next(chars.Length)]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 画出验证码图片：彩色字符略有上下错位，加干扰线和噪点
        /// </summary>
        public Bitmap CreateImage(string code)
        {
            // Each character gets the font size plus 2 pixels of width.
            int charWidth = _fontSize + 2;
            // With the defaults (font 16, padding 2), a 4-character code gives a width of 4*18 + 4
            // + 4 = 80 pixels and a height of 16*2 + 4 = 36.
            int width = code.Length * charWidth + _padding * 2 + 4;
            int height = _fontSize * 2 + _padding * 2;
            Bitmap image = new Bitmap(width, height);
            Color[] colors = { Color.Black, Color.DarkBlue, Color.DarkGreen, Color.DarkRed, Color.Brown, Color.Purple };
            lock (random)
            {
                using (Graphics g = Graphics.FromImage(image))
                using (Font font = new Font(FontFamily.GenericSansSerif, _fontSize, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.White);
                    // Four lines in light colours (150–229 per channel) stay behind the dark
                    // characters.
                    for (int i = 0; i < 4; i++)
                    {
                        using (Pen pen = new Pen(Color.FromArgb(random.Next(150, 230), random.Next(150, 230), random.Next(150, 230))))
                        {
                            g.DrawLine(pen, random.Next(width), random.Next(height), random.Next(width), random.Next(height));
                        }
                    }
                    for (int i = 0; i < code.Length; i++)
                    {
                        using (Brush brush = new SolidBrush(colors[random.Next(colors.Length)]))
                        {
                            // Each character is shifted down at random by 0 to fontSize/2 pixels
                            // (0–8 at size 16); the doubled height leaves room for this.
                            float y = _padding + random.Next(0, _fontSize / 2 + 1);
                            g.DrawString(code[i].ToString(), font, brush, _padding + 2 + i * charWidth, y);
                        }
                    }
                    // About one noise pixel is drawn per 20 pixels of area, so 80×36 gives 144.
                    for (int i = 0; i < width * height / 20; i++)
                    {
                        image.SetPixel(random.Next(width), random.Next(height), Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                    }
                    // The border is drawn last so noise does not cover it; width-1 and height-1
                    // keep it inside the bitmap.
                    g.DrawRectangle(Pens.Silver, 0, 0, width - 1, height - 1);
                }
            }
            return image;
        }
    }
}
