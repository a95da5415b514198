/*
 * Renders one frame according to currentGameState, which this method reads at many points and, in
 * the INTRO, GAME, DEAD and DEAD1 states, also changes. The seven level states (LEVEL00, LEVEL01,
 * LEVEL04, LEVEL05, LEVEL06, LEVEL08 and LEVEL09) share one pipeline: HUD labels and a centre dot,
 * a radar that places octopus1 to octopus4, bat1 and bat2 around the camera, the weapon model,
 * three missile collections, the six models themselves, and a full-screen sangre overlay tied to
 * mAlphaValue. After that, base.Draw renders the registered game components. A pause overlay, the
 * menus, two videos, a LOADING screen, two DEAD screens and a TRIAL screen follow. The state tests
 * are separate if statements, but every state a block assigns is tested earlier in the method, so
 * the new state is first drawn on the next frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace The_War_of_the_end_of_the_days_II
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Propiedades

        /// <summary>
        /// Overrides the framework's per-frame draw. Level content is drawn first and base.Draw
        /// runs only after it, so component output lands on top of the level's sprites and meshes
        /// in the same frame. The pause overlay and the menu and screen states come after
        /// base.Draw, so they either draw over the component output or clear it away with their own
        /// Clear calls.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Every frame starts from this transparent clear. States that issue no clear of their
            // own (LEVEL01, LEVEL04, LEVEL06, LEVEL08, LEVEL09, LOBBY and LEVEL_CHANGE) build on
            // it, so any pixel their draws leave uncovered keeps this value.
            GraphicsDevice.Clear(Color.Transparent);
            // The LEVEL00 block. LEVEL01, LEVEL04, LEVEL05, LEVEL06, LEVEL08 and LEVEL09 repeat
            // the same steps with the same numbers, so a change made here does not reach those
            // blocks unless it is repeated in each one. Apart from layout, the only difference
            // between the copies is whether a CornflowerBlue clear is issued.
            if (currentGameState == GameState.LEVEL00)
            {
                // A second clear replaces the transparent one with CornflowerBlue. Only this block
                // and LEVEL05 do this, so these two levels show that colour wherever nothing else
                // is drawn.
                GraphicsDevice.Clear(Color.CornflowerBlue);
                // This local device handle is used only once below, to set the blend state before
                // the weapon meshes are drawn.
                GraphicsDevice device = this.graphics.GraphicsDevice;
                // The bars are visible only while mAlphaValue is strictly positive. Exactly 0
                // falls into the hiding branch below. Positive values, after a hit, also show the
                // blood overlay at the end of this block.
                if (mAlphaValue > 0)
                {
                    barra1.Visible = true;
                    barra2.Visible = true;
                    barra3.Visible = true;
                    barra4.Visible = true;
                }
                if (mAlphaValue <= 0)
                {
                    barra1.Visible = false;
                    barra2.Visible = false;
                    barra3.Visible = false;
                    barra4.Visible = false;
                }

                //Refresh the particle system's view and projection matrices
                this.smokePlumeParticles.SetCamera(this.camera.ViewMatrix, this.camera.ProjectionMatrix);
                // All three particle systems get the camera's current view and projection every
                // frame, the same matrices the meshes below use, so their output stays aligned
                // with the models. This block only updates their camera and draws no particles
                // itself. It runs before any other drawing in the block.
                firemissileparticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);
                explosionParticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);

                // HUD batch. It uses opaque blending, anisotropic sampling with clamped
                // addressing, the default depth-stencil state and counter-clockwise culling.
                // DrawString is called without a layer depth, so all four labels get the default
                // depth of 0.
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                // The labels sit at x = 150 on rows 50, 90, 130 and 170, beside the four bars.
                // Only the labels are drawn here; no values are appended to them.
                string _health = "HEALTH: ";
                spriteBatch.DrawString(Puntaje, _health, new Vector2(150, 50), Color.LightBlue);

                string _enemies = "ENEMIES: ";
                spriteBatch.DrawString(Puntaje, _enemies, new Vector2(150, 90), Color.LightBlue);

                string _lives = "LIVES: ";
                spriteBatch.DrawString(Puntaje, _lives, new Vector2(150, 130), Color.LightBlue);

                string _bullets = "BULLETS: ";
                spriteBatch.DrawString(Puntaje, _bullets, new Vector2(150, 170), Color.LightBlue);

                spriteBatch.End();

                // The centre dot gets its own batch because it uses point sampling with wrap
                // addressing instead of the anisotropic clamp used for the labels. The label batch
                // has to end before a new Begin can set different sampler state.
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _ = ".";
                // DrawString puts the string's top-left corner at the given point, so the -5 and
                // -18 shift the dot up and left of the exact centre. On a 1280 by 720 window the
                // point is (1280 / 2 - 5, 720 / 2 - 18) = (635, 342). Integer division drops the
                // half pixel, so a width of 1281 also gives 635.
                spriteBatch.DrawString(Puntaje, _, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - 18), Color.Red);

                spriteBatch.End();

                //calculatedistance
                Vector2 diftance;
                // Each offset keeps only the ground plane: world X becomes the radar's x, world Z
                // becomes its y, and height is ignored here. For octopus1 at (3000, 50, -2000) and
                // the camera at (1000, 40, 0), diftance is (2000, -2000).
                diftance.X = octopus1.Posicionbeatar.X - camera.Position.X;
                diftance.Y = octopus1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance2;
                diftance2.X = octopus2.Posicionbeatar.X - camera.Position.X;
                diftance2.Y = octopus2.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance3;
                diftance3.X = octopus3.Posicionbeatar.X - camera.Position.X;
                diftance3.Y = octopus3.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance4;
                diftance4.X = octopus4.Posicionbeatar.X - camera.Position.X;
                diftance4.Y = octopus4.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance5;
                // bat1 and bat2 get the same flat offset. On the radar they differ from the
                // octopus objects only in their icon, Enemytankimage2 instead of Enemytankimage1.
                diftance5.X = bat1.Posicionbeatar.X - camera.Position.X;
                diftance5.Y = bat1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance6;
                diftance6.X = bat2.Posicionbeatar.X - camera.Position.X;
                diftance6.Y = bat2.Posicionbeatar.Z - camera.Position.Z;

                //RADAR
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                // The backdrop is drawn centred on RadarCenterPos because RadarImageCenter is the
                // origin. It is tinted grey (100, 100, 100) with alpha 150. Its scale is
                // RadarScreenRadius divided by half of RadarImage's height: with a radius of 90
                // and a RadarImage 180 pixels high, the scale is 90 / 90 = 1.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100 * 1, 100 * 1, 100 * 1, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0);

                // An icon is drawn only if the object's ground distance from the camera is at most
                // 7800 units and its own Y is zero or more. If either test fails, the icon is
                // skipped for this frame and diftance goes unused. The distance equals the length
                // of the unscaled diftance, so (2000, -2000) gives about 2828 and passes.
                if (Vector2.Distance(new Vector2(octopus1.Posicionbeatar.X, octopus1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus1.Posicionbeatar.Y >= 0)
                {
                    // Converts world units to radar pixels. The 7800-unit limit maps to 7800 ×
                    // 0.01125 = 87.75 pixels from the centre, and (2000, -2000) becomes (22.5,
                    // -22.5).
                    diftance *= 0.01125f;
                    // Rotates the offset by the camera heading, converted from degrees to radians,
                    // so the radar turns with the heading. XNA's Z rotation maps (x, y) to (x·cos
                    // − y·sin, x·sin + y·cos). At a heading of 90 degrees, (22.5, -22.5) becomes
                    // (22.5, 22.5).
                    diftance = Vector2.Transform(diftance, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    // Moves the offset from the radar origin to the radar's centre on screen. An
                    // object at the camera's own X and Z lands exactly on RadarCenterPos.
                    diftance += RadarCenterPos;
                    // Icon size follows the height difference. It is 1 at equal height and grows
                    // by 0.5 for every 100 units the object is above the camera, so 100 units
                    // higher gives 1.5. It shrinks when the object is lower: 100 below gives 0.5,
                    // and 200 below gives 0.
                    float scaleenemies = 1f + (octopus1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    // The origin is (0, 0), so the icon's top-left corner sits on the computed
                    // point, not its centre. A larger scale therefore grows the icon to the right
                    // and downward from that point.
                    spriteBatch.Draw(Enemytankimage1, diftance, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                // octopus2 goes through the same projection using its own vector. Each object
                // needs a separate diftance because the scaling, rotation and offset modify the
                // vector in place.
                if (Vector2.Distance(new Vector2(octopus2.Posicionbeatar.X, octopus2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus2.Posicionbeatar.Y >= 0)
                {
                    diftance2 *= 0.01125f;
                    diftance2 = Vector2.Transform(diftance2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance2 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance2, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus3.Posicionbeatar.X, octopus3.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus3.Posicionbeatar.Y >= 0)
                {
                    diftance3 *= 0.01125f;
                    diftance3 = Vector2.Transform(diftance3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance3 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus3.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance3, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus4.Posicionbeatar.X, octopus4.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus4.Posicionbeatar.Y >= 0)
                {
                    diftance4 *= 0.01125f;
                    diftance4 = Vector2.Transform(diftance4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance4 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus4.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance4, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                // bat1 uses Enemytankimage2, which is how the radar tells bats from octopus
                // objects. The range test, height test, projection and scaling are the same as for
                // the octopus objects.
                if (Vector2.Distance(new Vector2(bat1.Posicionbeatar.X, bat1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat1.Posicionbeatar.Y >= 0)
                {
                    diftance5 *= 0.01125f;
                    diftance5 = Vector2.Transform(diftance5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance5 += RadarCenterPos;
                    float scaleenemies = 1f + (bat1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance5, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat2.Posicionbeatar.X, bat2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat2.Posicionbeatar.Y >= 0)
                {
                    diftance6 *= 0.01125f;
                    diftance6 = Vector2.Transform(diftance6, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance6 += RadarCenterPos;
                    float scaleenemies = 1f + (bat2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance6, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                // Ending the radar batch submits all its sprites before any mesh in this block is
                // drawn.
                spriteBatch.End();

                // Only the blend state is reset before the 3D pass. SpriteBatch leaves its own
                // settings on the device after End, so the radar batch's default depth-stencil
                // state, counter-clockwise culling and point-wrap sampler are still in effect for
                // the meshes below. Changing that batch's parameters therefore changes how the
                // weapon and the six models render.
                device.BlendState = BlendState.Opaque;
                // The weapon model is drawn only while timedisparo is zero or more. Any negative
                // value hides it for the frame.
                if (timedisparo >= 0)
                {
                    foreach (ModelMesh mesh in weapon.Meshes)
                    {
                        foreach (BasicEffect effect in mesh.Effects)
                        {
                            // Effect settings are rewritten on every frame, so a change to
                            // enableColorMap shows on the next draw without reloading the model.
                            effect.TextureEnabled = this.enableColorMap;
                            // Turns on BasicEffect's standard three-light setup for every effect
                            // of every weapon mesh, on every frame.
                            effect.EnableDefaultLighting();
                            // Each mesh is placed by its parent bone's transform first and
                            // weaponWorldMatrix second. weaponTransforms needs an entry for every
                            // bone index these meshes refer to, so its length must cover the
                            // weapon model's bones.
                            effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                            effect.View = this.camera.ViewMatrix;
                            effect.Projection = this.camera.ProjectionMatrix;
                        }
                        // ModelMesh.Draw renders each part of the mesh with the effect attached to
                        // it, which is why all effects are configured before this call.
                        mesh.Draw();
                    }
                }

                // Only entries whose alive flag is set are drawn. Dead entries are skipped here,
                // not removed.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                        DrawGameObject(missile);
                }

                // Each world matrix is only a rotation about Y by the matching angle: angulo1 for
                // octopus1 through angulo6 for bat2. It has no translation and no scale.
                Matrix worldmatrixoctopus1 = Matrix.CreateRotationY(angulo1);
                Matrix worldmatrixoctopus2 = Matrix.CreateRotationY(angulo2);
                Matrix worldmatrixoctopus3 = Matrix.CreateRotationY(angulo3);
                Matrix worldmatrixoctopus4 = Matrix.CreateRotationY(angulo4);
                Matrix worldmatrixbat1 = Matrix.CreateRotationY(angulo5);
                Matrix worldmatrixbat2 = Matrix.CreateRotationY(angulo6);

                // Each model is drawn only while its controlpostank value is below 40; a value of
                // exactly 40 hides it. The GAME state sets all six values to 50, both while its
                // video plays and when it ends, so every model stays hidden until those values
                // drop.
                if (controlpostank1 < 40)
                    octopus1.Draw(worldmatrixoctopus1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank2 < 40)
                    octopus2.Draw(worldmatrixoctopus2, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank3 < 40)
                    octopus3.Draw(worldmatrixoctopus3, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank4 < 40)
                    octopus4.Draw(worldmatrixoctopus4, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank5 < 40)
                    bat1.Draw(worldmatrixbat1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank6 < 40)
                    bat2.Draw(worldmatrixbat2, camera.ViewMatrix, camera.ProjectionMatrix);

                // enemymissiles1 and enemymissiles2 are separate collections. Both use the same
                // alive filter and DrawGameObject call as missiles, and both are drawn after the
                // six models.
                foreach (GameObject missile in enemymissiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in enemymissiles2)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Drawn last in the level, after a hit, so it covers the scene and the HUD. Clamp
                // keeps the value within 0 to 255.
                if (mAlphaValue > 0)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);
                    spriteBatch.Draw(sangre, new Rectangle(0, 0, windowWidth, windowHeight), new Color(255, 255, 255, MathHelper.Clamp(mAlphaValue, 0, 255)));
                    spriteBatch.End();

                }

            }

            // LEVEL01 follows the LEVEL00 sequence but has no CornflowerBlue clear, so any
            // uncovered pixel keeps the transparent clear from the top of Draw.
            if (currentGameState == GameState.LEVEL01)
            {
                GraphicsDevice device = this.graphics.GraphicsDevice;
                // barra1 to barra4 are fields, so the Visible values set here persist after this
                // block. All four always get the same value; there is no condition for a single
                // bar.
                if (mAlphaValue > 0)
                {
                    barra1.Visible = true;
                    barra2.Visible = true;
                    barra3.Visible = true;
                    barra4.Visible = true;
                }
                if (mAlphaValue <= 0)
                {
                    barra1.Visible = false;
                    barra2.Visible = false;
                    barra3.Visible = false;
                    barra4.Visible = false;
                }

                //Refresh the particle system's view and projection matrices
                this.smokePlumeParticles.SetCamera(this.camera.ViewMatrix, this.camera.ProjectionMatrix);
                firemissileparticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);
                explosionParticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);

                // Same HUD batch as LEVEL00: opaque blending, anisotropic clamp sampling, default
                // depth and counter-clockwise culling.
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _health = "HEALTH: ";
                spriteBatch.DrawString(Puntaje, _health, new Vector2(150, 50), Color.LightBlue);

                string _enemies = "ENEMIES: ";
                spriteBatch.DrawString(Puntaje, _enemies, new Vector2(150, 90), Color.LightBlue);

                string _lives = "LIVES: ";
                spriteBatch.DrawString(Puntaje, _lives, new Vector2(150, 130), Color.LightBlue);

                // The label rows are 40 pixels apart at 50, 90, 130 and 170. A further label at
                // 210 would keep the same spacing.
                string _bullets = "BULLETS: ";
                spriteBatch.DrawString(Puntaje, _bullets, new Vector2(150, 170), Color.LightBlue);

                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _ = ".";
                // The offsets are worked out from the window size every frame, so the dot follows
                // a resize. At 1920 by 1080 it sits at (955, 522).
                spriteBatch.DrawString(Puntaje, _, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - 18), Color.Red);

                spriteBatch.End();

                //calculatedistance
                Vector2 diftance;
                // Offsets are computed for all six objects every frame, including those the range
                // test below will leave off the radar.
                diftance.X = octopus1.Posicionbeatar.X - camera.Position.X;
                diftance.Y = octopus1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance2;
                diftance2.X = octopus2.Posicionbeatar.X - camera.Position.X;
                diftance2.Y = octopus2.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance3;
                diftance3.X = octopus3.Posicionbeatar.X - camera.Position.X;
                diftance3.Y = octopus3.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance4;
                diftance4.X = octopus4.Posicionbeatar.X - camera.Position.X;
                diftance4.Y = octopus4.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance5;
                diftance5.X = bat1.Posicionbeatar.X - camera.Position.X;
                diftance5.Y = bat1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance6;
                diftance6.X = bat2.Posicionbeatar.X - camera.Position.X;
                diftance6.Y = bat2.Posicionbeatar.Z - camera.Position.Z;

                //RADAR
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                // RadarCenterPos, RadarImageCenter and RadarScreenRadius are fields shared by
                // every level block, so the radar sits in the same place and has the same size in
                // all of them.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100 * 1, 100 * 1, 100 * 1, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0);

                // Two cases that fail this test with the camera at the origin: octopus1 at (9000,
                // 0, 0) is 9000 units away, beyond 7800. octopus1 at (100, -5, 100) is close but
                // has Y below 0. Neither draws an icon.
                if (Vector2.Distance(new Vector2(octopus1.Posicionbeatar.X, octopus1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus1.Posicionbeatar.Y >= 0)
                {
                    // Scaling comes before rotation. Rotation preserves length, so swapping those
                    // two steps would give the same point. Adding RadarCenterPos must come last,
                    // or the centre itself would be scaled and rotated.
                    diftance *= 0.01125f;
                    diftance = Vector2.Transform(diftance, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance += RadarCenterPos;
                    // This expression has no lower bound. An object 300 units below the camera
                    // gives 1 + (-300) / 200 = -0.5.
                    float scaleenemies = 1f + (octopus1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus2.Posicionbeatar.X, octopus2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus2.Posicionbeatar.Y >= 0)
                {
                    diftance2 *= 0.01125f;
                    diftance2 = Vector2.Transform(diftance2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance2 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance2, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus3.Posicionbeatar.X, octopus3.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus3.Posicionbeatar.Y >= 0)
                {
                    diftance3 *= 0.01125f;
                    diftance3 = Vector2.Transform(diftance3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance3 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus3.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance3, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus4.Posicionbeatar.X, octopus4.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus4.Posicionbeatar.Y >= 0)
                {
                    diftance4 *= 0.01125f;
                    diftance4 = Vector2.Transform(diftance4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance4 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus4.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance4, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat1.Posicionbeatar.X, bat1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat1.Posicionbeatar.Y >= 0)
                {
                    diftance5 *= 0.01125f;
                    diftance5 = Vector2.Transform(diftance5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance5 += RadarCenterPos;
                    float scaleenemies = 1f + (bat1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    // bat1 uses the same 7800-unit range and the same Y >= 0 test as the octopus
                    // objects, so every radar entry follows one visibility rule.
                    spriteBatch.Draw(Enemytankimage2, diftance5, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat2.Posicionbeatar.X, bat2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat2.Posicionbeatar.Y >= 0)
                {
                    diftance6 *= 0.01125f;
                    diftance6 = Vector2.Transform(diftance6, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance6 += RadarCenterPos;
                    float scaleenemies = 1f + (bat2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance6, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                spriteBatch.End();

                // Only the blend state is reset here. Depth, culling and sampling still come from
                // the radar batch that just ended.
                device.BlendState = BlendState.Opaque;
                // Draw only reads timedisparo and never changes it, so whatever sets that field
                // decides when the weapon appears.
                if (timedisparo >= 0)
                {
                    foreach (ModelMesh mesh in weapon.Meshes)
                    {
                        foreach (BasicEffect effect in mesh.Effects)
                        {
                            effect.TextureEnabled = this.enableColorMap;
                            effect.EnableDefaultLighting();
                            // The bone transform is on the left because XNA uses row vectors: a
                            // vertex is moved by its bone first and by weaponWorldMatrix second.
                            effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                            effect.View = this.camera.ViewMatrix;
                            effect.Projection = this.camera.ProjectionMatrix;
                        }
                        mesh.Draw();
                    }
                }

                // The missiles collection is drawn before the six models and the other two missile
                // collections.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                        DrawGameObject(missile);
                }

                // Matrix.CreateRotationY takes radians, and angulo1 to angulo6 are passed in
                // unconverted. The radar heading above, by contrast, is converted from degrees
                // first.
                Matrix worldmatrixoctopus1 = Matrix.CreateRotationY(angulo1);
                Matrix worldmatrixoctopus2 = Matrix.CreateRotationY(angulo2);
                Matrix worldmatrixoctopus3 = Matrix.CreateRotationY(angulo3);
                Matrix worldmatrixoctopus4 = Matrix.CreateRotationY(angulo4);
                Matrix worldmatrixbat1 = Matrix.CreateRotationY(angulo5);
                Matrix worldmatrixbat2 = Matrix.CreateRotationY(angulo6);

                // All six models share the threshold of 40, and each uses its own controlpostank
                // field: controlpostank1 for octopus1 through controlpostank6 for bat2.
                if (controlpostank1 < 40)
                    octopus1.Draw(worldmatrixoctopus1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank2 < 40)
                    octopus2.Draw(worldmatrixoctopus2, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank3 < 40)
                    octopus3.Draw(worldmatrixoctopus3, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank4 < 40)
                    octopus4.Draw(worldmatrixoctopus4, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank5 < 40)
                    bat1.Draw(worldmatrixbat1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank6 < 40)
                    bat2.Draw(worldmatrixbat2, camera.ViewMatrix, camera.ProjectionMatrix);

                // Both enemy missile collections are iterated in full every frame. An empty
                // collection simply draws nothing.
                foreach (GameObject missile in enemymissiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in enemymissiles2)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                // The overlay batch sets anisotropic clamp sampling again, replacing the
                // point-wrap sampler left on the device by the radar batch.
                if (mAlphaValue > 0)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);
                    spriteBatch.Draw(sangre, new Rectangle(0, 0, windowWidth, windowHeight), new Color(255, 255, 255, MathHelper.Clamp(mAlphaValue, 0, 255)));
                    spriteBatch.End();

                }
            }

            // LEVEL04 follows the same steps without a CornflowerBlue clear. Its radar branches
            // put the scaling, rotation and centring on a single line but compute the same values.
            if (currentGameState == GameState.LEVEL04)
            {
                GraphicsDevice device = this.graphics.GraphicsDevice;
                // Exactly one of the two bar tests matches each frame, so the four bars always
                // switch together.
                if (mAlphaValue > 0)
                {
                    barra1.Visible = true;
                    barra2.Visible = true;
                    barra3.Visible = true;
                    barra4.Visible = true;
                }
                if (mAlphaValue <= 0)
                {
                    barra1.Visible = false;
                    barra2.Visible = false;
                    barra3.Visible = false;
                    barra4.Visible = false;
                }

                //Refresh the particle system's view and projection matrices
                this.smokePlumeParticles.SetCamera(this.camera.ViewMatrix, this.camera.ProjectionMatrix);
                firemissileparticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);
                explosionParticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);

                // A second SpriteBatch.Begin before End throws. That is why the HUD, the centre
                // dot and the radar each get their own Begin and End pair.
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _health = "HEALTH: ";
                spriteBatch.DrawString(Puntaje, _health, new Vector2(150, 50), Color.LightBlue);

                string _enemies = "ENEMIES: ";
                spriteBatch.DrawString(Puntaje, _enemies, new Vector2(150, 90), Color.LightBlue);

                string _lives = "LIVES: ";
                spriteBatch.DrawString(Puntaje, _lives, new Vector2(150, 130), Color.LightBlue);

                string _bullets = "BULLETS: ";
                spriteBatch.DrawString(Puntaje, _bullets, new Vector2(150, 170), Color.LightBlue);

                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _ = ".";
                // The dot is drawn in the Puntaje font, like the labels. Changing that font
                // changes the dot's size, and with it where the -5 and -18 offsets place it.
                spriteBatch.DrawString(Puntaje, _, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - 18), Color.Red);

                spriteBatch.End();

                //calculatedistance
                Vector2 diftance;
                // diftance has no initializer, which is allowed because both of its fields are
                // assigned before it is used. C# accepts field-by-field assignment for struct
                // locals such as Vector2.
                diftance.X = octopus1.Posicionbeatar.X - camera.Position.X;
                diftance.Y = octopus1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance2;
                diftance2.X = octopus2.Posicionbeatar.X - camera.Position.X;
                diftance2.Y = octopus2.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance3;
                diftance3.X = octopus3.Posicionbeatar.X - camera.Position.X;
                diftance3.Y = octopus3.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance4;
                diftance4.X = octopus4.Posicionbeatar.X - camera.Position.X;
                diftance4.Y = octopus4.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance5;
                diftance5.X = bat1.Posicionbeatar.X - camera.Position.X;
                diftance5.Y = bat1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance6;
                diftance6.X = bat2.Posicionbeatar.X - camera.Position.X;
                diftance6.Y = bat2.Posicionbeatar.Z - camera.Position.Z;

                //RADAR
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                // Sprite tints multiply each colour channel, so (100, 100, 100) scales the texture
                // to about 100 / 255 ≈ 0.39 of its colour.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100 * 1, 100 * 1, 100 * 1, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0);

                // The bounds are inclusive. An object exactly 7800 units away still shows, and so
                // does one at Y = 0.
                if (Vector2.Distance(new Vector2(octopus1.Posicionbeatar.X, octopus1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus1.Posicionbeatar.Y >= 0)
                {
                    // The same three steps written on one line: scale by 0.01125, rotate by the
                    // heading in radians, then add RadarCenterPos. For (0, 4000) at heading 0 the
                    // result is (0, 45) past the centre, which is 45 pixels below it because
                    // screen y grows downward.
                    diftance *= 0.01125f; diftance = Vector2.Transform(diftance, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180)); diftance += RadarCenterPos;
                    // Each branch declares its own scaleenemies. The braces give each one a
                    // separate scope, so the name can repeat.
                    float scaleenemies = 1f + (octopus1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus2.Posicionbeatar.X, octopus2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus2.Posicionbeatar.Y >= 0)
                {
                    diftance2 *= 0.01125f; diftance2 = Vector2.Transform(diftance2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180)); diftance2 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance2, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus3.Posicionbeatar.X, octopus3.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus3.Posicionbeatar.Y >= 0)
                {
                    diftance3 *= 0.01125f; diftance3 = Vector2.Transform(diftance3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180)); diftance3 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus3.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance3, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus4.Posicionbeatar.X, octopus4.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus4.Posicionbeatar.Y >= 0)
                {
                    diftance4 *= 0.01125f; diftance4 = Vector2.Transform(diftance4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180)); diftance4 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus4.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance4, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat1.Posicionbeatar.X, bat1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat1.Posicionbeatar.Y >= 0)
                {
                    diftance5 *= 0.01125f; diftance5 = Vector2.Transform(diftance5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180)); diftance5 += RadarCenterPos;
                    float scaleenemies = 1f + (bat1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance5, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat2.Posicionbeatar.X, bat2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat2.Posicionbeatar.Y >= 0)
                {
                    diftance6 *= 0.01125f; diftance6 = Vector2.Transform(diftance6, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180)); diftance6 += RadarCenterPos;
                    float scaleenemies = 1f + (bat2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance6, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                spriteBatch.End();

                // The blend state is set on the device directly, not through a SpriteBatch, so it
                // applies to all the mesh draws that follow.
                device.BlendState = BlendState.Opaque;
                // A timedisparo of exactly 0 still draws the weapon, because the test is
                // inclusive.
                if (timedisparo >= 0)
                {
                    foreach (ModelMesh mesh in weapon.Meshes)
                    {
                        foreach (BasicEffect effect in mesh.Effects)
                        {
                            effect.TextureEnabled = this.enableColorMap;
                            effect.EnableDefaultLighting();
                            effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                            effect.View = this.camera.ViewMatrix;
                            effect.Projection = this.camera.ProjectionMatrix;
                        }
                        mesh.Draw();
                    }
                }

                // A missile whose alive flag is false costs only the flag check; DrawGameObject is
                // never called for it.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                        DrawGameObject(missile);
                }

                Matrix worldmatrixoctopus1 = Matrix.CreateRotationY(angulo1);
                Matrix worldmatrixoctopus2 = Matrix.CreateRotationY(angulo2);
                Matrix worldmatrixoctopus3 = Matrix.CreateRotationY(angulo3);
                Matrix worldmatrixoctopus4 = Matrix.CreateRotationY(angulo4);
                Matrix worldmatrixbat1 = Matrix.CreateRotationY(angulo5);
                Matrix worldmatrixbat2 = Matrix.CreateRotationY(angulo6);

                if (controlpostank1 < 40)
                    octopus1.Draw(worldmatrixoctopus1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank2 < 40)
                    octopus2.Draw(worldmatrixoctopus2, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank3 < 40)
                    octopus3.Draw(worldmatrixoctopus3, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank4 < 40)
                    octopus4.Draw(worldmatrixoctopus4, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank5 < 40)
                    bat1.Draw(worldmatrixbat1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank6 < 40)
                    bat2.Draw(worldmatrixbat2, camera.ViewMatrix, camera.ProjectionMatrix);

                foreach (GameObject missile in enemymissiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in enemymissiles2)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                // This check comes last in the block, so the overlay is drawn after every mesh and
                // missile of the level. It still comes before base.Draw, so component output lands
                // on top of it.
                if (mAlphaValue > 0)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);
                    spriteBatch.Draw(sangre, new Rectangle(0, 0, windowWidth, windowHeight), new Color(255, 255, 255, MathHelper.Clamp(mAlphaValue, 0, 255)));
                    spriteBatch.End();

                }
            }

            // LEVEL05 is the second level that clears to CornflowerBlue. The rest of its block
            // matches LEVEL00.
            if (currentGameState == GameState.LEVEL05)
            {
                GraphicsDevice.Clear(Color.CornflowerBlue);
                GraphicsDevice device = this.graphics.GraphicsDevice;
                if (mAlphaValue > 0)
                {
                    barra1.Visible = true;
                    barra2.Visible = true;
                    barra3.Visible = true;
                    barra4.Visible = true;
                }
                if (mAlphaValue <= 0)
                {
                    barra1.Visible = false;
                    barra2.Visible = false;
                    barra3.Visible = false;
                    barra4.Visible = false;
                }

                //Refresh the particle system's view and projection matrices
                this.smokePlumeParticles.SetCamera(this.camera.ViewMatrix, this.camera.ProjectionMatrix);
                firemissileparticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);
                explosionParticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);

                // The HUD is drawn before any mesh in this block, so the 3D content is rendered
                // over it.
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _health = "HEALTH: ";
                spriteBatch.DrawString(Puntaje, _health, new Vector2(150, 50), Color.LightBlue);

                string _enemies = "ENEMIES: ";
                spriteBatch.DrawString(Puntaje, _enemies, new Vector2(150, 90), Color.LightBlue);

                string _lives = "LIVES: ";
                spriteBatch.DrawString(Puntaje, _lives, new Vector2(150, 130), Color.LightBlue);

                string _bullets = "BULLETS: ";
                spriteBatch.DrawString(Puntaje, _bullets, new Vector2(150, 170), Color.LightBlue);

                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _ = ".";
                // The dot is red, in contrast to the LightBlue labels.
                spriteBatch.DrawString(Puntaje, _, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - 18), Color.Red);

                spriteBatch.End();

                //CALCULATEDISTANCE
                Vector2 diftance;
                // Worked case for the whole radar path: octopus1 at (1000, 0, 0), camera at the
                // origin with heading 0. diftance is (1000, 0). The distance of 1000 passes.
                // Scaling gives (11.25, 0), a rotation of 0 leaves it unchanged, and the icon's
                // corner lands 11.25 pixels right of RadarCenterPos at scale 1.
                diftance.X = octopus1.Posicionbeatar.X - camera.Position.X;
                diftance.Y = octopus1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance2;
                diftance2.X = octopus2.Posicionbeatar.X - camera.Position.X;
                diftance2.Y = octopus2.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance3;
                diftance3.X = octopus3.Posicionbeatar.X - camera.Position.X;
                diftance3.Y = octopus3.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance4;
                diftance4.X = octopus4.Posicionbeatar.X - camera.Position.X;
                diftance4.Y = octopus4.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance5;
                diftance5.X = bat1.Posicionbeatar.X - camera.Position.X;
                diftance5.Y = bat1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance6;
                diftance6.X = bat2.Posicionbeatar.X - camera.Position.X;
                diftance6.Y = bat2.Posicionbeatar.Z - camera.Position.Z;

                //RADAR
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100 * 1, 100 * 1, 100 * 1, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0);

                if (Vector2.Distance(new Vector2(octopus1.Posicionbeatar.X, octopus1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus1.Posicionbeatar.Y >= 0)
                {
                    diftance *= 0.01125f;
                    diftance = Vector2.Transform(diftance, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance += RadarCenterPos;
                    float scaleenemies = 1f + (octopus1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    // All four octopus objects share Enemytankimage1, so the radar cannot tell
                    // them apart.
                    spriteBatch.Draw(Enemytankimage1, diftance, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus2.Posicionbeatar.X, octopus2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus2.Posicionbeatar.Y >= 0)
                {
                    diftance2 *= 0.01125f;
                    diftance2 = Vector2.Transform(diftance2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance2 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance2, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus3.Posicionbeatar.X, octopus3.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus3.Posicionbeatar.Y >= 0)
                {
                    diftance3 *= 0.01125f;
                    diftance3 = Vector2.Transform(diftance3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance3 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus3.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance3, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus4.Posicionbeatar.X, octopus4.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus4.Posicionbeatar.Y >= 0)
                {
                    diftance4 *= 0.01125f;
                    diftance4 = Vector2.Transform(diftance4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance4 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus4.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance4, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat1.Posicionbeatar.X, bat1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat1.Posicionbeatar.Y >= 0)
                {
                    diftance5 *= 0.01125f;
                    diftance5 = Vector2.Transform(diftance5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance5 += RadarCenterPos;
                    float scaleenemies = 1f + (bat1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance5, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat2.Posicionbeatar.X, bat2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat2.Posicionbeatar.Y >= 0)
                {
                    diftance6 *= 0.01125f;
                    diftance6 = Vector2.Transform(diftance6, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance6 += RadarCenterPos;
                    float scaleenemies = 1f + (bat2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance6, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                spriteBatch.End();

                device.BlendState = BlendState.Opaque;
                if (timedisparo >= 0)
                {
                    foreach (ModelMesh mesh in weapon.Meshes)
                    {
                        foreach (BasicEffect effect in mesh.Effects)
                        {
                            effect.TextureEnabled = this.enableColorMap;
                            effect.EnableDefaultLighting();
                            // weaponWorldMatrix is only read here, so the weapon's placement
                            // depends entirely on its value when Draw runs.
                            effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                            effect.View = this.camera.ViewMatrix;
                            effect.Projection = this.camera.ProjectionMatrix;
                        }
                        mesh.Draw();
                    }
                }

                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                        DrawGameObject(missile);
                }

                // These matrices are rebuilt every frame from the current angles, so a change to
                // angulo1 to angulo6 shows on the next draw.
                Matrix worldmatrixoctopus1 = Matrix.CreateRotationY(angulo1);
                Matrix worldmatrixoctopus2 = Matrix.CreateRotationY(angulo2);
                Matrix worldmatrixoctopus3 = Matrix.CreateRotationY(angulo3);
                Matrix worldmatrixoctopus4 = Matrix.CreateRotationY(angulo4);
                Matrix worldmatrixbat1 = Matrix.CreateRotationY(angulo5);
                Matrix worldmatrixbat2 = Matrix.CreateRotationY(angulo6);

                if (controlpostank1 < 40)
                    octopus1.Draw(worldmatrixoctopus1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank2 < 40)
                    octopus2.Draw(worldmatrixoctopus2, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank3 < 40)
                    octopus3.Draw(worldmatrixoctopus3, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank4 < 40)
                    octopus4.Draw(worldmatrixoctopus4, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank5 < 40)
                    bat1.Draw(worldmatrixbat1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank6 < 40)
                    bat2.Draw(worldmatrixbat2, camera.ViewMatrix, camera.ProjectionMatrix);

                foreach (GameObject missile in enemymissiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in enemymissiles2)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                if (mAlphaValue > 0)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);
                    spriteBatch.Draw(sangre, new Rectangle(0, 0, windowWidth, windowHeight), new Color(255, 255, 255, MathHelper.Clamp(mAlphaValue, 0, 255)));
                    spriteBatch.End();

                }

            }

            // LEVEL06 repeats the level sequence without the CornflowerBlue clear. The DEAD screen
            // returns to this state when niveljugado is 7.
            if (currentGameState == GameState.LEVEL06)
            {
                GraphicsDevice device = this.graphics.GraphicsDevice;
                if (mAlphaValue > 0)
                {
                    barra1.Visible = true;
                    barra2.Visible = true;
                    barra3.Visible = true;
                    barra4.Visible = true;
                }
                if (mAlphaValue <= 0)
                {
                    barra1.Visible = false;
                    barra2.Visible = false;
                    barra3.Visible = false;
                    barra4.Visible = false;
                }

                //Refresh the particle system's view and projection matrices
                this.smokePlumeParticles.SetCamera(this.camera.ViewMatrix, this.camera.ProjectionMatrix);
                firemissileparticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);
                explosionParticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);

                // As in the other levels, the HUD batch uses opaque blending, so the text is
                // written with no blending against what lies behind it.
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _health = "HEALTH: ";
                spriteBatch.DrawString(Puntaje, _health, new Vector2(150, 50), Color.LightBlue);

                string _enemies = "ENEMIES: ";
                spriteBatch.DrawString(Puntaje, _enemies, new Vector2(150, 90), Color.LightBlue);

                string _lives = "LIVES: ";
                spriteBatch.DrawString(Puntaje, _lives, new Vector2(150, 130), Color.LightBlue);

                string _bullets = "BULLETS: ";
                spriteBatch.DrawString(Puntaje, _bullets, new Vector2(150, 170), Color.LightBlue);

                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _ = ".";
                spriteBatch.DrawString(Puntaje, _, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - 18), Color.Red);

                spriteBatch.End();

                //calcular la distanciade
                Vector2 diftance;
                // These offsets are relative to the camera, so when the camera moves 500 units in
                // +X, a stationary object's diftance.X falls by 500 and its icon moves 500 ×
                // 0.01125 = 5.625 pixels before rotation.
                diftance.X = octopus1.Posicionbeatar.X - camera.Position.X;
                diftance.Y = octopus1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance2;
                diftance2.X = octopus2.Posicionbeatar.X - camera.Position.X;
                diftance2.Y = octopus2.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance3;
                diftance3.X = octopus3.Posicionbeatar.X - camera.Position.X;
                diftance3.Y = octopus3.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance4;
                diftance4.X = octopus4.Posicionbeatar.X - camera.Position.X;
                diftance4.Y = octopus4.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance5;
                diftance5.X = bat1.Posicionbeatar.X - camera.Position.X;
                diftance5.Y = bat1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance6;
                diftance6.X = bat2.Posicionbeatar.X - camera.Position.X;
                diftance6.Y = bat2.Posicionbeatar.Z - camera.Position.Z;

                //RADAR
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100 * 1, 100 * 1, 100 * 1, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0);

                if (Vector2.Distance(new Vector2(octopus1.Posicionbeatar.X, octopus1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus1.Posicionbeatar.Y >= 0)
                {
                    // 0.01125 ties the 7800-unit range to screen pixels. Changing either number on
                    // its own changes how far from the centre the farthest icon can land,
                    // currently 87.75 pixels.
                    diftance *= 0.01125f;
                    diftance = Vector2.Transform(diftance, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance += RadarCenterPos;
                    // Example: bat1 at Y 40 with the camera at Y 0 gives 1 + 40 / 200 = 1.2.
                    float scaleenemies = 1f + (octopus1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus2.Posicionbeatar.X, octopus2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus2.Posicionbeatar.Y >= 0)
                {
                    diftance2 *= 0.01125f;
                    diftance2 = Vector2.Transform(diftance2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance2 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance2, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus3.Posicionbeatar.X, octopus3.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus3.Posicionbeatar.Y >= 0)
                {
                    diftance3 *= 0.01125f;
                    diftance3 = Vector2.Transform(diftance3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance3 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus3.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance3, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus4.Posicionbeatar.X, octopus4.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus4.Posicionbeatar.Y >= 0)
                {
                    diftance4 *= 0.01125f;
                    diftance4 = Vector2.Transform(diftance4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance4 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus4.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance4, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat1.Posicionbeatar.X, bat1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat1.Posicionbeatar.Y >= 0)
                {
                    diftance5 *= 0.01125f;
                    diftance5 = Vector2.Transform(diftance5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance5 += RadarCenterPos;
                    float scaleenemies = 1f + (bat1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance5, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat2.Posicionbeatar.X, bat2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat2.Posicionbeatar.Y >= 0)
                {
                    diftance6 *= 0.01125f;
                    diftance6 = Vector2.Transform(diftance6, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance6 += RadarCenterPos;
                    float scaleenemies = 1f + (bat2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance6, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                spriteBatch.End();

                device.BlendState = BlendState.Opaque;
                // The weapon is drawn before any of the six models. Where they overlap on screen,
                // the depth buffer decides which one shows.
                if (timedisparo >= 0)
                {
                    foreach (ModelMesh mesh in weapon.Meshes)
                    {
                        foreach (BasicEffect effect in mesh.Effects)
                        {
                            effect.TextureEnabled = this.enableColorMap;
                            effect.EnableDefaultLighting();
                            effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                            effect.View = this.camera.ViewMatrix;
                            effect.Projection = this.camera.ProjectionMatrix;
                        }
                        mesh.Draw();
                    }
                }

                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                        DrawGameObject(missile);
                }

                // The angles are passed as they are; an angle of MathHelper.Pi turns a model half
                // a turn about the vertical axis.
                Matrix worldmatrixoctopus1 = Matrix.CreateRotationY(angulo1);
                Matrix worldmatrixoctopus2 = Matrix.CreateRotationY(angulo2);
                Matrix worldmatrixoctopus3 = Matrix.CreateRotationY(angulo3);
                Matrix worldmatrixoctopus4 = Matrix.CreateRotationY(angulo4);
                Matrix worldmatrixbat1 = Matrix.CreateRotationY(angulo5);
                Matrix worldmatrixbat2 = Matrix.CreateRotationY(angulo6);

                if (controlpostank1 < 40)
                    octopus1.Draw(worldmatrixoctopus1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank2 < 40)
                    octopus2.Draw(worldmatrixoctopus2, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank3 < 40)
                    octopus3.Draw(worldmatrixoctopus3, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank4 < 40)
                    octopus4.Draw(worldmatrixoctopus4, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank5 < 40)
                    bat1.Draw(worldmatrixbat1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank6 < 40)
                    bat2.Draw(worldmatrixbat2, camera.ViewMatrix, camera.ProjectionMatrix);

                foreach (GameObject missile in enemymissiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in enemymissiles2)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                if (mAlphaValue > 0)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);
                    spriteBatch.Draw(sangre, new Rectangle(0, 0, windowWidth, windowHeight), new Color(255, 255, 255, MathHelper.Clamp(mAlphaValue, 0, 255)));
                    spriteBatch.End();

                }
            }

            // LEVEL08 is the state the GAME video hands over to, and the one DEAD returns to when
            // niveljugado is 1. Its rendering matches the other levels and has no CornflowerBlue
            // clear.
            if (currentGameState == GameState.LEVEL08)
            {
                GraphicsDevice device = this.graphics.GraphicsDevice;
                if (mAlphaValue > 0)
                {
                    barra1.Visible = true;
                    barra2.Visible = true;
                    barra3.Visible = true;
                    barra4.Visible = true;
                }
                if (mAlphaValue <= 0)
                {
                    barra1.Visible = false;
                    barra2.Visible = false;
                    barra3.Visible = false;
                    barra4.Visible = false;
                }

                //Refresh the particle system's view and projection matrices
                this.smokePlumeParticles.SetCamera(this.camera.ViewMatrix, this.camera.ProjectionMatrix);
                firemissileparticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);
                explosionParticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _health = "HEALTH: ";
                spriteBatch.DrawString(Puntaje, _health, new Vector2(150, 50), Color.LightBlue);

                string _enemies = "ENEMIES: ";
                spriteBatch.DrawString(Puntaje, _enemies, new Vector2(150, 90), Color.LightBlue);

                string _lives = "LIVES: ";
                spriteBatch.DrawString(Puntaje, _lives, new Vector2(150, 130), Color.LightBlue);

                string _bullets = "BULLETS: ";
                spriteBatch.DrawString(Puntaje, _bullets, new Vector2(150, 170), Color.LightBlue);

                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _ = ".";
                spriteBatch.DrawString(Puntaje, _, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - 18), Color.Red);

                spriteBatch.End();

                //OBTENER LA DISTANCIA
                Vector2 diftance;
                // The same six offsets are rebuilt here from scratch. Nothing from the previous
                // frame's radar pass is kept.
                diftance.X = octopus1.Posicionbeatar.X - camera.Position.X;
                diftance.Y = octopus1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance2;
                diftance2.X = octopus2.Posicionbeatar.X - camera.Position.X;
                diftance2.Y = octopus2.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance3;
                diftance3.X = octopus3.Posicionbeatar.X - camera.Position.X;
                diftance3.Y = octopus3.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance4;
                diftance4.X = octopus4.Posicionbeatar.X - camera.Position.X;
                diftance4.Y = octopus4.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance5;
                diftance5.X = bat1.Posicionbeatar.X - camera.Position.X;
                diftance5.Y = bat1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance6;
                diftance6.X = bat2.Posicionbeatar.X - camera.Position.X;
                diftance6.Y = bat2.Posicionbeatar.Z - camera.Position.Z;

                //RADAR
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100 * 1, 100 * 1, 100 * 1, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0);

                // The distance is recomputed from the raw positions instead of taking
                // diftance.Length(), but both give the same ground distance.
                if (Vector2.Distance(new Vector2(octopus1.Posicionbeatar.X, octopus1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus1.Posicionbeatar.Y >= 0)
                {
                    diftance *= 0.01125f;
                    diftance = Vector2.Transform(diftance, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance += RadarCenterPos;
                    float scaleenemies = 1f + (octopus1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus2.Posicionbeatar.X, octopus2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus2.Posicionbeatar.Y >= 0)
                {
                    diftance2 *= 0.01125f;
                    diftance2 = Vector2.Transform(diftance2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance2 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance2, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus3.Posicionbeatar.X, octopus3.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus3.Posicionbeatar.Y >= 0)
                {
                    diftance3 *= 0.01125f;
                    diftance3 = Vector2.Transform(diftance3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance3 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus3.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance3, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus4.Posicionbeatar.X, octopus4.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus4.Posicionbeatar.Y >= 0)
                {
                    diftance4 *= 0.01125f;
                    diftance4 = Vector2.Transform(diftance4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance4 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus4.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance4, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat1.Posicionbeatar.X, bat1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat1.Posicionbeatar.Y >= 0)
                {
                    diftance5 *= 0.01125f;
                    diftance5 = Vector2.Transform(diftance5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance5 += RadarCenterPos;
                    float scaleenemies = 1f + (bat1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance5, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat2.Posicionbeatar.X, bat2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat2.Posicionbeatar.Y >= 0)
                {
                    diftance6 *= 0.01125f;
                    diftance6 = Vector2.Transform(diftance6, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance6 += RadarCenterPos;
                    float scaleenemies = 1f + (bat2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance6, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                spriteBatch.End();

                device.BlendState = BlendState.Opaque;
                // The weapon's BasicEffect settings are overwritten every frame in every level, so
                // a setting changed elsewhere between frames does not persist into the drawn
                // result.
                if (timedisparo >= 0)
                {
                    foreach (ModelMesh mesh in weapon.Meshes)
                    {
                        foreach (BasicEffect effect in mesh.Effects)
                        {
                            effect.TextureEnabled = this.enableColorMap;
                            effect.EnableDefaultLighting();
                            effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                            effect.View = this.camera.ViewMatrix;
                            effect.Projection = this.camera.ProjectionMatrix;
                        }
                        mesh.Draw();
                    }
                }

                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                        DrawGameObject(missile);
                }

                Matrix worldmatrixoctopus1 = Matrix.CreateRotationY(angulo1);
                Matrix worldmatrixoctopus2 = Matrix.CreateRotationY(angulo2);
                Matrix worldmatrixoctopus3 = Matrix.CreateRotationY(angulo3);
                Matrix worldmatrixoctopus4 = Matrix.CreateRotationY(angulo4);
                Matrix worldmatrixbat1 = Matrix.CreateRotationY(angulo5);
                Matrix worldmatrixbat2 = Matrix.CreateRotationY(angulo6);

                // Each test reads a separate field. Setting only controlpostank3 to 40 or more
                // hides octopus3 alone.
                if (controlpostank1 < 40)
                    octopus1.Draw(worldmatrixoctopus1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank2 < 40)
                    octopus2.Draw(worldmatrixoctopus2, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank3 < 40)
                    octopus3.Draw(worldmatrixoctopus3, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank4 < 40)
                    octopus4.Draw(worldmatrixoctopus4, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank5 < 40)
                    bat1.Draw(worldmatrixbat1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank6 < 40)
                    bat2.Draw(worldmatrixbat2, camera.ViewMatrix, camera.ProjectionMatrix);

                foreach (GameObject missile in enemymissiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in enemymissiles2)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Positive mAlphaValue means the bars are visible and the overlay is drawn in the
                // same frame, since both read the same field.
                if (mAlphaValue > 0)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);
                    spriteBatch.Draw(sangre, new Rectangle(0, 0, windowWidth, windowHeight), new Color(255, 255, 255, MathHelper.Clamp(mAlphaValue, 0, 255)));
                    spriteBatch.End();
                }
            }

            // LEVEL09 is the state DEAD returns to when niveljugado is 2. It uses the same
            // pipeline with no CornflowerBlue clear.
            if (currentGameState == GameState.LEVEL09)
            {
                GraphicsDevice device = this.graphics.GraphicsDevice;
                if (mAlphaValue > 0)
                {
                    barra1.Visible = true;
                    barra2.Visible = true;
                    barra3.Visible = true;
                    barra4.Visible = true;
                }

                if (mAlphaValue <= 0)
                {
                    barra1.Visible = false;
                    barra2.Visible = false;
                    barra3.Visible = false;
                    barra4.Visible = false;
                }

                //Refresh the particle system's view and projection matrices
                this.smokePlumeParticles.SetCamera(this.camera.ViewMatrix, this.camera.ProjectionMatrix);
                firemissileparticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);
                explosionParticles.SetCamera(camera.ViewMatrix, camera.ProjectionMatrix);

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _health = "HEALTH: ";
                spriteBatch.DrawString(Puntaje, _health, new Vector2(150, 50), Color.LightBlue);

                string _enemies = "ENEMIES: ";
                spriteBatch.DrawString(Puntaje, _enemies, new Vector2(150, 90), Color.LightBlue);

                string _lives = "LIVES: ";
                spriteBatch.DrawString(Puntaje, _lives, new Vector2(150, 130), Color.LightBlue);

                string _bullets = "BULLETS: ";
                spriteBatch.DrawString(Puntaje, _bullets, new Vector2(150, 170), Color.LightBlue);

                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                string _ = ".";
                spriteBatch.DrawString(Puntaje, _, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - 18), Color.Red);

                spriteBatch.End();

                //calcula la distancia
                Vector2 diftance;
                diftance.X = octopus1.Posicionbeatar.X - camera.Position.X;
                diftance.Y = octopus1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance2;
                diftance2.X = octopus2.Posicionbeatar.X - camera.Position.X;
                diftance2.Y = octopus2.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance3;
                diftance3.X = octopus3.Posicionbeatar.X - camera.Position.X;
                diftance3.Y = octopus3.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance4;
                diftance4.X = octopus4.Posicionbeatar.X - camera.Position.X;
                diftance4.Y = octopus4.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance5;
                diftance5.X = bat1.Posicionbeatar.X - camera.Position.X;
                diftance5.Y = bat1.Posicionbeatar.Z - camera.Position.Z;

                Vector2 diftance6;
                diftance6.X = bat2.Posicionbeatar.X - camera.Position.X;
                diftance6.Y = bat2.Posicionbeatar.Z - camera.Position.Z;

                //RADAR
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.PointWrap, DepthStencilState.Default, RasterizerState.CullCounterClockwise);

                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100 * 1, 100 * 1, 100 * 1, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0);

                // An object exactly at the camera's X and Z passes the range test with distance 0
                // and is drawn at RadarCenterPos.
                if (Vector2.Distance(new Vector2(octopus1.Posicionbeatar.X, octopus1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus1.Posicionbeatar.Y >= 0)
                {
                    diftance *= 0.01125f;
                    diftance = Vector2.Transform(diftance, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance += RadarCenterPos;
                    float scaleenemies = 1f + (octopus1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus2.Posicionbeatar.X, octopus2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus2.Posicionbeatar.Y >= 0)
                {
                    diftance2 *= 0.01125f;
                    diftance2 = Vector2.Transform(diftance2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance2 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance2, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus3.Posicionbeatar.X, octopus3.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus3.Posicionbeatar.Y >= 0)
                {
                    diftance3 *= 0.01125f;
                    diftance3 = Vector2.Transform(diftance3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance3 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus3.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance3, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(octopus4.Posicionbeatar.X, octopus4.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && octopus4.Posicionbeatar.Y >= 0)
                {
                    diftance4 *= 0.01125f;
                    diftance4 = Vector2.Transform(diftance4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance4 += RadarCenterPos;
                    float scaleenemies = 1f + (octopus4.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage1, diftance4, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat1.Posicionbeatar.X, bat1.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat1.Posicionbeatar.Y >= 0)
                {
                    diftance5 *= 0.01125f;
                    diftance5 = Vector2.Transform(diftance5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance5 += RadarCenterPos;
                    float scaleenemies = 1f + (bat1.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance5, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                if (Vector2.Distance(new Vector2(bat2.Posicionbeatar.X, bat2.Posicionbeatar.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 7800 && bat2.Posicionbeatar.Y >= 0)
                {
                    diftance6 *= 0.01125f;
                    diftance6 = Vector2.Transform(diftance6, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180));
                    diftance6 += RadarCenterPos;
                    float scaleenemies = 1f + (bat2.Posicionbeatar.Y - camera.Position.Y) / 200f;
                    spriteBatch.Draw(Enemytankimage2, diftance6, null, Color.White, 0, new Vector2(0, 0), scaleenemies, SpriteEffects.None, 0);
                }
                spriteBatch.End();

                device.BlendState = BlendState.Opaque;
                // The weapon's visibility rule is the same in all seven level blocks.
                if (timedisparo >= 0)
                {
                    foreach (ModelMesh mesh in weapon.Meshes)
                    {
                        foreach (BasicEffect effect in mesh.Effects)
                        {
                            effect.TextureEnabled = this.enableColorMap;
                            effect.EnableDefaultLighting();
                            effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                            effect.View = this.camera.ViewMatrix;
                            effect.Projection = this.camera.ProjectionMatrix;
                        }
                        mesh.Draw();
                    }
                }

                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                        DrawGameObject(missile);
                }

                Matrix worldmatrixoctopus1 = Matrix.CreateRotationY(angulo1);
                Matrix worldmatrixoctopus2 = Matrix.CreateRotationY(angulo2);
                Matrix worldmatrixoctopus3 = Matrix.CreateRotationY(angulo3);
                Matrix worldmatrixoctopus4 = Matrix.CreateRotationY(angulo4);
                Matrix worldmatrixbat1 = Matrix.CreateRotationY(angulo5);
                Matrix worldmatrixbat2 = Matrix.CreateRotationY(angulo6);

                if (controlpostank1 < 40)
                    octopus1.Draw(worldmatrixoctopus1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank2 < 40)
                    octopus2.Draw(worldmatrixoctopus2, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank3 < 40)
                    octopus3.Draw(worldmatrixoctopus3, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank4 < 40)
                    octopus4.Draw(worldmatrixoctopus4, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank5 < 40)
                    bat1.Draw(worldmatrixbat1, camera.ViewMatrix, camera.ProjectionMatrix);
                if (controlpostank6 < 40)
                    bat2.Draw(worldmatrixbat2, camera.ViewMatrix, camera.ProjectionMatrix);

                foreach (GameObject missile in enemymissiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in enemymissiles2)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                // The overlay rectangle spans (0, 0, windowWidth, windowHeight), so it follows the
                // current window size.
                if (mAlphaValue > 0)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.Opaque, SamplerState.AnisotropicClamp, DepthStencilState.Default, RasterizerState.CullCounterClockwise);
                    spriteBatch.Draw(sangre, new Rectangle(0, 0, windowWidth, windowHeight), new Color(255, 255, 255, MathHelper.Clamp(mAlphaValue, 0, 255)));
                    spriteBatch.End();
                }
            }

            // Draws the DrawableGameComponents in Components in DrawOrder, skipping any whose
            // Visible is false. It runs after every level block and before all the screens below.
            base.Draw(gameTime);

            // The pause overlay runs when controlpause9 is exactly 200, in any state except LOBBY,
            // OPCION1, INTRO and OPCION2. Its dark-grey clear erases everything drawn so far this
            // frame, including a level and its components. States tested further down, such as
            // OPCION3 or DEAD, still draw over the grey afterwards.
            if (controlpause9 == 200 && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.INTRO && currentGameState != GameState.OPCION2)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.DarkGray);

                // The menu batches use alpha blending, unlike the opaque level batches, so glyph
                // edges blend with the grey background.
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                string _pause = "PAUSE...";
                // The title sits 130 pixels above the centre. The four entries below start 100
                // above it and step down 50 pixels at a time.
                spriteBatch.DrawString(Puntaje, _pause, new Vector2((windowWidth / 2) - 40, (windowHeight / 2) - 130), Color.Blue);
                spriteBatch.End();

                //MENU PAUSE
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                // Each entry's highlight is stored in its own mAlphaValue field: 255 draws the
                // entry in red and 180 in gold. Any other value draws nothing, so an entry
                // disappears if its field holds something else.
                if (mAlphaValue22 == 255)
                {
                    string _start = "RESUME";
                    spriteBatch.DrawString(spritefontmenu, _start, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 100), Color.Red);
                }
                if (mAlphaValue22 == 180)
                {
                    string _start = "RESUME";
                    spriteBatch.DrawString(spritefontmenu, _start, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 100), Color.Gold);
                }
                if (mAlphaValue23 == 255)
                {
                    string _options = "EXIT GAME";
                    spriteBatch.DrawString(spritefontmenu, _options, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 50), Color.Red);
                }
                if (mAlphaValue23 == 180)
                {
                    string _options = "EXIT GAME";
                    spriteBatch.DrawString(spritefontmenu, _options, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 50), Color.Gold);
                }
                // AXIS NORMAL and AXIS INVERTED use separate fields, mAlphaValue27 and
                // mAlphaValue28. Nothing in this method links the two.
                if (mAlphaValue27 == 255)
                {
                    string _ctrl = "AXIS NORMAL";
                    spriteBatch.DrawString(spritefontmenu, _ctrl, new Vector2((windowWidth / 2) - 120, (windowHeight / 2)), Color.Red);
                }
                if (mAlphaValue27 == 180)
                {
                    string _ctrl = "AXIS NORMAL";
                    spriteBatch.DrawString(spritefontmenu, _ctrl, new Vector2((windowWidth / 2) - 120, (windowHeight / 2)), Color.Gold);
                }
                if (mAlphaValue28 == 255)
                {
                    string _ctrl = "AXIS INVERTED";
                    spriteBatch.DrawString(spritefontmenu, _ctrl, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) + 50), Color.Red);
                }
                if (mAlphaValue28 == 180)
                {
                    string _ctrl = "AXIS INVERTED";
                    spriteBatch.DrawString(spritefontmenu, _ctrl, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) + 50), Color.Gold);
                }

                spriteBatch.End();
            }

            // LOBBY draws its background every frame, then either the storage notice or the main
            // menu depending on controlstorage. This state issues no clear, so the transparent
            // clear from the top of Draw lies under the background.
            if (currentGameState == GameState.LOBBY)
            {
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                // controlstorage 200 shows the storage notice, 100 shows the menu, and any other
                // value leaves only the background.
                if (controlstorage == 200)
                {
                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                    // The notice is split over three DrawString calls on rows 50 pixels apart.
                    // Each is shifted left by its own amount: 130, 120 and 80 pixels.
                    string _noStorage = "A valid storage device is ";
                    spriteBatch.DrawString(Puntaje, _noStorage, new Vector2((windowWidth / 2) - 130, (windowHeight / 2) - 100), Color.LightBlue);
                    string _noStorage1 = "required to play this game: ";
                    spriteBatch.DrawString(Puntaje, _noStorage1, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 50), Color.LightBlue);
                    string _noStorage2 = "Press X to continue: ";
                    spriteBatch.DrawString(Puntaje, _noStorage2, new Vector2((windowWidth / 2) - 80, (windowHeight / 2)), Color.LightBlue);
                    spriteBatch.End();
                }

                if (controlstorage == 100)
                {
                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                    // Lobby entries use the same red-for-255, gold-for-180 scheme. DEAD1 resets
                    // mAlphaValue1 to 255 and mAlphaValue2 to mAlphaValue5 to 180, which shows NEW
                    // GAME in red and the other four entries in gold.
                    if (mAlphaValue1 == 255)
                    {
                        string _start = "NEW GAME";
                        spriteBatch.DrawString(spritefontmenu, _start, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 100), Color.Red);
                    }
                    if (mAlphaValue1 == 180)
                    {
                        string _start = "NEW GAME";
                        spriteBatch.DrawString(spritefontmenu, _start, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 100), Color.Gold);
                    }
                    // The second row depends on Guide.IsTrialMode: OTHER GAMES outside trial mode,
                    // BUY NOW inside it. Both share mAlphaValue2 and the same position, and within
                    // each colour only one of the pair can match.
                    if (mAlphaValue2 == 255 && Guide.IsTrialMode == false)
                    {
                        string _options = "OTHER GAMES";
                        spriteBatch.DrawString(spritefontmenu, _options, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Red);
                    }
                    if (mAlphaValue2 == 180 && Guide.IsTrialMode == false)
                    {
                        string _options = "OTHER GAMES";
                        spriteBatch.DrawString(spritefontmenu, _options, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Gold);
                    }

                    if (mAlphaValue2 == 255 && Guide.IsTrialMode == true)
                    {
                        string _options = "BUY NOW";
                        spriteBatch.DrawString(spritefontmenu, _options, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Red);
                    }
                    if (mAlphaValue2 == 180 && Guide.IsTrialMode == true)
                    {
                        string _options = "BUY NOW";
                        spriteBatch.DrawString(spritefontmenu, _options, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Gold);
                    }

                    if (mAlphaValue3 == 255)
                    {
                        string _how = "HOW TO PLAY";
                        spriteBatch.DrawString(spritefontmenu, _how, new Vector2((windowWidth / 2) - 150, (windowHeight / 2)), Color.Red);
                    }
                    if (mAlphaValue3 == 180)
                    {
                        string _how = "HOW TO PLAY";
                        spriteBatch.DrawString(spritefontmenu, _how, new Vector2((windowWidth / 2) - 150, (windowHeight / 2)), Color.Gold);
                    }
                    if (mAlphaValue4 == 255)
                    {
                        string _score = "HIGH SCORE";
                        spriteBatch.DrawString(spritefontmenu, _score, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 50), Color.Red);
                    }
                    if (mAlphaValue4 == 180)
                    {
                        string _score = "HIGH SCORE";
                        spriteBatch.DrawString(spritefontmenu, _score, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 50), Color.Gold);
                    }
                    if (mAlphaValue5 == 255)
                    {
                        string _exit = "EXIT";
                        spriteBatch.DrawString(spritefontmenu, _exit, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 100), Color.Red);
                    }
                    if (mAlphaValue5 == 180)
                    {
                        string _exit = "EXIT";
                        spriteBatch.DrawString(spritefontmenu, _exit, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 100), Color.Gold);
                    }
                    spriteBatch.End();
                }
                // controlmenu is set to 50 on every LOBBY frame after the drawing, whatever
                // controlstorage holds.
                controlmenu = 50;
            }
            // The difficulty menu shows EASY, NORMAL and HARD, driven by mAlphaValue6 to
            // mAlphaValue8 with the same 255/180 scheme. After DEAD1 sets all three to 180, every
            // entry is gold. The pause overlay excludes this state.
            if (currentGameState == GameState.OPCION1)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                //MENU DIFICULTAD
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                // The background fills the whole window and covers the black clear wherever the
                // texture is opaque.
                spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                if (mAlphaValue6 == 255)
                {
                    string _difficulty1 = "EASY";
                    spriteBatch.DrawString(spritefontmenu, _difficulty1, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 100), Color.Red);
                }
                if (mAlphaValue6 == 180)
                {
                    string _difficulty1 = "EASY";
                    spriteBatch.DrawString(spritefontmenu, _difficulty1, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 100), Color.Gold);
                }
                if (mAlphaValue7 == 255)
                {
                    string _difficulty2 = "NORMAL";
                    spriteBatch.DrawString(spritefontmenu, _difficulty2, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 50), Color.Red);
                }
                if (mAlphaValue7 == 180)
                {
                    string _difficulty2 = "NORMAL";
                    spriteBatch.DrawString(spritefontmenu, _difficulty2, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 50), Color.Gold);
                }
                if (mAlphaValue8 == 255)
                {
                    string _difficulty3 = "HARD";
                    spriteBatch.DrawString(spritefontmenu, _difficulty3, new Vector2((windowWidth / 2) - 100, windowHeight / 2), Color.Red);
                }
                if (mAlphaValue8 == 180)
                {
                    string _difficulty3 = "HARD";
                    spriteBatch.DrawString(spritefontmenu, _difficulty3, new Vector2((windowWidth / 2) - 100, windowHeight / 2), Color.Gold);
                }
                spriteBatch.End();
            }
            // The high score screen is drawn on backgroundlobby. highScore is concatenated into
            // the text every frame, so the shown value follows the field.
            if (currentGameState == GameState.OPCION2)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                string _score = "HIGHSCORE: " + highScore;
                spriteBatch.DrawString(spritefontmenu, _score, new Vector2((windowWidth / 2) - 200, (windowHeight / 2) - 60), Color.Green);
                string _back = "Press B to go Back...: ";
                spriteBatch.DrawString(spritefontmenu, _back, new Vector2((windowWidth / 2) - 170, (windowHeight / 2)), Color.Green);
                spriteBatch.End();
            }
            // The help screen uses backgroundhelp. Its back hint sits 280 pixels above the centre
            // and 240 to the left.
            if (currentGameState == GameState.OPCION3)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(backgroundhelp, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);

                string _back = "Press B to go Back...: ";
                spriteBatch.DrawString(spritefontmenu, _back, new Vector2((windowWidth / 2) - 240, (windowHeight / 2) - 280), Color.Green);
                spriteBatch.End();
            }
            // This screen fills the window with the othergames texture and shows an Aquamarine
            // back hint near the top.
            if (currentGameState == GameState.OTHER)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(othergames, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                String _title = "Press B to go Back...";
                spriteBatch.DrawString(spritefontmenu, _title, new Vector2((windowWidth / 2) - 210, (windowHeight / 2) - 280), Color.Aquamarine);
                spriteBatch.End();
            }
            // Shows highScore and level on backgroundlobby, in WhiteSmoke on rows 100 pixels
            // apart. Its label has no space after the colon, unlike OPCION2's "HIGHSCORE: ".
            if (currentGameState == GameState.HIGHSCORE)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);

                string _score = "HIGHSCORE:" + highScore;
                spriteBatch.DrawString(spritefontmenu, _score, new Vector2((windowWidth / 2) - 250, (windowHeight / 2) - 100), Color.WhiteSmoke);
                string _level = "LEVEL:" + level;
                spriteBatch.DrawString(spritefontmenu, _level, new Vector2((windowWidth / 2) - 250, (windowHeight / 2) - 0), Color.WhiteSmoke);

                spriteBatch.End();
            }
            // The start screen clears to black, then draws backgroundlobby and a red prompt in
            // spritefontstart at the vertical centre.
            if (currentGameState == GameState.START)
            {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                string _random = "Press Start to begin...";
                spriteBatch.DrawString(spritefontstart, _random, new Vector2((windowWidth / 2) - 200, (windowHeight / 2)), Color.Red);
                spriteBatch.End();
            }

            // This screen has no clear of its own. The full-screen backgroundlobby covers the
            // transparent clear wherever the texture is opaque.
            if (currentGameState == GameState.LEVEL_CHANGE)
            {
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                //CARGA EL MENU

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                // The first set of tests draws each letter in gold while cargavalor is at or above
                // that letter's threshold, with thresholds falling from 870 for L to 90 for G....
                // At cargavalor 1000 every letter is gold.
                if (cargavalor >= 870)
                {
                    string _caca1 = "L";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 220, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (cargavalor >= 740)
                {
                    string _caca1 = "O";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 170, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (cargavalor >= 610)
                {
                    string _caca1 = "A";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 90, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (cargavalor >= 480)
                {
                    string _caca1 = "D";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 20, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (cargavalor >= 350)
                {
                    string _caca1 = "I";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) + 40, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (cargavalor >= 220)
                {
                    string _caca1 = "N";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) + 80, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (cargavalor >= 90)
                {
                    string _caca1 = "G...";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) + 150, ((windowHeight / 2) - 60)), Color.Gold);
                }

                // The second set draws the same letters in green once cargavalor is at or below
                // each threshold. At 500, L, O and A are green and D, I, N and G... are gold. At
                // exactly a threshold both colours are drawn, with green issued second. Below 90
                // every letter is green.
                if (cargavalor <= 870)
                {
                    string _caca1 = "L";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 220, ((windowHeight / 2) - 60)), Color.Green);
                }
                if (cargavalor <= 740)
                {
                    string _caca1 = "O";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 170, ((windowHeight / 2) - 60)), Color.Green);
                }
                if (cargavalor <= 610)
                {
                    string _caca1 = "A";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 90, ((windowHeight / 2) - 60)), Color.Green);
                }
                if (cargavalor <= 480)
                {
                    string _caca1 = "D";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) - 20, ((windowHeight / 2) - 60)), Color.Green);
                }
                if (cargavalor <= 350)
                {
                    string _caca1 = "I";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) + 40, ((windowHeight / 2) - 60)), Color.Green);
                }
                if (cargavalor <= 220)
                {
                    string _caca1 = "N";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) + 80, ((windowHeight / 2) - 60)), Color.Green);
                }
                if (cargavalor <= 90)
                {
                    string _caca1 = "G...";
                    spriteBatch.DrawString(spriteloading, _caca1, new Vector2((windowWidth / 2) + 150, ((windowHeight / 2) - 60)), Color.Green);
                }

                // The prompt appears only once cargavalor reaches 0 or less, after every letter
                // has turned green.
                if (cargavalor <= 0)
                {
                    string _caca1 = "Press A to begin...";
                    spriteBatch.DrawString(spritefontmenu, _caca1, new Vector2((windowWidth / 2) - 200, ((windowHeight / 2))), Color.Red);
                }

                spriteBatch.End();
            }

            // The INTRO state plays videointroinstancia1 full screen. The pause overlay excludes
            // this state.
            if (currentGameState == GameState.INTRO)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                // A video that is neither Playing nor Stopped, for example paused, matches neither
                // branch and leaves only the black clear.
                if (videointroinstancia1.State.Equals(MediaState.Playing))
                {
                    // GetTexture returns the current video frame. It is fetched on every frame
                    // while the video plays and stretched to the whole window.
                    _texture2D = videointroinstancia1.GetTexture();
                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                    spriteBatch.Draw(_texture2D, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                    spriteBatch.End();

                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                    string _skip = "Press B to skip: ";
                    spriteBatch.DrawString(Puntaje, _skip, new Vector2(120, 40), Color.LightBlue);
                    spriteBatch.End();
                }

                // When the video stops, the player is disposed, the state moves to LOBBY and
                // menuintroinstance starts. The state leaves INTRO in the same step, so this runs
                // once. LOBBY is tested earlier in Draw, so the lobby first appears on the next
                // frame.
                if (videointroinstancia1.State.Equals(MediaState.Stopped))
                {
                    videointroinstancia1.Dispose();
                    currentGameState = GameState.LOBBY;

                    menuintroinstance.Play();
                }
            }

            // The GAME state plays videointroinstancia2, then sets up LEVEL08. It is not excluded
            // from the pause overlay, but that overlay is drawn earlier in Draw, so this block
            // draws over its grey.
            if (currentGameState == GameState.GAME)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                if (videointroinstancia2.State.Equals(MediaState.Playing))
                {
                    _texture2D = this.videointroinstancia2.GetTexture();
                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                    spriteBatch.Draw(_texture2D, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                    spriteBatch.End();

                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                    String _skip = "Press B to skip: ";
                    spriteBatch.DrawString(Puntaje, _skip, new Vector2(120, 40), Color.LightBlue);
                    spriteBatch.End();

                    // Holding all six controlpostank values at 50, above the threshold of 40,
                    // keeps every model hidden while the video plays.
                    controlpostank1 = 50;
                    controlpostank2 = 50;
                    controlpostank3 = 50;
                    controlpostank4 = 50;
                    controlpostank5 = 50;
                    controlpostank6 = 50;
                }

                // Once the video stops, the player is disposed and LEVEL08 is set up. LEVEL08 is
                // tested earlier in Draw, so the level itself first renders on the next frame.
                if (videointroinstancia2.State.Equals(MediaState.Stopped))
                {
                    videointroinstancia2.Dispose();
                    currentGameState = GameState.LEVEL08;

                    skydome.Visible = false;
                    // skydome is hidden and given DrawOrder 1, ahead of level08's 2. base.Draw
                    // sorts components by DrawOrder, so skydome would come first if made visible
                    // again.
                    skydome.DrawOrder = 1;
                    barra1.Valor = 1000;
                    // A new Level08 is created every time this branch runs and receives the camera
                    // field by reference. base.Draw has already run this frame, so the component
                    // is first drawn on the next one.
                    level08 = new Level08(this, ref camera);
                    Components.Add(level08);
                    level08.Visible = true;
                    level08.DrawOrder = 2;

                    // nivel00soundinstance and LEVEL08 are the same pair that DEAD restores for
                    // niveljugado 1. arranquegame is set to true, as it is on that restart path.
                    nivel00soundinstance.Play();
                    arranquegame = true;

                    // The six values are set to 50 again on handover, so LEVEL08 starts with every
                    // model hidden.
                    controlpostank1 = 50;
                    controlpostank2 = 50;
                    controlpostank3 = 50;
                    controlpostank4 = 50;
                    controlpostank5 = 50;
                    controlpostank6 = 50;
                }
            }

            // The stats screen draws the title and the score in two fonts, Estadisticas1 and
            // Estadisticas2, on the background texture. score is concatenated into the text every
            // frame.
            if (currentGameState == GameState.ESTADISTICAS)
            {
                //BLOQUEO DEL FONDO EN EL JUEGO.
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                string _stats1 = "MISSION STATS";
                spriteBatch.DrawString(Estadisticas1, _stats1, new Vector2((windowWidth / 2) - 170, (windowHeight / 2) - 150), Color.White);
                string _stats2 = "Score: " + score;
                spriteBatch.DrawString(Estadisticas2, _stats2, new Vector2((windowWidth / 2) - 110, (windowHeight / 2) + 60), Color.White);
                spriteBatch.End();
            }

            // The DEAD screen stops the controller's vibration for usuarioconectado every frame,
            // then shows the YOU ARE DEAD letters counting down on controldead before returning to
            // the level given by niveljugado.
            if (currentGameState == GameState.DEAD)
            {
                GraphicsDevice.Clear(Color.Black);

                //CARGA VIBRACION
                GamePad.SetVibration(usuarioconectado, 0, 0);

                // The second Clear sits inside the batch but before any sprite. In BackToFront
                // mode SpriteBatch holds its sprites until End, so that clear cannot erase them.
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Draw(tanquedead, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                // Same pattern as the LOADING screen: letters are gold at or above their
                // thresholds (870 down to 90) and red at or below them. At controldead 1000 all
                // are gold, and at 500 Y, O and U are red.
                if (controldead >= 870)
                {
                    string _you = "Y";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 220, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 740)
                {
                    string _you = "O";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 170, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 610)
                {
                    string _you = "U";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 90, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 480)
                {
                    string _you = "A";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 30, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 350)
                {
                    string _you = "R";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 80, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 220)
                {
                    string _you = "E";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 120, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 90)
                {
                    // The final word is drawn on a separate row at the vertical centre, 160 pixels
                    // left of the middle. The single letters sit on the row 60 pixels above it.
                    string _you = "D  E  A  D  ...";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 160, ((windowHeight / 2))), Color.Gold);
                }

                if (controldead <= 870)
                {
                    string _you = "Y";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 220, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 740)
                {
                    string _you = "O";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 170, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 610)
                {
                    string _you = "U";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 90, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 480)
                {
                    string _you = "A";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 30, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 350)
                {
                    string _you = "R";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 80, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 220)
                {
                    string _you = "E";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 120, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 90)
                {
                    string _you = "D  E  A  D  ...";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 160, ((windowHeight / 2))), Color.Red);
                }
                spriteBatch.End();

                // Once controldead reaches 0 or below, health is reset to 400 and the state goes
                // back to the level recorded in niveljugado, starting that level's sound instance.
                if (controldead <= 0)
                {
                    health = 400;
                    // The mapping is 1 to LEVEL08, 2 to LEVEL09, 3 to LEVEL00, 4 to LEVEL01, 5 to
                    // LEVEL04, 6 to LEVEL05 and 7 to LEVEL06, each with its own sound instance.
                    // For any other value no branch matches and the state stays DEAD, although the
                    // resets below still run.
                    if (niveljugado == 1)
                    {
                        currentGameState = GameState.LEVEL08;
                        nivel00soundinstance.Play();
                    }
                    if (niveljugado == 2)
                    {
                        currentGameState = GameState.LEVEL09;
                        nivel01soundinstance.Play();
                    }
                    if (niveljugado == 3)
                    {
                        currentGameState = GameState.LEVEL00;
                        nivel02soundinstance.Play();
                    }
                    if (niveljugado == 4)
                    {
                        currentGameState = GameState.LEVEL01;
                        nivel03soundinstance.Play();
                    }
                    if (niveljugado == 5)
                    {
                        currentGameState = GameState.LEVEL04;
                        nivel04soundinstance.Play();
                    }
                    if (niveljugado == 6)
                    {
                        currentGameState = GameState.LEVEL05;
                        nivel05soundinstance.Play();
                    }
                    if (niveljugado == 7)
                    {
                        currentGameState = GameState.LEVEL06;
                        nivel06soundinstance.Play();
                    }
                    // Resetting controldead to 1000 means the next visit to a DEAD screen starts
                    // with every letter gold.
                    controldead = 1000;
                    // The camera goes back to the origin at CAMERA_PLAYER_EYE_HEIGHT. This is the
                    // only place in Draw that moves the camera.
                    camera.Position = new Vector3(0.0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                    arranquegame = true;
                }
            }

            // DEAD1 shows the same countdown as DEAD but ends in LOBBY instead of a level.
            if (currentGameState == GameState.DEAD1)
            {
                GraphicsDevice.Clear(Color.Black);

                //CARGA VIBRACION
                GamePad.SetVibration(usuarioconectado, 0, 0);

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Draw(tanquedead, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                if (controldead >= 870)
                {
                    string _you = "Y";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 220, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 740)
                {
                    string _you = "O";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 170, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 610)
                {
                    string _you = "U";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 90, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 480)
                {
                    string _you = "A";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 30, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 350)
                {
                    string _you = "R";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 80, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 220)
                {
                    string _you = "E";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 120, ((windowHeight / 2) - 60)), Color.Gold);
                }
                if (controldead >= 90)
                {
                    string _you = "D  E  A  D  ...";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 160, ((windowHeight / 2))), Color.Gold);
                }

                if (controldead <= 870)
                {
                    string _you = "Y";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 220, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 740)
                {
                    string _you = "O";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 170, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 610)
                {
                    string _you = "U";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 90, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 480)
                {
                    string _you = "A";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 30, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 350)
                {
                    string _you = "R";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 80, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 220)
                {
                    string _you = "E";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) + 120, ((windowHeight / 2) - 60)), Color.Red);
                }
                if (controldead <= 90)
                {
                    string _you = "D  E  A  D  ...";
                    spriteBatch.DrawString(spriteloading, _you, new Vector2((windowWidth / 2) - 160, ((windowHeight / 2))), Color.Red);
                }
                spriteBatch.End();

                // Before returning to LOBBY, health is reset to 400 and every menu highlight field
                // is restored: NEW GAME is selected in red, and the other lobby entries and all
                // three difficulty entries are gold. controldead goes back to 1000 for the next
                // countdown.
                if (controldead <= 0)
                {
                    health = 400;
                    currentGameState = GameState.LOBBY;
                    mAlphaValue1 = 255;
                    mAlphaValue2 = 180;
                    mAlphaValue3 = 180;
                    mAlphaValue4 = 180;
                    mAlphaValue5 = 180;
                    mAlphaValue6 = 180;
                    mAlphaValue7 = 180;
                    mAlphaValue8 = 180;
                    controldead = 1000;
                }
            }

            // The TRIAL screen stops vibration, draws the background and shows two red prompts.
            if (currentGameState == GameState.TRIAL)
            {
                GraphicsDevice.Clear(Color.Black);

                //CARGA VIBRACION
                GamePad.SetVibration(usuarioconectado, 0, 0);

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);

                spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight),  Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                // Each prompt appears only while its field is exactly 180. Unlike the menus, there
                // is no 255 case, so the colour never changes and any other value hides the line.
                if (mAlphaValue30 == 180)
                {
                    string _coment1 = "Press X to Buy now";
                    spriteBatch.DrawString(spritefonttrial, _coment1, new Vector2((windowWidth / 2) - 270, ((windowHeight / 2) - 100)), Color.Red);
                }
                if (mAlphaValue31 == 180)
                {
                    string _coment2 = "Press B to go Lobby";
                    spriteBatch.DrawString(spritefonttrial, _coment2, new Vector2((windowWidth / 2) - 270, ((windowHeight / 2) - 50)), Color.Red);
                }
                spriteBatch.End();
            }
        }
        #endregion
    }
}
