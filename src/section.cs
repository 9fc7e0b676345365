/*
 * Holds frame and angle lists, a time, and two choice strings, each paired with an integer target.
 */
using System.Collections.Generic;

namespace Office_Affairs
{
    class section
    {
        public List<int> Frame = new List<int>();
        public List<float> Angle = new List<float>();
        public int To_Option_A;
        public int To_Option_B;
        public float Time;
        public string Choice_A, Choice_B;
    }
}
