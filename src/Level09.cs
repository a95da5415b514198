/*
 * Draws a level model under two fixed-direction directional lights that share a pulsing diffuse
 * gray and use fixed blue-toned specular colors. Update adds a sine sample of elapsed game time to
 * a private brightness value. Draw clamps that value into byte channels, then applies the gray,
 * the two light directions and the camera matrices to every BasicEffect before drawing each mesh.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace The_War_of_the_end_of_the_days_II
{
    public class Level09 : Nivel
    {
        Model Modelo;
        FirstPersonCamera camera;
        Vector3 Lightposition;
        Vector3 Lightpositiontarget;
        float angulolightvertical;
        float angulolighthorizontal;
        /// <summary>
        /// Only Update changes this sum, and Draw reads it to set the diffuse brightness.
        /// </summary>
        float mAlphaValue12 = 0f;

        public Level09(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            Modelo = game.Content.Load<Model>("Models\\Level09");

        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            // Flicker the emissive color over time

            float time = (float)gameTime.TotalGameTime.TotalSeconds;
            // With frequency 12 and steps of 1/60 s, the sum follows roughly 5·(1 − cos 12t), so
            // it swings between 0 and near 10.
            mAlphaValue12 += (float)Math.Sin(time * 12);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            Vector3 modelPosition = new Vector3(0.0f, 0.0f, 0.0f);
            float modelRotation = 0.0f;

            Matrix[] transforms = new Matrix[Modelo.Bones.Count];
            Modelo.CopyAbsoluteBoneTransformsTo(transforms);

            // Calculate the emissive color value based on the current alpha
            Color emissiveColor = new Color((byte)MathHelper.Clamp(mAlphaValue12, 0, 1000), (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000), (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000));
                Color emissiveColor1 = new Color((byte)MathHelper.Clamp(mAlphaValue12, 0, 1000), (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000), (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000));
           

            GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

            // Draw the model
            foreach (ModelMesh mesh in Modelo.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true;
                    effect.PreferPerPixelLighting = false;
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = GetLightDirection();
                    // The gray is built from byte channels on a 0–255 scale, so a sum of 10
                    // becomes 10/255, about 0.04 per channel after ToVector3, which is a dim gray.
                    effect.DirectionalLight0.DiffuseColor = emissiveColor.ToVector3();
                    // The specular colors stay fixed, AliceBlue for light 0 and pure blue for
                    // light 1; only the diffuse brightness follows the pulse.
                    effect.DirectionalLight0.SpecularColor = Color.AliceBlue.ToVector3();
                    effect.DirectionalLight1.Enabled = true;
                    effect.DirectionalLight1.Direction = GetLightDirection1();
                    effect.DirectionalLight1.DiffuseColor = emissiveColor.ToVector3();
                    effect.DirectionalLight1.SpecularColor = Color.Blue.ToVector3();
                    // Zero rotation and an origin translation leave the world matrix equal to the
                    // bone's absolute transform.
                    effect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(modelRotation) * Matrix.CreateTranslation(modelPosition);
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;

                }

                mesh.Draw();
            }


        }

        Vector3 GetLightDirection()
        {
            angulolighthorizontal =
            (float)Math.Atan2(
                Lightposition.X - Lightpositiontarget.X,
                Lightposition.Z - Lightpositiontarget.Z);
            angulolightvertical =
            (float)Math.Atan2(
                Lightposition.X - Lightpositiontarget.X,
                Lightposition.Y - Lightpositiontarget.Y);


            // The result depends only on these fixed yaw and pitch values in radians, so the
            // direction is the same on every call.
            Matrix matrix = Matrix.CreateFromYawPitchRoll(-1.799984f, -14.1f, 0f);

            // Forward (0, 0, −1) is rotated, normalized and scaled by 2.5, so the light's
            // direction vector has length 2.5.
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, matrix)) * 2.5f;
        }
        Vector3 GetLightDirection1()
        {
            angulolighthorizontal =
            (float)Math.Atan2(
                 Lightposition.X - Lightpositiontarget.X,
                Lightposition.Z - Lightpositiontarget.Z);
            angulolightvertical =
            (float)Math.Atan2(
                Lightposition.X - Lightpositiontarget.X,
                Lightposition.Y - Lightpositiontarget.Y);
            // The second light's own fixed yaw and pitch; the rest matches GetLightDirection.
            Matrix matrix1 = Matrix.CreateFromYawPitchRoll(-1.499984f, -10.2f, 0f);

            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, matrix1)) * 2.5f;
        }

    }
}
