/*
 * One trail mark with a texture, a position and its remaining life.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Office_Affairs
{
    class trail
    {
        public Texture2D Image;
        public Vector2 Position;
        public float Life, Life_Max = 10;

        /// <summary>
        /// Field initializers run before this body, so Life starts at 10.
        /// </summary>
        public trail(Texture2D image, Vector2 position)
        {
            Image = image;
            Position = position;
            Life = Life_Max;
        }
    }
}
