/*
 * Draws a level model lit by two fixed-direction directional lights whose diffuse and specular
 * colors pulse over time. Update adds a sine sample of elapsed game time to a shared brightness
 * value. Draw turns that value into two colors and applies them, with each light's direction and
 * the camera matrices, to every BasicEffect before drawing each mesh. The two direction helpers
 * differ only in their yaw and pitch constants.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace The_War_of_the_end_of_the_days_II
{
    public class Level08 : Nivel
    {
        Model Modelo;
        FirstPersonCamera camera;
        Vector3 Lightposition;
        Vector3 Lightpositiontarget;
        float angulolightvertical;
        float angulolighthorizontal;
        /// <summary>
        /// Running sum of sine samples that Draw reads to build the light colors; being public,
        /// outside code can also change it.
        /// </summary>
        public float mAlphaValue12 = 0f;

        public Level08(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            Modelo = game.Content.Load<Model>("Models\\Level08");

        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            // Flicker the emissive color over time

            float time = (float)gameTime.TotalGameTime.TotalSeconds;
            // Adding instead of assigning makes the value rise and fall between about zero and a
            // peak: with steps of 1/60 s the sum follows roughly 12·(1 − cos 5t), so it ranges
            // from 0 to near 24.
            mAlphaValue12 += (float)Math.Sin(time * 5);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            Vector3 modelPosition = new Vector3(0.0f, 0.0f, 0.0f);
            float modelRotation = 0.0f;

            Matrix[] transforms = new Matrix[Modelo.Bones.Count];
            Modelo.CopyAbsoluteBoneTransformsTo(transforms);

            // Calculate the emissive color value based on the current alpha
            Color emissiveColor = new Color(mAlphaValue12 / 4f, mAlphaValue12 / 4f, mAlphaValue12 / 4f);
             // Color's float constructor clamps each channel to 0–1, so the gray diffuse color
             // reaches full white once the value passes 4, and this blue specular color reaches
             // full blue once the value passes 1.
             Color emissiveColor1 = new Color(0f, 0f, mAlphaValue12);

            GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

            // Draw the model
            foreach (ModelMesh mesh in Modelo.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true;
                    effect.PreferPerPixelLighting = false;
                    effect.DirectionalLight0.Enabled = true;
                    // Both helpers return constant directions, so every effect in every mesh gets
                    // the same two directions each frame.
                    effect.DirectionalLight0.Direction = GetLightDirection();
                    effect.DirectionalLight0.DiffuseColor = emissiveColor.ToVector3();
                    effect.DirectionalLight0.SpecularColor = emissiveColor1.ToVector3();
                    effect.DirectionalLight1.Enabled = true;
                    effect.DirectionalLight1.Direction = GetLightDirection1();
                    effect.DirectionalLight1.DiffuseColor = emissiveColor.ToVector3();
                    effect.DirectionalLight1.SpecularColor = emissiveColor1.ToVector3();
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


            // CreateFromYawPitchRoll takes these yaw and pitch values as radians; this pair is all
            // that sets light 0 apart from light 1.
            Matrix matrix = Matrix.CreateFromYawPitchRoll(-1.799984f, -14.1f, 0f);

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
            // Built the same way as GetLightDirection but with its own yaw and pitch, giving the
            // second light's direction, again of length 2.5.
            Matrix matrix1 = Matrix.CreateFromYawPitchRoll(-1.499984f, -10.2f, 0f);

            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, matrix1)) * 2.5f;
        }
    }
}
