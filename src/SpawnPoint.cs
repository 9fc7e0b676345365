/*
 * Marks one spawn position, which is set once when the object is constructed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Office_Affairs
{
    class SpawnPoint
    {
        public Vector2 Position;

        public SpawnPoint()
        {
            // X comes from MyMath.Lerp given 0 and 1280; Y is always 720.
            Position = new Vector2(MyMath.Lerp(0, 1280), 720);
        }
    }
}
