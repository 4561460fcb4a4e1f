/*
 * Keeps the XNACS1 world window, 100 units wide, following a hero position passed to UpdateCamera.
 * The constructor centres the window on a starting point and records level bounds. setState
 * switches between two chase modes and Normal. A chase mode slides the window 0.75 units per call
 * until the hero crosses a threshold, then reverts to Normal. In Normal the window copies the
 * hero's horizontal movement, and in every mode it shifts vertically to keep the hero in a band.
 * KeepCameraInWorld then clamps the window inside the level.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace EscapePlan
{
    class Camera
    {
     

        /// <summary>
        /// The chase states scroll the window a fixed step per update, while Normal follows the
        /// hero's own movement.
        /// </summary>
        enum Camera_State
        {
            Chasing_L,
            Chasing_R,
            Normal
        }

        private int Level_W = 0;
        private int Level_H = 0;
        private Camera_State cs;
        /// <summary>
        /// X step of 0.75 world units subtracted or added on each UpdateCamera call while chasing.
        /// </summary>
        private Vector2 chase;
        private float worldWidth = 100f;   // arbitarily set 
        /// <summary>
        /// Hero position from the previous UpdateCamera call, the base for delta.
        /// </summary>
        private Vector2 old_hero_pos;
        private Vector2 delta;

        public Camera(Vector2 focusCenter,  int levelWidth, int levelHeight)
        {
            cs = Camera_State.Normal;    
            Level_H = levelHeight;
            Level_W = levelWidth;
            chase = new Vector2(0.75f, 0f);
            old_hero_pos = focusCenter;
            Vector2 worldMin = new Vector2();

            // Keeps a 720:1280 aspect ratio, so 100 * 720 / 1280 = 56.25 units high.
            float worldHeight = worldWidth * 720 / 1280;

            // Centres the window on focusCenter; focus (50, 30) gives WorldMin (0, 1.875).
            worldMin.X = focusCenter.X - worldWidth / 2;
            worldMin.Y=focusCenter.Y - worldHeight / 2;
            

            XNACS1Base.World.SetWorldCoordinate(worldMin,worldWidth);

        }

        /// <summary>
        /// 0, 1 and 2 select Chasing_L, Chasing_R and Normal; any other value leaves the state
        /// unchanged.
        /// </summary>
        public void setState(int s)
        {
            if (s == 0)
            {
                cs = Camera_State.Chasing_L;
            }
            if (s == 1)
            {
                cs = Camera_State.Chasing_R;
            }
            if (s == 2)
            {
                cs = Camera_State.Normal;
            }

        }
        public void UpdateCamera(Vector2 hero_pos)
        {
            // Taken before the window moves, so it is the hero's own displacement since the last
            // call.
            delta = hero_pos - old_hero_pos;
            if (cs == Camera_State.Chasing_L)
            {          
                // Once the hero is 66 or more units from the left edge, the state returns to
                // Normal in this same call, so the Normal follow below also runs.
                if (hero_pos.X - XNACS1Base.World.WorldMin.X < 66)
                {
                    XNACS1Base.World.SetWorldCoordinate(XNACS1Base.World.WorldMin - chase, XNACS1Base.World.WorldDimension.X);
                }
                else
                {
                    setState(2);
                }
            }
            if (cs == Camera_State.Chasing_R)
            {
                if(hero_pos.X - XNACS1Base.World.WorldMin.X > 33)
                {
                    XNACS1Base.World.SetWorldCoordinate(XNACS1Base.World.WorldMin + chase, XNACS1Base.World.WorldDimension.X);
                }
                else
                {
                    setState(2);
                }
            }

            float camera_delta_Y = 0f;
            float camera_delta_X = 0f;

            // Vertical band: a hero 45 units above WorldMin.Y raises the window by 7, and one 10
            // units above lowers it by 8.
            if (hero_pos.Y - XNACS1Base.World.WorldMin.Y > 38) 
            {
                camera_delta_Y = hero_pos.Y - XNACS1Base.World.WorldMin.Y - 38;
            }

            if (hero_pos.Y - XNACS1Base.World.WorldMin.Y <18)
            {
                camera_delta_Y = hero_pos.Y - XNACS1Base.World.WorldMin.Y - 18;
            }

            // Horizontal follow applies only while the hero is more than 33 units from both level
            // ends.
            if (cs == Camera_State.Normal && (hero_pos.X < Level_W - 33) && (hero_pos.X > 33) )
            {
                camera_delta_X = delta.X;
            }

            XNACS1Base.World.SetWorldCoordinate(XNACS1Base.World.WorldMin + new Vector2(camera_delta_X, camera_delta_Y), XNACS1Base.World.WorldDimension.X);
            old_hero_pos = hero_pos;
            KeepCameraInWorld();
        }

        /// <summary>
        /// Clamps WorldMin.X to 0 through Level_W minus worldWidth and WorldMin.Y to 0 through
        /// Level_H minus 57, with the upper clamps checked after the lower ones.
        /// </summary>
        public void KeepCameraInWorld()
        {
            if (XNACS1Base.World.WorldMin.X < 0)
            {
                XNACS1Base.World.SetWorldCoordinate(new Vector2(0, XNACS1Base.World.WorldMin.Y), XNACS1Base.World.WorldDimension.X);
            }

            if (XNACS1Base.World.WorldMin.X > Level_W - worldWidth)
            {
                XNACS1Base.World.SetWorldCoordinate(new Vector2(Level_W - worldWidth, XNACS1Base.World.WorldMin.Y), XNACS1Base.World.WorldDimension.X);
            }

            if (XNACS1Base.World.WorldMin.Y < 0)
            {
                XNACS1Base.World.SetWorldCoordinate(new Vector2(XNACS1Base.World.WorldMin.X, 0), XNACS1Base.World.WorldDimension.X);
            }
            if (XNACS1Base.World.WorldMin.Y > Level_H - 57)
            {
                XNACS1Base.World.SetWorldCoordinate(new Vector2(XNACS1Base.World.WorldMin.X, Level_H - 57), XNACS1Base.World.WorldDimension.X);
            }

        }
    }
}
