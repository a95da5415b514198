/*
 * Plain data holder for a model with position, rotation, scale and velocity.
 */
#region Using Statements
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
    class GameObject
    {
        public Model model;
        /// <summary>
        /// New objects start far out along -Z at -25000.
        /// </summary>
        public Vector3 position = new Vector3(0, 0, -25000);
        public Vector3 rotation = Vector3.Zero;
        public float scale = 1f;
        public Vector3 velocity = Vector3.Zero;
        public int rotation1;
        /// <summary>
        /// Objects start inactive until some code sets alive to true.
        /// </summary>
        public bool alive = false;
    }
}
