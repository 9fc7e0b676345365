/*
 * Holds crowd settings and a texture; only Large_Counter starts nonzero, at 300.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Office_Affairs
{
    class CrowdFlow
    {
        public int Number, Small_Counter, Girl_Counter, Large_Counter = 300;
        public float Radius;
        public Texture2D Image;
    }
}
