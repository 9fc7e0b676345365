/*
 * Holds the data for one message box: title, text, button labels and icon, plus state flags and
 * the async handle for the box while it is pending.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Office_Affairs
{
    class error
    {
        public PlayerIndex Player;
        public string Title, Text;
        public List<string> Buttons;
        public MessageBoxIcon Alert;
        public IAsyncResult Result;
        public bool Requested, Show, No_Load;

        public error()
        {
        }
    }
}
