/*
 * Draws a static level model under one white directional light with no specular highlight, using
 * the shared camera's view and projection. Update only calls the base class. Draw rebuilds
 * absolute bone transforms each frame and configures every BasicEffect before drawing each mesh.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion


namespace The_War_of_the_end_of_the_days_II
{
    public class Level03 : Nivel
    {
        Model Modelo;
        FirstPersonCamera camera;
        Vector3 Lightposition;
        Vector3 Lightpositiontarget;
        float angulolightvertical;
        float angulolighthorizontal;
        public Level03(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            // The level geometry loads in the constructor, so content must be available when the
            // level is created.
            Modelo = game.Content.Load<Model>("Models\\Level04");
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
            Vector3 modelPosition = new Vector3(0, 0, 0);
            float modelRotation = 0f;

            Matrix[] transforms = new Matrix[Modelo.Bones.Count];
            // Recomputed every frame into a freshly allocated array sized to the bone count.
            Modelo.CopyAbsoluteBoneTransformsTo(transforms);
            Lightposition = new Vector3(-4000, 10000, 5000);
            Lightpositiontarget = new Vector3(-4000, 0, -6000);

          
            // Wrap addressing makes texture coordinates outside 0..1 repeat, with linear
            // filtering.
            this.GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
            foreach (ModelMesh mesh in Modelo.Meshes)
            {


                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true;
                    effect.PreferPerPixelLighting = false;

                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = GetLightDirection();
                    effect.DirectionalLight0.DiffuseColor = Color.White.ToVector3();
                    // Color.Transparent has zero red, green and blue, so its Vector3 is zero and
                    // the light adds no specular shine.
                    effect.DirectionalLight0.SpecularColor = Color.Transparent.ToVector3();


                    // With zero position and rotation, the world matrix equals the mesh's absolute
                    // bone transform.
                    effect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(modelRotation) * Matrix.CreateTranslation(modelPosition);
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;


                }
                mesh.Draw();

            }
        }
        private Vector3 GetLightDirection()
        {
            angulolighthorizontal = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Z - Lightpositiontarget.Z));
            angulolightvertical = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Y - Lightpositiontarget.Y));




            // Fixed yaw 38.10001 and pitch -6.9 radians turn Vector3.Forward; the result is
            // normalized and scaled to length 2.5.
            Matrix lightOrientation = Matrix.CreateFromYawPitchRoll(38.10001f, -6.9f, 0);

            return Vector3.Normalize(Vector3.Transform(Vector3.Forward,
            lightOrientation)) * 2.5f;
        }
    }
}
