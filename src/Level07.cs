/*
 * Draws a static level model lit by one white directional light whose direction follows the
 * camera. The constructor loads the model and keeps the camera passed in. Each Draw gathers
 * absolute bone transforms, sets LinearWrap sampling, and sets up every BasicEffect of every mesh
 * with that light and the camera's view and projection before drawing the mesh.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace The_War_of_the_end_of_the_days_II
{
    public class Level07 : Nivel
    {
        Model Modelo;
        FirstPersonCamera camera;
        Vector3 Lightposition;
        Vector3 Lightpositiontarget;
        float angulolightvertical;
        float angulolighthorizontal;


        /// <summary>
        /// Loads the model in the constructor, so the game's Content manager must already be usable
        /// when a level is built.
        /// </summary>
        public Level07(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            Modelo = game.Content.Load<Model>("Models\\Level07");

        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            Vector3 modelPosition = new Vector3(0.0f, 0.0f, 0.0f);
            float modelRotation = 0.0f;

            Matrix[] transforms = new Matrix[Modelo.Bones.Count];
            // Absolute transforms fold each bone's parents in, so a mesh hung under a nested bone
            // still lands in model space.
            Modelo.CopyAbsoluteBoneTransformsTo(transforms);

            Lightposition = new Vector3(-4000, 10000, 5000);
            Lightpositiontarget = new Vector3(-4000, 0, -6000);


            // LinearWrap repeats texture coordinates outside 0–1 with linear filtering, so the
            // level's textures can tile.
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
                    effect.DirectionalLight0.DiffuseColor = Color.White.ToVector3();
                    // Color.Transparent has all-zero RGB, so this light adds no specular
                    // highlight.
                    effect.DirectionalLight0.SpecularColor = Color.Transparent.ToVector3();
                    // With rotation 0 and translation at the origin, the world matrix is just the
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


            // Yaw and pitch are read from the camera every frame, so the light turns as the view
            // turns. CreateFromYawPitchRoll takes radians, so the camera's degrees are converted.
            Matrix matrix = Matrix.CreateFromYawPitchRoll(MathHelper.ToRadians(camera.HeadingDegrees), MathHelper.ToRadians(camera.PitchDegrees), 0f);

            // Forward is (0, 0, −1) turned by the camera's orientation; normalizing and then
            // scaling gives a direction of length 2.5.
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, matrix)) * 2.5f;
        }
    }


}
