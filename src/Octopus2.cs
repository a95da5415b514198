/*
 * Loads an octopus model and animates its limbs by rotating seven named bones around their local Y
 * axes before each render. Load looks up the bones, keeps their rest transforms and sizes the
 * absolute-transform buffer, so it must run before Draw. Each Draw call first moves Posicionbeatar
 * by velocity, then applies the two limb angles, rebuilds the absolute bone transforms and renders
 * every mesh scaled down and placed at that position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace The_War_of_the_end_of_the_days_II
{
    public class Octopus2
    {
        Model Octopusmodel;
        ModelBone Beatar1;
        ModelBone Beatar2;
        ModelBone Beatar3;
        ModelBone Beatar4;
        ModelBone Beatar5;
        ModelBone Beatar6;
        ModelBone Beatar7;

        /// <summary>
        /// Starting position; Draw adds velocity to it on every call.
        /// </summary>
        public Vector3 Posicionbeatar = new Vector3(0, 40, -3000);

        float angulo1;
        public Vector3 velocity;
        public float rotacionextremidades1 = 0;
        public float rotacionextremidades2 = 0;
        /// <summary>
        /// Rest poses captured in Load, so each frame rotates the original pose instead of piling a
        /// new rotation on top of the last frame's.
        /// </summary>
        Matrix Beatar1Transform;
        Matrix Beatar2Transform;
        Matrix Beatar3Transform;
        Matrix Beatar4Transform;
        Matrix Beatar5Transform;
        Matrix Beatar6Transform;
        Matrix Beatar7Transform;
        Matrix[] boneTransforms;
        public float wheelrotacion1 = 0;
        public float rotacionbeatar;

        float wheelRotationValue;
        public float WheelRotation
        {
            get { return wheelRotationValue; }
            set { wheelRotationValue = value; }
        }

        public void Load(ContentManager content)
        {
            Octopusmodel = content.Load<Model>("Models\\Octopus");

            Beatar1 = Octopusmodel.Bones["beatar1"];
            Beatar1Transform = Beatar1.Transform;
            Beatar2 = Octopusmodel.Bones["beatar2"];
            Beatar2Transform = Beatar2.Transform;
            Beatar3 = Octopusmodel.Bones["beatar3"];
            Beatar3Transform = Beatar3.Transform;
            Beatar4 = Octopusmodel.Bones["beatar4"];
            Beatar4Transform = Beatar4.Transform;
            Beatar5 = Octopusmodel.Bones["beatar5"];
            Beatar5Transform = Beatar5.Transform;
            Beatar6 = Octopusmodel.Bones["beatar6"];
            Beatar6Transform = Beatar6.Transform;
            Beatar7 = Octopusmodel.Bones["beatwing"];
            Beatar7Transform = Beatar7.Transform;
            boneTransforms = new Matrix[Octopusmodel.Bones.Count];
        }

        public void Draw(Matrix world, Matrix view, Matrix projection)
        {
            // Movement happens inside Draw, so it is tied to frame rate: a velocity of (0, 0, 10)
            // moves the octopus 10 units per rendered frame.
            Posicionbeatar += velocity;

            Octopusmodel.Root.Transform = world;

            Matrix giroextremidades = Matrix.CreateRotationY(rotacionextremidades1);
            Matrix giroala = Matrix.CreateRotationY(rotacionextremidades2);

            // With row vectors, the rotation is applied first, so each limb turns in its own space
            // before its rest transform places it.
            Beatar1.Transform = giroextremidades * Beatar1Transform;
            Beatar2.Transform = giroextremidades * Beatar2Transform;
            Beatar3.Transform = giroextremidades * Beatar3Transform;
            Beatar4.Transform = giroextremidades * Beatar4Transform;
            Beatar5.Transform = giroextremidades * Beatar5Transform;
            Beatar6.Transform = giroextremidades * Beatar6Transform;
            Beatar7.Transform = giroala * Beatar7Transform;

            // Must follow the root and bone assignments above, or this frame would render with the
            // previous frame's pose.
            Octopusmodel.CopyAbsoluteBoneTransformsTo(boneTransforms);

            foreach (ModelMesh mesh in Octopusmodel.Meshes)
            {
                // The foreach casts every effect to BasicEffect, so a mesh with any other effect
                // type throws here.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    // The scale comes after the bone transform, so any translation in the world
                    // matrix is scaled too: 100 units becomes 1.5.
                    effect.World =
                               boneTransforms[mesh.ParentBone.Index] * Matrix.CreateScale(.015f) *
                               Matrix.CreateTranslation(Posicionbeatar);

                    effect.View = view;
                    effect.Projection = projection;
                    effect.LightingEnabled = true;
                    effect.PreferPerPixelLighting = false;
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.SpecularColor = Color.LimeGreen.ToVector3();
                }

                mesh.Draw();
            }
        }
    }
}
