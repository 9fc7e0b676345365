/*
 * Holds camera movement and zoom settings as public fields; it has no methods, so other code reads
 * and updates them.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Office_Affairs
{
    class CameraController
    {
        /// <summary>
        /// Only fields with an initializer get defaults here, so Move_Duration starts at 0.
        /// </summary>
        public int Move_Duration, Duration_Max = 50, Speed_Dpad = 5, Speed_LS = 10;
        public float Zoom_Timer, Zoom_Timer_Max = 20;

        public bool A_Pressed, B_Pressed;
        
        public bool Is_Zoomed;
        public int Move_Speed;
        public int Image;
        public int Move_Amount;
        public float Scale, Width;
    }
}
