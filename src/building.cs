/*
 * Pairs a building texture with a vertical position Y.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Office_Affairs
{
    class building
    {
        public Texture2D Image;
        public float Y;
    }
}
