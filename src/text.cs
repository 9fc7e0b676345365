/*
 * Holds one word with an active flag and a vertical position.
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
    class text
    {
        public bool Active;
        public string Word;
        public float Y;

        public text()
        {
            Active = false;
        }

        /// <summary>
        /// A new word starts active at Y = 720, while the parameterless constructor leaves the word
        /// unset and inactive.
        /// </summary>
        public text(string word)
        {
            Active = true;
            Word = word;
            Y = 720;
        }
    }
}
