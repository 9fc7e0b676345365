/*
 * Describes one piece of scrap with its texture, position, speed, rotation and collision sphere;
 * each new piece picks a random spin direction and spin speed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Office_Affairs
{
    class scrap
    {
        public bool Rot_Right, Hit;

        public Vector2 Position;
        public float Speed, Rotation, Rot_Speed;

        public Texture2D Image;
        public BoundingSphere Boundry;

        public scrap_type Type;

        public scrap(Texture2D image, Vector2 position, float speed, float radius, scrap_type type)
        {
            Image = image;
            Position = position;
            Speed = speed;
            Boundry.Radius = radius;
            Type = type;

            // GetRandomInteger includes both bounds, so (0, 1) returns 0 or 1 and each direction
            // has an equal chance.
            if (MyMath.GetRandomInteger(0, 1) == 0) Rot_Right = true;
            else Rot_Right = false;

            // Spin speed is a uniform random value from 0.25 to 2.
            Rot_Speed = MyMath.Lerp(.25f, 2f);
        }
    }
}
