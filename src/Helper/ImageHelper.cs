using System.Drawing;
using System.IO;

namespace BriraZo.Helper
{
    /// <summary>
    /// PUBLIC CLASS:image操作类
    /// <para>NSpace:System.Drawing</para>
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// 二进制流转换为图片
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetImageByByte(byte[] bytes)
        {
            // Stays null when bytes is null, so callers must check the result before use.
            System.Drawing.Image image = null;

            if (bytes == null) return image;

            MemoryStream ms = new MemoryStream(bytes);
            ms.Write(bytes, 0, bytes.Length);
            // The stream is left open for the lifetime of the image, since GDI+ may still read from
            // it when the image is drawn later.
            image = System.Drawing.Image.FromStream(ms, true);

            return image;
        }

        /// <summary>
        /// 获取与原图像模式不同的新图像
        /// </summary>
        /// <param name="bitMap">位图对象</param>
        /// <returns></returns>
        public static Bitmap SetImageInvert(Bitmap bitMap)
        {
            // This is the same object, not a copy: the caller's bitmap is inverted in place and
            // returned.
            Bitmap newImage = bitMap;

            Color newColor;//新的颜色值

            //获取到原始图片的颜色
            for (int i = 0; i < bitMap.Width; i++)
            {
                for (int k = 0; k < bitMap.Height; k++)
                {
                    newColor = bitMap.GetPixel(i, k);

                    //对原颜色进行反色变换
                    newColor = Color.FromArgb(255 - newColor.R, 255 - newColor.G, 255 - newColor.B);

                    // Alpha is dropped: Color.FromArgb with three values always sets it to 255, so
                    // transparent pixels become opaque.
                    newImage.SetPixel(i, k, newColor);//(i,k) 位置的颜色值设为 newColor
                }
            }

            return newImage;
        }
    }
}
