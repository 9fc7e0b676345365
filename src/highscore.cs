/*
 * Holds a ten-slot high score table, with a display string and scale for each slot, plus flags and
 * an async handle for keyboard input.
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
    class highscore
    {
        public bool Active, New, Entered;
        public string[] Display = new string[10];
        public float[] Scale = new float[10];
        /// <summary>
        /// The array elements start null, and the constructor does not fill them.
        /// </summary>
        public score[] Score = new score[10];
        public IAsyncResult Keyboard_Result;

        public highscore(bool active)
        {
            Active = active;
        }
    }
}
