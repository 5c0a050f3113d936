using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace UC_Dynamic
{
    /// <summary>
    /// Plays a GIF on a Canvas. The frames are decoded once, drawn onto the GIF's full screen in
    /// order (each frame may cover only part of it), and shown one after another in an Image on a
    /// DispatcherTimer. Start and Stop only run or halt the timer; the caller clears the canvas.
    /// </summary>
    public class CGIFParse
    {
        private List<BitmapSource> Frames = new List<BitmapSource>();
        private List<TimeSpan> Delays = new List<TimeSpan>();
        private Image image = new Image();
        private DispatcherTimer timer = new DispatcherTimer();
        private int FrameIndex = 0;
        private bool bLoop = true;

        public CGIFParse()
        {
            timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// Loads a GIF from a (pack) URI onto the canvas. bStart starts it at once (otherwise
        /// Start does); bLoop repeats the animation; iDelay is the frame time in hundredths of a
        /// second used for frames that give none.
        /// </summary>
        public void SetGIFAnimation(string uri, Canvas canvas, bool bStart, bool bLoop, int iDelay)
        {
            GifBitmapDecoder decoder = new GifBitmapDecoder(new Uri(uri, UriKind.RelativeOrAbsolute), BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            SetFrames(decoder, canvas, bLoop, iDelay);
            if (bStart)
                Start();
        }

        /// <summary>
        /// Same for a GIF file on disk. The file is read completely, so it is not kept open.
        /// </summary>
        public void SetGIFAnimation_out(string filename, Canvas canvas, bool bStart, bool bLoop)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                GifBitmapDecoder decoder = new GifBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                SetFrames(decoder, canvas, bLoop, 10);
            }
            if (bStart)
                Start();
        }

        public void Start()
        {
            if (Frames.Count == 0)
                return;
            FrameIndex = 0;
            image.Source = Frames[0];
            timer.Interval = Delays[0];
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            FrameIndex++;
            if (FrameIndex >= Frames.Count)
            {
                if (!bLoop)
                {
                    timer.Stop();
                    return;
                }
                FrameIndex = 0;
            }
            image.Source = Frames[FrameIndex];
            timer.Interval = Delays[FrameIndex];
        }

        private void SetFrames(BitmapDecoder decoder, Canvas canvas, bool bLoop, int iDelay)
        {
            timer.Stop();
            Frames.Clear();
            Delays.Clear();
            this.bLoop = bLoop;

            int width = decoder.Frames[0].PixelWidth;
            int height = decoder.Frames[0].PixelHeight;
            try
            {
                BitmapMetadata screen = decoder.Metadata as BitmapMetadata;
                width = Convert.ToInt32(screen.GetQuery("/logscrdesc/Width"));
                height = Convert.ToInt32(screen.GetQuery("/logscrdesc/Height"));
            }
            catch { }
            Rect full = new Rect(0, 0, width, height);

            // What the next frame is drawn over: the previous picture, unless a frame's disposal
            // says to clear its area (2) or to go back to the picture before it (3).
            BitmapSource previous = null;
            foreach (BitmapFrame frame in decoder.Frames)
            {
                BitmapMetadata meta = frame.Metadata as BitmapMetadata;
                Rect area = new Rect(Query(meta, "/imgdesc/Left", 0), Query(meta, "/imgdesc/Top", 0), frame.PixelWidth, frame.PixelHeight);
                int delay = Query(meta, "/grctlext/Delay", 0);
                int disposal = Query(meta, "/grctlext/Disposal", 0);

                DrawingVisual visual = new DrawingVisual();
                using (DrawingContext dc = visual.RenderOpen())
                {
                    if (previous != null)
                        dc.DrawImage(previous, full);
                    dc.DrawImage(frame, area);
                }
                BitmapSource composed = Render(visual, width, height);
                Frames.Add(composed);
                Delays.Add(TimeSpan.FromMilliseconds(10 * Math.Max(1, delay > 0 ? delay : iDelay)));

                if (disposal == 2)
                {
                    visual = new DrawingVisual();
                    using (DrawingContext dc = visual.RenderOpen())
                    {
                        dc.PushClip(new CombinedGeometry(GeometryCombineMode.Exclude, new RectangleGeometry(full), new RectangleGeometry(area)));
                        dc.DrawImage(composed, full);
                        dc.Pop();
                    }
                    previous = Render(visual, width, height);
                }
                else if (disposal != 3)
                {
                    previous = composed;
                }
            }

            image.Width = width;
            image.Height = height;
            image.Source = Frames[0];
            if (image.Parent is Panel)
                (image.Parent as Panel).Children.Remove(image);
            canvas.Children.Add(image);
        }

        private static BitmapSource Render(Visual visual, int width, int height)
        {
            RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }

        private static int Query(BitmapMetadata meta, string query, int value)
        {
            try
            {
                object result = meta.GetQuery(query);
                if (result != null)
                    value = Convert.ToInt32(result);
            }
            catch { }
            return value;
        }
    }
}
