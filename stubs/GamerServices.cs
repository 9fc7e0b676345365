// Stand-in for XNA's GamerServices: the Guide asks on the console.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon { None, Error, Warning, Alert }

    public static class Guide
    {
        /// <summary>
        /// Unlike XNA's dialog, buttons are listed as text and the answer is read from the console;
        /// icon and focus are ignored.
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            int i = 0;
            foreach (string button in buttons) text += "\n" + i++ + " - " + button;
            return BeginShowKeyboardInput(player, title, text, null, callback, state);
        }

        public static int? EndShowMessageBox(IAsyncResult result) => int.TryParse(EndShowKeyboardInput(result), out int button) ? button : null;

        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description, string defaultText, AsyncCallback callback, object state)
        {
            Console.WriteLine(title + "\n" + description);
            return Task.Run(Console.ReadLine);
        }

        public static string EndShowKeyboardInput(IAsyncResult result) => ((Task<string>)result).Result;
    }
}
