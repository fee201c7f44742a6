using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace sysBaseBll
{
    public class imageHelper
    {
        /// <summary>
        /// Saves sourceFile at 1/multiple of its width and height as a JPEG of the given quality (0 to 100).
        /// </summary>
        public void getThumImage(string sourceFile, int quality, int multiple, string outputFile)
        {
            using (Image source = Image.FromFile(sourceFile))
            using (Bitmap thumb = new Bitmap(source, source.Width / multiple, source.Height / multiple))
            {
                ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                thumb.Save(outputFile, jpeg, parameters);
            }
        }
    }
}
