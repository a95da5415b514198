/*
 * Keeps a bat model's position and wing angle and renders it with three animated bones. Load reads
 * the model, finds two wing bones and a body bone by name and saves their rest transforms; these
 * names must exist in the asset. Each Draw call adds velocity to the position and applies one
 * shared Y rotation on top of each rest pose. It then draws all meshes with default lighting,
 * shrunk and moved to the current position.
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
    /// <summary>
    /// Controls the bat in the display window.
    /// </summary>
    public class Bat2
    {
        #region Fields

        Model Batmodel;

        ModelBone Ala1;
        ModelBone Ala2;
        ModelBone Cuerpoala3;

        Matrix[] boneTransforms;

        float angulo1;
        public Vector3 velocity;
        public Vector3 Posicionbeatar = new Vector3(0f, 40.0f, -3000f);
        public float rotacionextremidades1 = 0f;
        public float rotacionextremidades2 = 0f;
        public float rotacionbeatar;
        public float wheelrotacion1 = 0f;

        Matrix Ala1Transform;
        Matrix Ala2Transform;
        Matrix Cuerpoala3Transform;
        float wheelRotationValue;
       
        #endregion

        #region Properties

        public float WheelRotation
        {
            get { return this.wheelRotationValue; }
            set { this.wheelRotationValue = value; }
        }

        #endregion


      
        #region Methods

        /// <summary>
        /// Loads the bat model.
        /// </summary>
        public void Load(ContentManager content)
        {
            this.Batmodel = content.Load<Model>("Models\\Bat");

            this.Ala1 = this.Batmodel.Bones["Object02"];
            // Saving the untouched transform lets Draw rebuild the pose each frame from a fixed
            // base instead of stacking rotations.
            this.Ala1Transform = this.Ala1.Transform;

            this.Ala2 = this.Batmodel.Bones["Object03"];
            this.Ala2Transform = this.Ala2.Transform;

            this.Cuerpoala3 = this.Batmodel.Bones["BATBODY2"];
            this.Cuerpoala3Transform = this.Cuerpoala3.Transform;
           

            // One matrix per bone, filled each Draw by CopyAbsoluteBoneTransformsTo.
            this.boneTransforms = new Matrix[this.Batmodel.Bones.Count];
        }


        #region Draw
        public void Draw(Matrix world, Matrix view, Matrix projection)
        {
           

            // Motion happens inside Draw, so the bat moves once per rendered frame, not per
            // update.
            this.Posicionbeatar += velocity;
            // set the bat transforms
            this.Batmodel.Root.Transform = world;
            Matrix giroalas = Matrix.CreateRotationY(this.rotacionextremidades1);
           this.Ala1.Transform = giroalas * this.Ala1Transform;
            // The same angle rotacionextremidades1 turns both wings and the body bone; changing it
            // between frames flaps them together.
            this.Ala2.Transform = giroalas * this.Ala2Transform;
            this.Cuerpoala3.Transform = giroalas * this.Cuerpoala3Transform;
            // compute absolute bone transforms
            this.Batmodel.CopyAbsoluteBoneTransformsTo(
                this.boneTransforms);

            // draw bat using the default effect
            foreach (ModelMesh mesh in this.Batmodel.Meshes)
            {
                // The foreach casts each effect to BasicEffect, so the model's meshes must use
                // BasicEffect or the loop throws.
                foreach (BasicEffect effect in mesh.Effects)
                {
                   
                    
                    // Scale 0.008 is applied after the bone transform and before translation, so
                    // the model shrinks about its own origin and then moves to Posicionbeatar.
                    effect.World = boneTransforms[mesh.ParentBone.Index] * Matrix.CreateScale(0.008f)* Matrix.CreateTranslation(this.Posicionbeatar);
                    effect.View = view;
                    effect.Projection = projection;
                    effect.EnableDefaultLighting();
                    effect.SpecularColor = Color.GreenYellow.ToVector3();
                    effect.SpecularPower = 50;
                }
                mesh.Draw();
            }
        }
        #endregion

        #endregion

    }
}
