#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// Player's camera: walks on the ground plane with W/S/A/D (Shift runs) or the left stick, and
    /// turns with the mouse or the right stick. The orientation is heading (yaw) and pitch, the
    /// same pair that Game1 uses to aim its missiles.
    /// </summary>
    public class FirstPersonCamera : GameComponent
    {
        // Degrees turned per pixel of mouse movement and per second of full stick.
        const float MOUSE_DEGREES_PER_PIXEL = 0.2f;
        const float STICK_DEGREES_PER_SECOND = 120.0f;

        Vector3 position;
        Vector3 velocity;
        float headingDegrees;
        float pitchDegrees;
        Matrix viewMatrix = Matrix.Identity;
        Matrix projectionMatrix = Matrix.Identity;

        /// <summary>
        /// Countdown that Game1 sets at each change of screen; no input is taken while it is above
        /// zero.
        /// </summary>
        public int controleje = 0;
        /// <summary>
        /// 200 is AXIS NORMAL, 100 AXIS INVERTED.
        /// </summary>
        public int controlaxis = 200;
        /// <summary>
        /// 200 when the pad that moved is the player's own, 100 when it is another pad.
        /// </summary>
        public int controlgamepad = 100;

        public FirstPersonCamera(Game game)
            : base(game)
        {
        }

        public float EyeHeightStanding { get; set; }
        public Vector3 Acceleration { get; set; }
        public Vector3 VelocityWalking { get; set; }
        public Vector3 VelocityRunning { get; set; }

        public Vector3 Position
        {
            get { return position; }
            set { position = value; UpdateViewMatrix(); }
        }

        public float HeadingDegrees { get { return headingDegrees; } }
        public float PitchDegrees { get { return pitchDegrees; } }
        public Matrix ViewMatrix { get { return viewMatrix; } }
        public Matrix ProjectionMatrix { get { return projectionMatrix; } }

        /// <summary>
        /// Sets the projection from a horizontal field of view in degrees.
        /// </summary>
        public void Perspective(float fovxDegrees, float aspect, float znear, float zfar)
        {
            float fovy = 2.0f * (float)Math.Atan(Math.Tan(MathHelper.ToRadians(fovxDegrees) / 2.0f) / aspect);
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(fovy, aspect, znear, zfar);
        }

        /// <summary>
        /// Turns the view; the pitch stays between straight down and straight up.
        /// </summary>
        public void Rotate(float headingDegrees, float pitchDegrees)
        {
            this.headingDegrees = (this.headingDegrees + headingDegrees) % 360.0f;
            this.pitchDegrees = MathHelper.Clamp(this.pitchDegrees + pitchDegrees, -89.0f, 89.0f);
            UpdateViewMatrix();
        }

        /// <summary>
        /// World matrix of the weapon held in front of the eye: the offsets are right, up and
        /// forward in the camera's own frame.
        /// </summary>
        public Matrix WeaponWorldMatrix(float xOffset, float yOffset, float zOffset, float scale)
        {
            return Matrix.CreateScale(scale) * Matrix.CreateTranslation(xOffset, yOffset, -zOffset)
                * Orientation() * Matrix.CreateTranslation(position);
        }

        public override void Update(GameTime gameTime)
        {
            float seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Vector2 walk = Vector2.Zero;   // X a la derecha, Y hacia delante
            Vector2 turn = Vector2.Zero;   // grados de giro y de inclinacion
            bool running = false;

            if (controleje <= 0)
            {
                KeyboardState keys = Keyboard.GetState();
                if (keys.IsKeyDown(Keys.W)) walk.Y += 1;
                if (keys.IsKeyDown(Keys.S)) walk.Y -= 1;
                if (keys.IsKeyDown(Keys.D)) walk.X += 1;
                if (keys.IsKeyDown(Keys.A)) walk.X -= 1;
                running = keys.IsKeyDown(Keys.LeftShift) || keys.IsKeyDown(Keys.RightShift);

                if (Game.IsActive)
                {
                    // The mouse is taken back to the centre of the window after every reading.
                    Point centre = new Point(Game.Window.ClientBounds.Width / 2, Game.Window.ClientBounds.Height / 2);
                    MouseState mouse = Mouse.GetState();
                    turn.X -= (mouse.X - centre.X) * MOUSE_DEGREES_PER_PIXEL;
                    turn.Y -= (mouse.Y - centre.Y) * MOUSE_DEGREES_PER_PIXEL;
                    Mouse.SetPosition(centre.X, centre.Y);
                }

                if (controlgamepad == 200)
                {
                    // Like Game1, the pad that counts is the first one whose sticks moved.
                    for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                    {
                        GamePadThumbSticks sticks = GamePad.GetState(i).ThumbSticks;
                        if (sticks.Left != Vector2.Zero || sticks.Right != Vector2.Zero)
                        {
                            walk += sticks.Left;
                            turn.X -= sticks.Right.X * STICK_DEGREES_PER_SECOND * seconds;
                            turn.Y += sticks.Right.Y * STICK_DEGREES_PER_SECOND * seconds;
                            break;
                        }
                    }
                }
            }

            if (controlaxis == 100)
                turn.Y = -turn.Y;
            if (turn != Vector2.Zero)
                Rotate(turn.X, turn.Y);

            // Each axis speeds up by Acceleration toward the walking or running velocity, and
            // slows down the same way when its keys are let go.
            Vector3 maximum = running ? VelocityRunning : VelocityWalking;
            velocity.X = Approach(velocity.X, MathHelper.Clamp(walk.X, -1, 1) * maximum.X, Acceleration.X * seconds);
            velocity.Z = Approach(velocity.Z, MathHelper.Clamp(walk.Y, -1, 1) * maximum.Z, Acceleration.Z * seconds);

            if (velocity != Vector3.Zero)
            {
                // Heading only: walking stays on the ground plane whatever the pitch.
                Matrix heading = Matrix.CreateRotationY(MathHelper.ToRadians(headingDegrees));
                Vector3 forward = Vector3.Transform(Vector3.Forward, heading);
                Vector3 right = Vector3.Transform(Vector3.Right, heading);
                Position = position + (right * velocity.X + forward * velocity.Z) * seconds;
            }

            base.Update(gameTime);
        }

        static float Approach(float current, float target, float step)
        {
            if (current < target)
                return Math.Min(current + step, target);
            return Math.Max(current - step, target);
        }

        Matrix Orientation()
        {
            return Matrix.CreateFromYawPitchRoll(MathHelper.ToRadians(headingDegrees), MathHelper.ToRadians(pitchDegrees), 0.0f);
        }

        void UpdateViewMatrix()
        {
            viewMatrix = Matrix.Invert(Orientation() * Matrix.CreateTranslation(position));
        }
    }
}
