/*
 * Circle pickup holding a numeric value and a key-item flag; the constructor sets only Value.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace EscapePlan
{
    public class PowerUps : XNACS1Circle
    {
        public float Value { get; set; }
        public bool KeyItem { get; set; }
        
        public PowerUps(Vector2 center, float radius, string tex, float value): base(center, radius,tex)
        {
            Value = value;
        }
    }
}
