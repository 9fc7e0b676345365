using System;
using Microsoft.Xna.Framework;

namespace Office_Affairs
{
    static class MyMath
    {

        private static Random randomize = new Random();

        public static float GetAngle(Vector2 Vector)
        {
            // Measures clockwise from straight up with Y growing downward, so (0,-1) gives 0 and
            // (1,0) gives pi/2, matching GetVector.
            return (float)Math.Atan2(Vector.X, -Vector.Y);
        }

        // Calculate a unit vetor from an angle
        public static Vector2 GetVector(float Angle)
        {
            return new Vector2((float)Math.Sin(Angle), -(float)Math.Cos(Angle));
        }

        // Return unitVector from one point to a target
        public static Vector2 PointTo(Vector2 Source, Vector2 Target)
        {
            Target -= Source;
            // If Source equals Target the difference is zero, and normalizing it yields NaN
            // components.
            Target.Normalize();
            return Target;
        }

        // Return a random integer between min and max (inclusive)
        public static int GetRandomInteger(int Min, int Max)
        {
            // Random.Next excludes its upper bound, so Max + 1 makes Max reachable.
            return randomize.Next(Min, Max + 1);
        }

        public static double GetRandomDouble()
        {
            return randomize.NextDouble();
        }

        public static float Lerp(float a, float b)
        {
            return MathHelper.Lerp(a, b, (float)randomize.NextDouble());
        }

        public static float WrapAngle360(float angle)
        {
            // Corrects by one lap only, so -30 becomes 330 but 730 stays 370.
            if (angle < 0) angle += 360;
            if (angle >= 360) angle -= 360;
            return angle;
        }

        // Return an angle that is currentAngle but has turned towards desiredAngle by no more than turnSpeed
        public static float Turn(float currentAngle, float desiredAngle, float turnSpeed)
        {
            // Wrapping the difference to [-pi, pi] takes the shorter way round, e.g. from 3 to -3
            // it turns +0.28, not -6.
            float turnAngle = MathHelper.WrapAngle(desiredAngle - currentAngle);
            turnAngle = MathHelper.Clamp(turnAngle, -turnSpeed, turnSpeed);

            return MathHelper.WrapAngle(currentAngle + turnAngle);
        }

        public static Color Color_Pastel()
        {
            // Each channel falls in 128 to 255, keeping colours light.
            return new Color(randomize.Next(128, 256), randomize.Next(128, 256), randomize.Next(128, 256));
        }

        public static Color Color_All()
        {
            return new Color(randomize.Next(0, 256), randomize.Next(0, 256), randomize.Next(0, 256));
        }
    }
}
