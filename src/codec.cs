/*
 * Decodes the video of a URL, file or capture device on a background thread and shows each picture
 * through SDLHelper. A static constructor chooses which FFmpeg shared libraries to bind before any
 * other use. Start stops any running decode, then launches Decode, which opens the input, picks
 * the best video stream, converts each frame to BGRA in a reusable unmanaged buffer, paces frames
 * to the stream's frame rate and passes them to SDL_Display unless paused. Stop and Pause work
 * through volatile flags that the loop polls. FFmpeg errors surface as ApplicationException and
 * end in a message box, and a finally block frees every native object.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FFmpeg.AutoGen;

namespace Gimbal_Control
{
    /// <summary>
    /// ffmpeg视频解码: opens a stream or file, decodes its video on a thread of its own and hands
    /// each picture, as BGRA, to SDLHelper. Only fields whose layout is the same in FFmpeg 5.1
    /// and 7.1 are read, so it runs on either.
    /// </summary>
    unsafe class codec
    {
        /// <summary>
        /// Runs once, before codec is first used; RootPath and LibraryVersionMap must be set before
        /// DynamicallyLoadedBindings.Initialize, otherwise the bindings' default library names are
        /// loaded.
        /// </summary>
        static codec()
        {
            // Debian's FFmpeg 5.1 (libavcodec.so.59 ...) where it is installed; else the default
            // names of the bindings (FFmpeg 7.1).
            foreach (string dir in new[] { "/usr/lib/x86_64-linux-gnu", "/usr/lib/aarch64-linux-gnu", "/usr/lib" })
            {
                // The first listed directory that holds libavcodec.so.59 wins; the map then names
                // the matching sonames, for example avutil → libavutil.so.57.
                if (File.Exists(Path.Combine(dir, "libavcodec.so.59")))
                {
                    ffmpeg.RootPath = dir;
                    ffmpeg.LibraryVersionMap["avcodec"] = 59;
                    ffmpeg.LibraryVersionMap["avformat"] = 59;
                    ffmpeg.LibraryVersionMap["avdevice"] = 59;
                    ffmpeg.LibraryVersionMap["avutil"] = 57;
                    ffmpeg.LibraryVersionMap["swscale"] = 6;
                    ffmpeg.LibraryVersionMap["swresample"] = 4;
                    ffmpeg.LibraryVersionMap["avfilter"] = 8;
                    ffmpeg.LibraryVersionMap["postproc"] = 56;
                    break;
                }
            }
            DynamicallyLoadedBindings.Initialize();
        }

        private Thread thread;
        /// <summary>
        /// Both flags are written by the caller's thread and read on every pass of the decode loop,
        /// hence volatile.
        /// </summary>
        private volatile bool stopping;
        private volatile bool paused;

        /// <summary>
        /// Set by Start and cleared only by Stop; a decode thread that ends at end of input or on
        /// an error leaves it true.
        /// </summary>
        public bool IsRun { get; private set; }

        public void Start(string url, SDLHelper sdl)
        {
            Start(url, null, sdl);
        }

        /// <summary>format names an FFmpeg input device or demuxer, null to probe the url.</summary>
        protected void Start(string url, string format, SDLHelper sdl)
        {
            // Joins any earlier decode thread before the flags are reset, so at most one thread
            // decodes and draws at a time.
            Stop();
            stopping = false;
            paused = false;
            IsRun = true;
            thread = new Thread(() => Decode(url, format, sdl));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            stopping = true;
            // Blocks until Decode returns, which can take up to one frame interval or one blocking
            // read; the join is skipped when Stop runs on the decode thread itself, which would
            // otherwise wait on itself.
            if (thread != null && thread != Thread.CurrentThread) thread.Join();
            thread = null;
            IsRun = false;
        }

        public void Pause()
        {
            // Decoding and pacing continue while paused; only drawing is skipped, so a live source
            // is current again when GoOn is called.
            paused = true;
        }

        public void GoOn()
        {
            paused = false;
        }

        private void Decode(string url, string format, SDLHelper sdl)
        {
            AVFormatContext* input = null;
            AVCodecContext* decoder = null;
            AVPacket* packet = ffmpeg.av_packet_alloc();
            AVFrame* frame = ffmpeg.av_frame_alloc();
            SwsContext* sws = null;
            IntPtr picture = IntPtr.Zero;
            int picture_w = 0, picture_h = 0;
            try
            {
                // When format is null, FFmpeg probes the URL; otherwise device demuxers are
                // registered so that names such as "dshow", which usbcam uses with "video=…", can
                // be found.
                AVInputFormat* input_format = null;
                if (format != null)
                {
                    ffmpeg.avdevice_register_all();
                    input_format = ffmpeg.av_find_input_format(format);
                }
                Check(ffmpeg.avformat_open_input(&input, url, input_format, null));
                Check(ffmpeg.avformat_find_stream_info(input, null));
                AVCodec* video_codec = null;
                // Check passes the non-negative stream index through, and video_codec receives the
                // decoder chosen for that stream.
                int index = Check(ffmpeg.av_find_best_stream(input, AVMediaType.AVMEDIA_TYPE_VIDEO, -1, -1, &video_codec, 0));
                decoder = ffmpeg.avcodec_alloc_context3(video_codec);
                Check(ffmpeg.avcodec_open2(decoder, video_codec, null));

                // Pictures are shown no faster than the stream's frame rate; a live source that
                // delivers them at that rate is never held back.
                AVRational rate = ffmpeg.av_guess_frame_rate(input, input->streams[index], null);
                // Milliseconds per frame, for example 25/1 → 40 ms or 30000/1001 → 33.37 ms; an
                // unknown rate gives 0, which turns pacing off.
                double interval = rate.num > 0 && rate.den > 0 ? 1000.0 * rate.den / rate.num : 0;
                Stopwatch clock = Stopwatch.StartNew();
                long shown = 0;

                while (!stopping)
                {
                    int err = ffmpeg.av_read_frame(input, packet);
                    // End of input ends the loop quietly; any other negative code throws through
                    // Check.
                    if (err == ffmpeg.AVERROR_EOF) break;
                    Check(err);
                    // Packets of other streams, such as audio, and packets the decoder refuses are
                    // skipped.
                    if (packet->stream_index == index && ffmpeg.avcodec_send_packet(decoder, packet) >= 0)
                    {
                        // One packet can yield zero or more frames; receiving stops at the first
                        // non-zero return, such as when the decoder needs more input.
                        while (!stopping && ffmpeg.avcodec_receive_frame(decoder, frame) == 0)
                        {
                            int w = frame->width, h = frame->height;
                            if (w != picture_w || h != picture_h)
                            {
                                if (picture != IntPtr.Zero) Marshal.FreeHGlobal(picture);
                                picture = Marshal.AllocHGlobal(w * h * 4);
                                picture_w = w;
                                picture_h = h;
                            }
                            // Returns the same context while size and format stay the same, and
                            // replaces it otherwise.
                            sws = ffmpeg.sws_getCachedContext(sws, w, h, (AVPixelFormat)frame->format, w, h,
                                AVPixelFormat.AV_PIX_FMT_BGRA, ffmpeg.SWS_BILINEAR, null, null, null);
                            ffmpeg.sws_scale(sws, frame->data.ToArray(), frame->linesize.ToArray(), 0, h,
                                new[] { (byte*)picture }, new[] { w * 4 });
                            // Each frame gets a target time that is its count times the interval
                            // from the start. For example, frame 10 at 40 ms is due at 400 ms; at
                            // 380 ms elapsed, the thread sleeps 20 ms. A decoder running late gets
                            // a negative wait and catches up without drift.
                            double wait = ++shown * interval - clock.Elapsed.TotalMilliseconds;
                            if (wait > 0) Thread.Sleep((int)wait);
                            if (!paused) sdl.SDL_Display(w, h, picture, w * 4);
                        }
                    }
                    // Every packet read is released here, including skipped ones, before
                    // av_read_frame reuses it.
                    ffmpeg.av_packet_unref(packet);
                }
            }
            catch (ApplicationException e)
            {
                // The message box is shown on the decoding thread, and the finally block still
                // frees everything.
                MessageBox.Show(e.Message + "\n" + url);
            }
            finally
            {
                // Freed even after an error partway through setup; the free functions take the
                // address of each pointer and accept null ones.
                if (sws != null) ffmpeg.sws_freeContext(sws);
                if (picture != IntPtr.Zero) Marshal.FreeHGlobal(picture);
                ffmpeg.av_frame_free(&frame);
                ffmpeg.av_packet_free(&packet);
                ffmpeg.avcodec_free_context(&decoder);
                ffmpeg.avformat_close_input(&input);
            }
        }

        /// <summary>FFmpeg's own text for a negative return code.</summary>
        private static int Check(int err)
        {
            // The exception unwinds Decode to its catch and finally blocks, ending the thread.
            if (err < 0) throw new ApplicationException(Gimbal_Control.GetErrorMessage(err));
            return err;
        }
    }
}
