#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion


namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// Sky model drawn around the camera, unlit and behind everything else.
    /// </summary>
    public class SKYDOME : DrawableGameComponent
    {
        Model skydome;
        FirstPersonCamera camera;

        /// <summary>
        /// Only the reference is copied, so the sky follows the camera wherever it moves.
        /// </summary>
        public SKYDOME(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
        }

        protected override void LoadContent()
        {
            skydome = Game.Content.Load<Model>("Models\\skydome");
            base.LoadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            Matrix[] transforms = new Matrix[skydome.Bones.Count];
            skydome.CopyAbsoluteBoneTransformsTo(transforms);

            // No depth and no culling: the sky is seen from inside and stays behind the scene.
            GraphicsDevice.DepthStencilState = DepthStencilState.None;
            GraphicsDevice.RasterizerState = RasterizerState.CullNone;

            foreach (ModelMesh mesh in skydome.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = false;
                    effect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateTranslation(camera.Position);
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;
                }
                mesh.Draw();
            }

            GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
            GraphicsDevice.DepthStencilState = DepthStencilState.Default;

            base.Draw(gameTime);
        }
    }
}
