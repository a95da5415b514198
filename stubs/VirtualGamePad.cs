// Stand-in for the Xbox 360 controller, which this machine does not have: an SDL virtual game
// controller that GamePad.GetState(PlayerIndex.One) reads. Its buttons follow keys that the
// game does not use (Space = Start, K = A, Backspace = B, X = X, T/G/F/H = D-pad
// Up/Down/Left/Right) and the test calls Press/Release.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace The_War_of_the_end_of_the_days_II
{
    public class VirtualGamePad : GameComponent
    {
        private const string Sdl = "SDL2-2.0.so.0";
        private const int JoystickTypeGameController = 2;
        private const uint InitJoystick = 0x200;
        private const uint InitGameController = 0x2000;

        // Virtual button i is SDL game-controller button i: the mapping below says so.
        private static readonly Buttons[] ButtonOrder =
        {
            Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start,
            Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
            Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight
        };

        private const string MappingButtons = "a:b0,b:b1,x:b2,y:b3,back:b4,guide:b5,start:b6,leftstick:b7,"
            + "rightstick:b8,leftshoulder:b9,rightshoulder:b10,dpup:b11,dpdown:b12,dpleft:b13,dpright:b14,"
            + "leftx:a0,lefty:a1,rightx:a2,righty:a3,lefttrigger:+a4,righttrigger:+a5";

        private IntPtr joystick;
        private Buttons held;

        public VirtualGamePad(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();
            // MonoGame ignores a failed SDL_Init, which happens now and then to a second game in
            // one process; SDL then never updates the joystick. Initialize what is missing.
            if (SDL_WasInit(InitJoystick | InitGameController) != (InitJoystick | InitGameController)
                && SDL_InitSubSystem(InitJoystick | InitGameController) < 0)
            {
                throw new InvalidOperationException("SDL_InitSubSystem: " + SdlError());
            }
            // Without it SDL drops presses while no window has keyboard focus (Xvfb has no window manager).
            SDL_SetHint("SDL_JOYSTICK_ALLOW_BACKGROUND_EVENTS", "1");
            int index = SDL_JoystickAttachVirtual(JoystickTypeGameController, 6, ButtonOrder.Length, 0);
            if (index < 0)
            {
                throw new InvalidOperationException("SDL_JoystickAttachVirtual: " + SdlError());
            }
            byte[] guid = new byte[33];
            SDL_JoystickGetGUIDString(SDL_JoystickGetDeviceGUID(index), guid, guid.Length);
            string mapping = Encoding.ASCII.GetString(guid).TrimEnd('\0') + ",Virtual Game Pad," + MappingButtons;
            if (SDL_GameControllerAddMapping(mapping) < 0)
            {
                throw new InvalidOperationException("SDL_GameControllerAddMapping: " + SdlError());
            }
            joystick = SDL_JoystickOpen(index);
            if (joystick == IntPtr.Zero)
            {
                throw new InvalidOperationException("SDL_JoystickOpen: " + SdlError());
            }
            // Game.Run's event loop would hand the new device to GamePad on its next pass, but
            // RunOneFrame has no event loop: MonoGame 3.8.1's own device scan (internal) does it
            // now; the later device-added event finds it already open.
            MethodInfo scan = typeof(Joystick).GetMethod("AddDevices", BindingFlags.NonPublic | BindingFlags.Static);
            if (scan != null)
            {
                scan.Invoke(null, null);
            }
            Apply();
        }

        /// <summary>Holds the buttons down until Release (together with the keys).</summary>
        public void Press(Buttons button)
        {
            held |= button;
            Apply();
        }

        public void Release(Buttons button)
        {
            held &= ~button;
            Apply();
        }

        public override void Update(GameTime gameTime)
        {
            Apply();
            base.Update(gameTime);
        }

        /// <summary>Sets the virtual buttons and has SDL take them at once (RunOneFrame pumps no events).</summary>
        private void Apply()
        {
            if (joystick == IntPtr.Zero)
            {
                return;
            }
            KeyboardState keys = Keyboard.GetState();
            Buttons down = held;
            if (keys.IsKeyDown(Keys.Space)) down |= Buttons.Start;
            if (keys.IsKeyDown(Keys.K)) down |= Buttons.A;
            if (keys.IsKeyDown(Keys.Back)) down |= Buttons.B;
            if (keys.IsKeyDown(Keys.X)) down |= Buttons.X;
            if (keys.IsKeyDown(Keys.T)) down |= Buttons.DPadUp;
            if (keys.IsKeyDown(Keys.G)) down |= Buttons.DPadDown;
            if (keys.IsKeyDown(Keys.F)) down |= Buttons.DPadLeft;
            if (keys.IsKeyDown(Keys.H)) down |= Buttons.DPadRight;
            for (int i = 0; i < ButtonOrder.Length; i++)
            {
                SDL_JoystickSetVirtualButton(joystick, i, (byte)((down & ButtonOrder[i]) != 0 ? 1 : 0));
            }
            SDL_JoystickUpdate();
        }

        /// <summary>
        /// Detaches the virtual controller (Game.Dispose does this before SDL_Quit). Not from the
        /// finalizer: SDL may be gone by then.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && joystick != IntPtr.Zero)
            {
                int instance = SDL_JoystickInstanceID(joystick);
                SDL_JoystickClose(joystick);
                joystick = IntPtr.Zero;
                for (int i = 0; i < SDL_NumJoysticks(); i++)
                {
                    if (SDL_JoystickGetDeviceInstanceID(i) == instance)
                    {
                        SDL_JoystickDetachVirtual(i);
                        break;
                    }
                }
            }
            base.Dispose(disposing);
        }

        private static string SdlError()
        {
            return Marshal.PtrToStringUTF8(SDL_GetError());
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct JoystickGuid
        {
            public long Low;
            public long High;
        }

        [DllImport(Sdl)] private static extern uint SDL_WasInit(uint flags);
        [DllImport(Sdl)] private static extern int SDL_InitSubSystem(uint flags);
        [DllImport(Sdl)] private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] private static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport(Sdl)] private static extern JoystickGuid SDL_JoystickGetDeviceGUID(int deviceIndex);
        [DllImport(Sdl)] private static extern void SDL_JoystickGetGUIDString(JoystickGuid guid, byte[] text, int size);
        [DllImport(Sdl)] private static extern int SDL_GameControllerAddMapping([MarshalAs(UnmanagedType.LPUTF8Str)] string mapping);
        [DllImport(Sdl)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] private static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport(Sdl)] private static extern int SDL_JoystickInstanceID(IntPtr joystick);
        [DllImport(Sdl)] private static extern int SDL_NumJoysticks();
        [DllImport(Sdl)] private static extern int SDL_JoystickGetDeviceInstanceID(int deviceIndex);
        [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] private static extern void SDL_JoystickUpdate();
        [DllImport(Sdl)] private static extern int SDL_SetHint(string name, string value);
        [DllImport(Sdl)] private static extern IntPtr SDL_GetError();
    }
}
