/*
 * Draws one static level model lit by two directional lights, using the camera passed to the
 * constructor for view and projection. The model is loaded once in the constructor, and Initialize
 * and Update only defer to the base class. Each frame, Draw recomputes bone transforms, sets every
 * mesh's BasicEffect and draws it. The light directions come from fixed yaw and pitch angles in
 * two helpers.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace The_War_of_the_end_of_the_days_II
{
    public class Level00 : Nivel
    {

        Model Modelo;
        FirstPersonCamera camera;
        Vector3 Lightposition;
        Vector3 Lightpositiontarget;
        float angulolightvertical;
        float angulolighthorizontal;

        public Level00(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            Modelo = game.Content.Load<Model>(@"Models\Level10");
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
            Vector3 Trans = new Vector3(0, 0, 0);
            float RotY = 0;

            Matrix[] Trans_escenario = new Matrix[Modelo.Bones.Count];
            // Absolute transforms place each mesh relative to the model root rather than its
            // parent bone, so the array needs one slot per bone.
            Modelo.CopyAbsoluteBoneTransformsTo(Trans_escenario);
            Lightposition = new Vector3(-4000, 10000, 5000);
            Lightpositiontarget = new Vector3(-4000, 0, -6000);
            // Wrap addressing repeats textures when coordinates fall outside 0 to 1.
            GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

            foreach (ModelMesh mesh in Modelo.Meshes)
            {
                // The loop casts every effect to BasicEffect, so a mesh with another effect type
                // throws InvalidCastException here.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true;
                    effect.PreferPerPixelLighting = true;

                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = GetLightDirection();
                    effect.DirectionalLight0.DiffuseColor = Color.AliceBlue.ToVector3();
                    effect.DirectionalLight0.SpecularColor = Color.Blue.ToVector3();

                    effect.DirectionalLight1.Enabled = true;
                    effect.DirectionalLight1.Direction = GetLightDirection1();
                    effect.DirectionalLight1.DiffuseColor = Color.AliceBlue.ToVector3();
                    effect.DirectionalLight1.SpecularColor = Color.Blue.ToVector3();

                    // RotY is 0 and Trans is zero, so the world matrix reduces to the bone
                    // transform; if they change, the rotation applies before the translation.
                    effect.World = Trans_escenario[mesh.ParentBone.Index] * Matrix.CreateRotationY(RotY) * Matrix.CreateTranslation(Trans);
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;
                }

                mesh.Draw();
            }


        }
        //Obtiene la direccion de la luz
        private Vector3 GetLightDirection()
        {
            angulolighthorizontal = (float)Math.Atan2(Lightposition.X - Lightpositiontarget.X, Lightposition.Z - Lightpositiontarget.Z);
            angulolightvertical = (float)Math.Atan2(Lightposition.X - Lightpositiontarget.X, Lightposition.Y - Lightpositiontarget.Y);

            // These yaw and pitch values are in radians and are used as they stand.
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(38.10001f, -6.9f, 0f);
            // Forward (0,0,-1) is rotated, normalized and then scaled, so the returned vector
            // always has length 2.5.
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, rotationMatrix)) * 2.5f;


        }
        private Vector3 GetLightDirection1()
        {
            angulolighthorizontal = (float)Math.Atan2(Lightposition.X - Lightpositiontarget.X, Lightposition.Z - Lightpositiontarget.Z);
            angulolightvertical = (float)Math.Atan2(Lightposition.X - Lightpositiontarget.X, Lightposition.Y - Lightpositiontarget.Y);

            // Same construction as the first light, with different fixed angles.
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(6.599998f, -11.40005f, 0f);
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, rotationMatrix)) * 2.5f;


        }

    }
}
