/*
 * Works the same way as Octopus3: it loads the same model, caches seven named bones with their
 * original local transforms, and draws the model at a position that moves by velocity on each
 * Draw. Load must run before Draw. Each Draw sets the caller's world matrix on the root, turns six
 * limb bones by one shared Y angle and the wing bone by another, recomputes absolute transforms,
 * and draws every mesh scaled down and translated.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace The_War_of_the_end_of_the_days_II
{
    public class Octopus4
    {

        // OctopusModel
        Model Octopusmodel;
       
        // Beatar1
        ModelBone Beatar1;

        // Beatar2
        ModelBone Beatar2;

        // Beatar3
        ModelBone Beatar3;

        // Beatar4
        ModelBone Beatar4;

        // Beatar5
        ModelBone Beatar5;

        // Beatar6
        ModelBone Beatar6;
        
        // Beatar7
        ModelBone Beatar7;

        // Variables
        float angulo1;
        /// <summary>
        /// Starting world position; each Draw adds velocity, so the model's speed depends on how
        /// often Draw runs.
        /// </summary>
        public Vector3 Posicionbeatar = new Vector3(0, 40, -3000);
        public Vector3 velocity;
        /// <summary>
        /// Y-axis angles in radians: the first is shared by the six limb bones, the second drives
        /// only the beatwing bone.
        /// </summary>
        public float rotacionextremidades1 = 0f;
        public float rotacionextremidades2 = 0f;

        /// <summary>
        /// Rest transforms captured at load; Draw always rebuilds from these, so setting an angle
        /// back to 0 restores the original pose.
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

        // Rotation of wheel
        float wheelRotationValue = 0;
        public float rotacionbeatar = 0;
       

        public float WheelRotation
        {
            get { return wheelRotationValue; }
            set { wheelRotationValue = value; }
        }

         public void Load( ContentManager content)
        {
            Octopusmodel = content.Load<Model>("Models\\Octopus");

            // Bones are found by name, so the model asset must contain bones with exactly these
            // names.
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

            // One slot per bone, filled on every Draw by CopyAbsoluteBoneTransformsTo.
            boneTransforms = new Matrix[Octopusmodel.Bones.Count];
        }

        public void Draw(Matrix world, Matrix view, Matrix projection)
        {
       
            Posicionbeatar += velocity;

            // Setting the root to the caller's world matrix carries that matrix into every bone's
            // absolute transform.
            Octopusmodel.Root.Transform = world;

            Matrix giroextremidades = Matrix.CreateRotationY(rotacionextremidades1);
            Matrix giroala = Matrix.CreateRotationY(rotacionextremidades2);
            // The same rotation matrix is used for all six limbs, so they all turn by the same
            // angle about their own local Y axes.
            Beatar1.Transform = giroextremidades * Beatar1Transform;
            Beatar2.Transform = giroextremidades * Beatar2Transform;
            Beatar3.Transform = giroextremidades * Beatar3Transform;
            Beatar4.Transform = giroextremidades * Beatar4Transform;
            Beatar5.Transform = giroextremidades * Beatar5Transform;
            Beatar6.Transform = giroextremidades * Beatar6Transform;

            Beatar7.Transform = giroala * Beatar7Transform;

            Octopusmodel.CopyAbsoluteBoneTransformsTo(boneTransforms);

            foreach (ModelMesh mesh in Octopusmodel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {


                    // The absolute transform is scaled by 0.015 and then moved to Posicionbeatar;
                    // for example, a model 2000 units wide is drawn about 30 units wide.
                    effect.World = boneTransforms[mesh.ParentBone.Index] * Matrix.CreateScale(0.015f) * Matrix.CreateTranslation(Posicionbeatar);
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
