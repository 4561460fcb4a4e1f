/*
 * Shield that follows the hero, snapping to a fixed gap beside the hero when level with it, or
 * above or below the hero when aligned horizontally. UpdateShield records on which side of the
 * hero it sits, and RunIntoWall uses that side to put the shield against the face of a wall it has
 * struck.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;

namespace EscapePlan
{
    class Shield : Wall
    {
        public enum Direction { Left, Right, Up, Down};

        private float delta_x, delta_y, diff;
        private float wall_x, wall_y;
        private Direction dir;

        public Shield() : base(new Vector2(470f, 95f), 5f, 10f, "shield")
        {
            dir = Direction.Left;
            delta_x = 0;
            delta_y = 0;
            diff = 0;
            wall_x = 0;
            wall_y = 0;
        }


        public void RunIntoWall(Wall w)
        {
            switch (dir)
            {
                case Direction.Left:
                    // Each case pushes the shield to the wall face on its side: 3 units past the
                    // face sideways, or 5.5 vertically, just over half the shield's 5 × 10 size.
                    Center = new Vector2(w.CenterX + w.Width / 2f + 3f, CenterY);
                    break;
                case Direction.Right:
                    Center = new Vector2(w.CenterX - w.Width / 2f - 3f, CenterY);
                    break;
                case Direction.Down:
                    Center = new Vector2(CenterX, w.CenterY + w.Height / 2f + 5.5f);
                    break;
                case Direction.Up:
                    Center = new Vector2(CenterX, w.CenterY - w.Height / 2f -5.5F);
                    break;


            }
        }


        public void UpdateShield(Vector2 hero_pos)
        {
            delta_x = hero_pos.X - CenterX;
            delta_y = hero_pos.Y - CenterY;

            // When the hero is within 5 units vertically, the shield moves to 6 units from the
            // hero on the side it is already on. E.g. hero x 100, shield x 90: delta 10, diff -4,
            // new x 94 = 100 - 6.
            if (hero_pos.Y < CenterY + 5f && hero_pos.Y > CenterY - 5f)
            {
                if (delta_x > 0)
                {
                    diff = 6f - delta_x;
                    dir = Direction.Left;
                }
                else
                {
                    diff = -6f - delta_x;
                    dir = Direction.Right;
                }
                Center = Center - new Vector2(diff, 0);
            }

            // When the hero is within 2.5 units horizontally, the shield moves to 8.5 units below
            // or above the hero; both checks can apply in the same call.
            if (hero_pos.X < CenterX + 2.5 && hero_pos.X > CenterX - 2.5)
            {
                if (delta_y > 0)
                {
                    diff = 8.5f - delta_y;
                    dir = Direction.Down;
                }
                else
                {
                    diff = -8.5f - delta_y;
                    dir = Direction.Up;
                }
                Center = Center - new Vector2(0, diff);
            }
        }



        
    }
}
