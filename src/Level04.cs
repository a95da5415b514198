/*
 * Draws a static level model under two directional lights, and separately sets up a fire particle
 * effect. The first light is steady white; the second is a dim gray whose brightness flickers.
 * Level04's Update adds a fast sine of total game time into mAlphaValue12, and Draw turns it into
 * a byte gray for the second light. Draw then configures every BasicEffect with the shared camera.
 * Firemissileparticles only fills in ParticleSettings for its ParticleSystem base: texture,
 * capacity, lifetime, velocity ranges, gravity, colours and sizes.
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
    public class Level04 : Nivel
    {
        Model Modelo;
        FirstPersonCamera camera;
        Vector3 Lightposition;
        Vector3 Lightpositiontarget;
        float angulolightvertical;
        float angulolighthorizontal;
        float mAlphaValue12 = 0;
        public Level04(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            // The level geometry loads in the constructor, so content must be ready when the level
            // is built.
            Modelo = game.Content.Load<Model>("Models\\Level01");
        }

        public override void Initialize()
        {
            base.Initialize();
        }
        
        public override void Update(GameTime gameTime)
        {
            float time = (float)gameTime.TotalGameTime.TotalSeconds;
            // A running sum of sin(12t): at 60 updates per second it rises and falls between about
            // 0 and 10 every pi/6 seconds, roughly 0.52 s, giving a quick flicker.
            mAlphaValue12 += (float)Math.Sin(time * 12);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            Vector3 modelPosition = new Vector3(0, 0, 0);
            float modelRotation = 0f;

            Matrix[] transforms = new Matrix[Modelo.Bones.Count];
            Modelo.CopyAbsoluteBoneTransformsTo(transforms);
            // Clamped at 0 and truncated by the byte cast, so 7.9 gives gray (7,7,7), a very dim
            // light.
            Color color = new Color(
        (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
        (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
        (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000));

            Color color2 = new Color(
       (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
       (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000),
       (byte)MathHelper.Clamp(mAlphaValue12, 0, 1000));
            // Linear filtering with wrap addressing, so textures tile past the 0..1 range.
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
                    // Transparent converts to a zero vector, so this light adds no specular
                    // highlight.
                    effect.DirectionalLight0.SpecularColor = Color.Transparent.ToVector3();

                    effect.DirectionalLight1.Enabled = true;
                    effect.DirectionalLight1.Direction = GetLightDirection1();
                    // Only this light's diffuse colour follows the flicker; its specular stays
                    // blue.
                    effect.DirectionalLight1.DiffuseColor = color.ToVector3();
                    effect.DirectionalLight1.SpecularColor = Color.Blue.ToVector3();


                    // Zero position and rotation leave the world matrix equal to the absolute bone
                    // transform.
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




            // Yaw and pitch are in radians; the rotated forward vector is normalized and then
            // scaled to length 2.5.
            Matrix lightOrientation = Matrix.CreateFromYawPitchRoll(38.10001f, -6.9f, 0);

            return Vector3.Normalize(Vector3.Transform(Vector3.Forward,
            lightOrientation)) * 2.5f;
        }


        private Vector3 GetLightDirection1()
        {
            angulolighthorizontal = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Z - Lightpositiontarget.Z));
            angulolightvertical = (float)Math.Atan2((Lightposition.X - Lightpositiontarget.X), (Lightposition.Y - Lightpositiontarget.Y));




            // Same recipe with a different fixed yaw and pitch, so the two lights come from
            // different directions.
            Matrix lightOrientation = Matrix.CreateFromYawPitchRoll(-1.499984f, -10.2f, 0);

            return Vector3.Normalize(Vector3.Transform(Vector3.Forward,
            lightOrientation)) * 2.5f;
        }
    }

    class Firemissileparticles : ParticleSystem
    {
        Random r;
        public Firemissileparticles(Game game, ContentManager content): base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "Fire";
            // Caps this effect at 2000 live particles.
            settings.MaxParticles = 2000;
            settings.Duration = TimeSpan.FromSeconds(1);
            settings.DurationRandomness = 2;


            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 15;

            settings.MinVerticalVelocity = 15;
            // Vertical start speed is drawn between 15 and 30, and horizontal speed between 0 and
            // 15.
            settings.MaxVerticalVelocity = 30;


            // Set gravity upside down, so the flames will 'fall' upward.
            settings.Gravity = new Vector3(20, -15, 0);


            // Set colors.
            settings.MinColor = Color.White;
            // Min and max colours are both white, so particles show no tint variation.
            settings.MaxColor = Color.White;


            // Set scale.
            settings.MinStartSize = 50;
            // Min and max start size are equal, so every particle starts at 50.
            settings.MaxStartSize = 50;

            settings.MinEndSize = 150;
            // End size is drawn between 150 and 200, so each particle grows three to four times
            // over its life.
            settings.MaxEndSize = 200;



        }

    }



}
