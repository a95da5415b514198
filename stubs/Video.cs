// Stand-in for XNA 4.0's Video and VideoPlayer, which MonoGame 3.8.1 DesktopGL does not have:
// a video is read from the content builder's .xnb (its file name, duration, size, frame rate)
// and "plays" as a black frame of its size for its duration; nothing is decoded or heard.
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class Video
    {
        private readonly IGraphicsDeviceService graphics;
        private Texture2D frame;

        internal Video(IGraphicsDeviceService graphics, string fileName, TimeSpan duration, int width, int height,
            float framesPerSecond, VideoSoundtrackType soundtrackType)
        {
            this.graphics = graphics;
            FileName = fileName;
            Duration = duration;
            Width = width;
            Height = height;
            FramesPerSecond = framesPerSecond;
            VideoSoundtrackType = soundtrackType;
        }

        public string FileName { get; private set; }

        public TimeSpan Duration { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public float FramesPerSecond { get; private set; }

        public VideoSoundtrackType VideoSoundtrackType { get; private set; }

        /// <summary>A black frame of the video's size (1x1 if the size is 0), made once.</summary>
        internal Texture2D Frame
        {
            get
            {
                if (frame == null || frame.IsDisposed)
                {
                    int width = Math.Max(Width, 1);
                    int height = Math.Max(Height, 1);
                    Color[] black = new Color[width * height];
                    Array.Fill(black, Color.Black);
                    frame = new Texture2D(graphics.GraphicsDevice, width, height);
                    frame.SetData(black);
                }
                return frame;
            }
        }
    }

    public sealed class VideoPlayer : IDisposable
    {
        private readonly Stopwatch clock = new Stopwatch();
        private Video video;

        /// <summary>Registers the video reader again: MonoGame's Game.Dispose forgets it.</summary>
        public VideoPlayer()
        {
            Microsoft.Xna.Framework.Content.VideoReader.Register();
        }

        /// <summary>Playing from Play until the video's Duration has passed, else Stopped.</summary>
        public MediaState State
        {
            get
            {
                if (video != null && clock.IsRunning && clock.Elapsed < video.Duration)
                {
                    return MediaState.Playing;
                }
                return MediaState.Stopped;
            }
        }

        public void Play(Video video)
        {
            this.video = video;
            clock.Restart();
        }

        public Texture2D GetTexture()
        {
            if (video == null)
            {
                throw new InvalidOperationException("No video has been played.");
            }
            return video.Frame;
        }

        public void Dispose()
        {
            clock.Reset();
            video = null;
        }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>Reads what the content builder's VideoProcessor writes.</summary>
    public sealed class VideoReader : ContentTypeReader<Video>
    {
        /// <summary>
        /// Registers the reader under the name in the .xnb (no assembly suffix), when the game's
        /// assembly loads and at each new VideoPlayer; a second registration is ignored.
        /// </summary>
        [ModuleInitializer]
        internal static void Register()
        {
            ContentTypeReaderManager.AddTypeCreator("Microsoft.Xna.Framework.Content.VideoReader",
                () => new VideoReader());
        }

        protected override Video Read(ContentReader input, Video existingInstance)
        {
            IGraphicsDeviceService graphics = (IGraphicsDeviceService)input.ContentManager.ServiceProvider
                .GetService(typeof(IGraphicsDeviceService));
            string fileName = input.ReadObject<string>();
            int durationMs = input.ReadObject<int>();
            int width = input.ReadObject<int>();
            int height = input.ReadObject<int>();
            float framesPerSecond = input.ReadObject<float>();
            int soundtrackType = input.ReadObject<int>();
            return new Video(graphics, fileName, TimeSpan.FromMilliseconds(durationMs), width, height,
                framesPerSecond, (VideoSoundtrackType)soundtrackType);
        }
    }
}
