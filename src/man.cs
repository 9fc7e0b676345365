/*
 * Holds one figure's state: position, life, hit counters, animation frame, tint and a collision
 * sphere.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Office_Affairs
{
    class man
    {
        public Vector2 Position;
        public float Life, Hit, Hit_Max = 60;
        public int Trans, Frame = 2, Frame_Counter;
        public BoundingSphere Boundry;
        public Color Colour;

        public man()
        {
            // Starts at a fixed position with full life of 1 and a collision radius of 75; the
            // sphere's center is not set here.
            Position = new Vector2(640f, 370f);
            Life = 1f;
            Boundry.Radius = 75;
        }
    }
}
