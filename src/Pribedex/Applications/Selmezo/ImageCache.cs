/*
 * Loads pictures from disk as thumbnails no taller than 400 pixels and keeps up to 119 of them in
 * memory, keyed by the exact path string. Eviction is first in, first out through m_keyQueue,
 * which holds the same keys as m_cachedImages, and an evicted bitmap is disposed. A hit returns
 * the shared bitmap instance, so callers must not dispose it, and a bitmap handed out earlier
 * stops being usable once it is evicted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Pribedex.Applications.Selmezo
{
    public static class ImageCache
    {
        private static readonly Queue<string> m_keyQueue = new Queue<string>();
        private static readonly Dictionary<string, Bitmap> m_cachedImages = new Dictionary<string, Bitmap>();

        private const int MAX_ENTRIES = 119;
        private const int MAX_THUMB_HEIGHT = 400;

        public static Bitmap GetImage( string sourceFile ) 
        {
            Bitmap result = null;

            // A missing or zero-length file returns null and is not cached; exceptions from
            // Image.FromFile on unreadable files are not caught here.
            if ( m_cachedImages.ContainsKey( sourceFile ) ) 
            {
                result = m_cachedImages[sourceFile];
            }
            else if (File.Exists(sourceFile) && new FileInfo(sourceFile).Length > 0)
            {
                var original = Image.FromFile( sourceFile );

                try 
                {
                    var aspectRatio = ( double ) original.Height / ( double ) original.Width;

                    var thumbnailHeight = MAX_THUMB_HEIGHT;
                    if ( original.Height < MAX_THUMB_HEIGHT )
                        thumbnailHeight = original.Height;

                    // Width follows the aspect ratio. A 1600×1200 image gives a ratio of 0.75,
                    // height 400 and width Convert.ToInt32(533.33) = 533; a 300-pixel-high image
                    // keeps its own height.
                    var thumbnailWidth = Convert.ToInt32( thumbnailHeight / aspectRatio );

                    result = new Bitmap( thumbnailWidth, thumbnailHeight );

                    using ( Graphics g = Graphics.FromImage( result ) ) 
                    {
                        try 
                        {
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            g.DrawImage( original, 0, 0, thumbnailWidth, thumbnailHeight );
                        }
                        catch ( OutOfMemoryException ) 
                        {
                            // Retries the draw with low-quality interpolation when the
                            // high-quality pass throws OutOfMemoryException.
                            g.InterpolationMode = InterpolationMode.Low;
                            g.DrawImage( original, 0, 0, thumbnailWidth, thumbnailHeight );
                        }
                    }

                    // When 119 entries are already cached, the oldest is disposed and removed
                    // before the new one is added.
                    if ( ( m_keyQueue.Count + 1 ) > MAX_ENTRIES ) 
                    {
                        var key = m_keyQueue.Dequeue();
                        m_cachedImages[key].Dispose();
                        m_cachedImages.Remove(key);
                    }

                    m_keyQueue.Enqueue( sourceFile );
                    m_cachedImages.Add( sourceFile, result );
                }
                finally
                {
                    original.Dispose();
                }
            }

            return result;
        }
    }
}
