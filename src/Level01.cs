/*
 * Draws a static level model lit by two directional lights, each with a gray diffuse colour that
 * brightens and dims over time. Update adds a sine of total game time into mAlphaValue12. Draw
 * turns that value into a byte gray for both lights and recomputes absolute bone transforms. It
 * then sets lighting, world and the stored camera's view and projection on every BasicEffect
 * before drawing each mesh. Both light directions come from fixed yaw and pitch angles.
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
    public class Level01 : Nivel
    {
        Model Modelo;
        FirstPersonCamera camera;
        Vector3 Lightposition;
        Vector3 Lightpositiontarget;
        float angulolightvertical;
        float angulolighthorizontal;

        float mAlphaValue12;
        public Level01(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            // The level geometry loads in the constructor, so the game's content manager must be
            // ready when the level is created.
            Modelo = game.Content.Load<Model>("Models\\Level03");
        }

        public override void Initialize()
        {
            base.Initialize();
        }
        
        public override void Update(GameTime gameTime)
        {
            float time = (float)gameTime.TotalGameTime.TotalSeconds;
            // A sine sample is added each update, not assigned, so the value is a running sum; at
            // 60 updates per second it swings roughly between 0 and 60 with period pi seconds,
            // about 30·(1 − cos 2t).
            mAlphaValue12 += (float)Math.Sin(time * 2);
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            Vector3 modelPosition = new Vector3(0, 0, 0);
            float modelRotation = 0f;

            Matrix[] transforms = new Matrix[Modelo.Bones.Count];
            
            Modelo.CopyAbsoluteBoneTransformsTo(transforms);
            // Clamping keeps the value non-negative and the byte cast truncates it, so a sum of
            // 42.7 gives gray (42,42,42), a dim light.
            Color color = new Color(
        (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
        (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
        (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000));

            Color color2 = new Color(
       (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
       (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
       (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000));
            // Linear filtering with wrap addressing, so textures repeat when coordinates leave
            // 0..1.
            this.GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
            foreach (ModelMesh mesh in Modelo.Meshes)
            {
               

                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true;
                    effect.PreferPerPixelLighting = false;

                    effect.DirectionalLight0.Enabled = true;
                    // The direction is recomputed for every effect of every mesh each frame,
                    // though it comes out the same each time.
                    effect.DirectionalLight0.Direction = GetLightDirection();
                    effect.DirectionalLight0.DiffuseColor = color.ToVector3();
                    effect.DirectionalLight0.SpecularColor = Color.Blue.ToVector3();

                    effect.DirectionalLight1.Enabled = true;
                    effect.DirectionalLight1.Direction = GetLightDirection1();
                    effect.DirectionalLight1.DiffuseColor = color2.ToVector3();
                    effect.DirectionalLight1.SpecularColor = color2.ToVector3();


                    // modelPosition and modelRotation are zero, so each mesh's world is just its
                    // absolute bone transform.
                    effect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(modelRotation) * Matrix.CreateTranslation(modelPosition);
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;

                    
                }
                mesh.Draw();

            }
        }




        private Vector3 GetLightDirection1()
        {
            angulolighthorizontal = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Z - Lightpositiontarget.Z));
            angulolightvertical = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Y - Lightpositiontarget.Y));




            // Angles are in radians, so values this large wrap around full turns; the result is
            // Vector3.Forward rotated, normalized, then scaled to length 2.5.
            Matrix lightOrientation = Matrix.CreateFromYawPitchRoll(6.6f, -141.3f, 0);

            return Vector3.Normalize(Vector3.Transform(Vector3.Forward,
            lightOrientation)) * 2.5f;
        }
        private Vector3 GetLightDirection()
        {
            angulolighthorizontal = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Z - Lightpositiontarget.Z));
            angulolightvertical = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Y - Lightpositiontarget.Y));




            // Same recipe as the other light with different fixed yaw and pitch, giving a second
            // direction.
            Matrix lightOrientation = Matrix.CreateFromYawPitchRoll(38.10001f, -6.9f, 0);

            return Vector3.Normalize(Vector3.Transform(Vector3.Forward,
            lightOrientation)) * 2.5f;
        }



    }
}
