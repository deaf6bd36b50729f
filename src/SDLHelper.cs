/*
 * Shows decoded pictures inside an existing native window through SDL2 called by P/Invoke.
 * SDL_Init tears down any earlier window, renderer and texture, starts SDL's video subsystem the
 * first time only, then wraps the given handle in an SDL window with a software renderer.
 * SDL_Display creates a streaming texture only when needed, uploads one picture into it and
 * stretches it over the stored area. Both methods take the same lock, so a decoding thread calling
 * SDL_Display never uses handles that a concurrent SDL_Init is destroying or rebuilding.
 */
using System;
using System.Runtime.InteropServices;

namespace Gimbal_Control
{
    /// <summary>
    /// SDL显示: draws decoded pictures into the video area through SDL2 (native "SDL2"; on Linux
    /// the exe's config maps it to libSDL2-2.0.so.0). SDL_Init binds SDL to the control's handle
    /// and is called again on every resize; SDL_Display shows one BGRA picture scaled to it.
    /// </summary>
    class SDLHelper
    {
        const string lib = "SDL2";
        const uint SDL_INIT_VIDEO = 0x20;
        const uint SDL_RENDERER_SOFTWARE = 0x01;
        /// <summary>
        /// Must match the AV_PIX_FMT_BGRA that codec converts frames to; changing only one of the
        /// two swaps the colour channels.
        /// </summary>
        const uint SDL_PIXELFORMAT_ARGB8888 = 0x16362004;   //BGRA in memory
        const int SDL_TEXTUREACCESS_STREAMING = 1;

        [StructLayout(LayoutKind.Sequential)]
        struct SDL_Rect { public int x, y, w, h; }

        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_Init(uint flags);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern uint SDL_WasInit(uint flags);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_SetHint(string name, string value);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr SDL_CreateWindowFrom(IntPtr data);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern void SDL_DestroyWindow(IntPtr window);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr SDL_CreateRenderer(IntPtr window, int index, uint flags);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern void SDL_DestroyRenderer(IntPtr renderer);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr SDL_CreateTexture(IntPtr renderer, uint format, int access, int w, int h);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern void SDL_DestroyTexture(IntPtr texture);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_UpdateTexture(IntPtr texture, IntPtr rect, IntPtr pixels, int pitch);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_RenderClear(IntPtr renderer);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_RenderCopy(IntPtr renderer, IntPtr texture, IntPtr srcrect, ref SDL_Rect dstrect);
        [DllImport(lib, CallingConvention = CallingConvention.Cdecl)] static extern void SDL_RenderPresent(IntPtr renderer);

        /// <summary>
        /// Serialises SDL_Init and SDL_Display, which run on different threads and share the three
        /// handles below.
        /// </summary>
        readonly object sync = new object();
        IntPtr window, renderer, texture;
        int texture_w, texture_h;
        SDL_Rect area;

        /// <summary>Rebuilds the SDL window, renderer and texture on the control's handle.</summary>
        public int SDL_Init(int width, int height, IntPtr handle)
        {
            lock (sync)
            {
                // Destroyed texture first, then renderer, then window, because each one belongs to
                // the next.
                if (texture != IntPtr.Zero) SDL_DestroyTexture(texture);
                if (renderer != IntPtr.Zero) SDL_DestroyRenderer(renderer);
                if (window != IntPtr.Zero) SDL_DestroyWindow(window);
                // Zeroed before rebuilding, so if any step below fails, SDL_Display finds no
                // renderer and drops frames instead of using freed handles.
                texture = renderer = window = IntPtr.Zero;
                // Anchored at 0,0 with the control's size, so every picture is stretched to fill
                // it whatever its aspect ratio; for example, 1920×1080 shown in 800×600 is
                // squeezed horizontally.
                area = new SDL_Rect { w = width, h = height };
                // The video subsystem is started once per process; later calls only rebuild the
                // window, renderer and texture.
                if (SDL_WasInit(SDL_INIT_VIDEO) == 0)
                {
                    // These hints must be set before SDL_Init(SDL_INIT_VIDEO) to take effect,
                    // which is why they sit inside this branch.
                    SDL_SetHint("SDL_NO_SIGNAL_HANDLERS", "1");
                    SDL_SetHint("SDL_FRAMEBUFFER_ACCELERATION", "software");
                    if (SDL_Init(SDL_INIT_VIDEO) < 0) return -1;
                }
                window = SDL_CreateWindowFrom(handle);
                if (window == IntPtr.Zero) return -1;
                renderer = SDL_CreateRenderer(window, -1, SDL_RENDERER_SOFTWARE);
                // Returns 0 on success and -1 on any failed step, leaving renderer zero so display
                // calls do nothing until a later SDL_Init succeeds.
                return renderer == IntPtr.Zero ? -1 : 0;
            }
        }

        /// <summary>Shows one width × height BGRA picture, pitch bytes a row, over the whole area.</summary>
        public void SDL_Display(int width, int height, IntPtr pixels, int pitch)
        {
            lock (sync)
            {
                if (renderer == IntPtr.Zero) return;
                // The texture is recreated only when there is none or the picture size changes,
                // for example when a stream switches from 1280×720 to 1920×1080.
                if (texture == IntPtr.Zero || texture_w != width || texture_h != height)
                {
                    if (texture != IntPtr.Zero) SDL_DestroyTexture(texture);
                    texture = SDL_CreateTexture(renderer, SDL_PIXELFORMAT_ARGB8888, SDL_TEXTUREACCESS_STREAMING, width, height);
                    texture_w = width;
                    texture_h = height;
                }
                // A null rect uploads the whole texture; pitch is the source row stride in bytes,
                // which codec passes as width × 4.
                SDL_UpdateTexture(texture, IntPtr.Zero, pixels, pitch);
                SDL_RenderClear(renderer);
                SDL_RenderCopy(renderer, texture, IntPtr.Zero, ref area);
                SDL_RenderPresent(renderer);
            }
        }
    }
}
