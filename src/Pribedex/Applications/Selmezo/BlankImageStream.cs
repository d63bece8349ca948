using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The image strip of a list's image list as kept in its resources: the missing art is a
    /// number of blank images of one size; read back from the resources it gives the image
    /// list's stream of that many blank images.
    /// </summary>
    [Serializable]
    public class BlankImageStream : IObjectReference
    {
        private int m_count;
        private int m_width;
        private int m_height;

        /// <summary>
        /// Creates the strip of the given number of blank images of the given size.
        /// </summary>
        public BlankImageStream(int count, int width, int height)
        {
            m_count = count;
            m_width = width;
            m_height = height;
        }

        /// <summary>
        /// Gives the image list stream that holds the blank images.
        /// </summary>
        public object GetRealObject(StreamingContext context)
        {
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(m_width, m_height);
            Image[] images = new Image[m_count];
            for (int i = 0; i < m_count; i++)
            {
                images[i] = new Bitmap(m_width, m_height);
                imageList.Images.Add(images[i]);
            }
            ImageListStreamer stream = imageList.ImageStream;

            // Under Mono a stream taken from a list keeps no copy of its images (only a stream
            // read from resources does), so it is given them here.
            FieldInfo field = typeof(ImageListStreamer).GetField("images", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null && field.GetValue(stream) == null)
            {
                field.SetValue(stream, images);
                FieldInfo size = typeof(ImageListStreamer).GetField("image_size", BindingFlags.NonPublic | BindingFlags.Instance);
                if (size != null)
                    size.SetValue(stream, imageList.ImageSize);
            }
            return stream;
        }
    }
}
