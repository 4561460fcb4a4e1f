/*
 * Builds the geometry of two levels from hard-coded coordinates and hands each set back as a new
 * list: fixed, moving and spike walls for the frog level, and fixed, moving and damaging walls for
 * the cheetah level. Each Load method allocates a fresh list on every call, fills it with Wall or
 * MovingWall objects and returns it, while the matching field, where there is one, keeps only the
 * list built last. Frog-level coordinates are fractions and multiples of the camera size, and the
 * level is bordered by walls enclosing 400 by 168.75, four camera widths by three camera heights.
 * Cheetah-level coordinates are small numbers multiplied by a local scale of 10. LoadCheetah has
 * to run before LoadCheetahDamage, because the latter appends a wall to the list that LoadCheetah
 * creates.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace EscapePlan
{
    /// <summary>
    /// The list fields start null and are assigned only by the Load method that fills them, so none
    /// of them holds walls until that method has run.
    /// </summary>
    public class WallLoader
    {

        /// <summary>
        /// Dimensions of the Camera
        /// </summary>
        private const float kWorldWidth = 100.0f;
        /// <summary>
        /// With kWorldWidth these give a 16:9 camera (100 by 56.25). The frog level reuses them as
        /// coordinates: the vertical walls at x = kWorldWidth sit on the boundary of the first
        /// screen width, and heights such as 112.5 (2 × 56.25) or 168.75 (3 × 56.25) are whole
        /// camera heights.
        /// </summary>
        private const float kWorldHeight = 56.25f;

        //Frog Level
        List<Wall> mFrogWall;
        /// <summary>
        /// Each call to a frog Load method overwrites its field, so a caller keeps the list it was
        /// given while the field then points at the newer list.
        /// </summary>
        List<MovingWall> mFrogMoving;

        //Walls for cheetah level
        List<Wall> mCheatahWall;

        //Moving Platform Patrols
        List<Vector2> mPatrol;

        /// <summary>
        /// Builds nothing; every list is made by its Load method, so one level can be loaded
        /// without building the other.
        /// </summary>
        public WallLoader()
        {

        }

        /// <summary>
        /// Load moving walls of Frog Level
        /// </summary>
        /// <returns>Wall Collection</returns>
        public List<MovingWall> LoadFrogMoving()
        {
            // A new list on each call, so walls from an earlier load never mix in and two calls
            // return separate MovingWall objects.
            mFrogMoving = new List<MovingWall>();

            // mPatrol is reassigned to a fresh list before each patrolling platform instead of
            // being cleared, so no two platforms are ever handed the same list object, whether or
            // not MovingWall keeps the reference it receives.
            mPatrol = new List<Vector2>();
            // Patrol heights are camera-height fractions: 126.5625 is 2.25 × 56.25 and 154.6875 is
            // 2.75 × 56.25, so this patrol is vertical at x = 150 between those two heights.
            mPatrol.Add(new Vector2(150, 126.5625f));
            mPatrol.Add(new Vector2(150, 154.6875f));
            // The first Vector2 is passed separately from the patrol list and is not one of its
            // points; here it is (175, 140.625) while both patrol points sit at x = 150.
            mFrogMoving.Add(new MovingWall(new Vector2(175, 140.625f), 5, 3, "Platform", mPatrol));

            mPatrol = new List<Vector2>();
            mPatrol.Add(new Vector2(80, 18.5625f));
            mPatrol.Add(new Vector2(95, 18.5625f));
            // Horizontal patrol at 18.5625 (0.33 × 56.25) between x = 80 and x = 95, with the
            // first position at x = 50 on that same height.
            mFrogMoving.Add(new MovingWall(new Vector2(50,18.5625f), 8, 3, "Platform", mPatrol));

            mPatrol = new List<Vector2>();
            mPatrol.Add(new Vector2(30.000002f, 8.4375f));
            mPatrol.Add(new Vector2(95, 8.4375f));
            // A longer horizontal run just above the floor, from about x = 30 to x = 95 at 8.4375
            // (0.15 × 56.25).
            mFrogMoving.Add(new MovingWall(new Vector2(50, 8.4375f), 8, 3, "Platform", mPatrol));

            mPatrol = new List<Vector2>();
            mPatrol.Add(new Vector2(180, 28.125f));
            mPatrol.Add(new Vector2(285, 28.125f));
            // Patrol at 28.125, half a camera height, spanning x = 180 to 285, while the first
            // position is at 42.1875, three quarters of a camera height.
            mFrogMoving.Add(new MovingWall(new Vector2(250, 42.1875f), 8, 3, "Platform", mPatrol));

            mPatrol = new List<Vector2>();
            mPatrol.Add(new Vector2(325, 33.75f));
            mPatrol.Add(new Vector2(375, 45));
            mPatrol.Add(new Vector2(390, 33.75f));
            mPatrol.Add(new Vector2(350, 22.5f));
            // The only patrol with four points, listed left, top, right, then bottom, so together
            // they outline a four-sided loop; how the platform travels between them is decided
            // inside MovingWall.
            mFrogMoving.Add(new MovingWall(new Vector2(350, 42.1875f), 8, 3, "Platform", mPatrol));


            // From here on the other MovingWall constructor is used, taking a start and an end
            // point instead of a patrol list, plus the Visable state; each is a short horizontal
            // bar near the top of the level, at 146.25 (2.6 × 56.25) or 135 (2.4 × 56.25).
            mFrogMoving.Add(new MovingWall(new Vector2(220, 146.25f), new Vector2(225, 146.25f), 3, "WallImage1", MovingWall.MovingWallState.Visable));
            mFrogMoving.Add(new MovingWall(new Vector2(240.00002f, 135.0f), new Vector2(250, 135.0f), 3, "WallImage1", MovingWall.MovingWallState.Visable));
            mFrogMoving.Add(new MovingWall(new Vector2(270, 146.25f), new Vector2(280, 146.25f), 3, "WallImage1", MovingWall.MovingWallState.Visable));
            // Same arguments as the first bar of this group; the entry at (320, 146.25) is
            // likewise repeated below, so two MovingWall objects are created for each of those two
            // spots.
            mFrogMoving.Add(new MovingWall(new Vector2(220, 146.25f), new Vector2(225, 146.25f), 3, "WallImage1", MovingWall.MovingWallState.Visable));
            mFrogMoving.Add(new MovingWall(new Vector2(320, 146.25f), new Vector2(325, 146.25f), 3, "WallImage1", MovingWall.MovingWallState.Visable));
            mFrogMoving.Add(new MovingWall(new Vector2(340, 135.0f), new Vector2(350, 135.0f), 3, "WallImage1", MovingWall.MovingWallState.Visable));
            mFrogMoving.Add(new MovingWall(new Vector2(370, 146.25f), new Vector2(380, 146.25f), 3, "WallImage1", MovingWall.MovingWallState.Visable));
            mFrogMoving.Add(new MovingWall(new Vector2(320, 146.25f), new Vector2(325, 146.25f), 3, "WallImage1", MovingWall.MovingWallState.Visable));


            // Returns the very list held in mFrogMoving, so the field and the caller refer to one
            // list object.
            return mFrogMoving;
        }

        /// <summary>
        /// Load fixed walls of Frog Level
        /// </summary>
        /// <returns>Wall Collection</returns>
        public List<Wall> LoadFrogStationary()
        {
            // Every fixed wall is a start and an end point, and each pair shares either its x or
            // its y, so all frog walls are horizontal or vertical. The start need not come first:
            // the segment at 98.4375 runs from x = 60 back to 50.
            mFrogWall = new List<Wall>();

            //WorldEdge
            mFrogWall.Add(new Wall(new Vector2(0, 0), new Vector2(0, 168.75f), 3, "WallImage2"));
            // The wall above is the left border, x = 0 from 0 to 168.75; this one is a ledge two
            // camera heights up that reaches x = 166.
            mFrogWall.Add(new Wall(new Vector2(0, 112.5f), new Vector2(166, 112.5f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(25, 140.625f), new Vector2(75, 140.625f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(75, 154.6875f), new Vector2(125, 154.6875f), 3, "WallImage2"));
            // x = kWorldWidth (100) places this vertical wall on the boundary between the first
            // and second camera widths, running from 1.25 to 2.75 camera heights.
            mFrogWall.Add(new Wall(new Vector2(kWorldWidth, 70.3125f), new Vector2(kWorldWidth, 154.6875f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(180, 157.5f), new Vector2(200, 157.5f), 3, "WallImage2"));
            // Vertical wall at x = 200 from one camera height (kWorldHeight) up to the ceiling,
            // dividing the upper two thirds of the level.
            mFrogWall.Add(new Wall(new Vector2(200, kWorldHeight), new Vector2(200, 168.75f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(180, 112.5f), new Vector2(200, 112.5f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(115, 93.375f), new Vector2(209.99998f, 93.375f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(90, 74.8125f), new Vector2(180, 74.8125f), 3, "WallImage2"));
            // Long ledge at exactly one camera height from x = 90 to 330; here kWorldHeight serves
            // as a height coordinate, not as a screen size.
            mFrogWall.Add(new Wall(new Vector2(90, kWorldHeight), new Vector2(330, kWorldHeight), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(20, kWorldHeight), new Vector2(75, kWorldHeight), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(50, 70.3125f), new Vector2(75, 70.3125f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(30.000002f, 42.1875f), new Vector2(30.000002f, 84.375f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(60.000004f, 70.3125f), new Vector2(60.000004f, 84.375f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(20, 84.375f), new Vector2(75, 84.375f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(60.000004f, 98.4375f), new Vector2(50, 98.4375f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(50, 98.4375f), new Vector2(50, 112.5f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(20, 45), new Vector2(kWorldWidth, 45), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(kWorldWidth, 45), new Vector2(kWorldWidth, kWorldHeight), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(0, 42.1875f), new Vector2(10, 42.1875f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(50, 28.125f), new Vector2(50, 45), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(20, 28.125f), new Vector2(60.000004f, 28.125f), 3, "WallImage2"));
            // Floor of the whole level from x = 0 to 400; with the walls at x = 0, x = 400 and y =
            // 168.75 it closes the 400 by 168.75 area.
            mFrogWall.Add(new Wall(new Vector2(0, 0), new Vector2(400, 0), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(90, 28.125f), new Vector2(110, 28.125f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(kWorldWidth, 0), new Vector2(kWorldWidth, 28.125f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(125, 18.5625f), new Vector2(175, 18.5625f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(113, 42.1875f), new Vector2(225, 42.1875f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(125, 42.1875f), new Vector2(125, kWorldHeight), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(180, 14.0625f), new Vector2(209.99998f, 14.0625f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(280, 45), new Vector2(325, 45), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(300, 0), new Vector2(300, 45), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(320, 36.5625f), new Vector2(400, 36.5625f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(300, 28.125f), new Vector2(360, 28.125f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(380, 28.125f), new Vector2(400, 28.125f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(350, 16.875f), new Vector2(400, 16.875f), 3, "WallImage2"));
            // Right border at x = 400, four camera widths, covering the full height of three
            // cameras.
            mFrogWall.Add(new Wall(new Vector2(400, 0), new Vector2(400, 168.75f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(375, kWorldHeight), new Vector2(400, kWorldHeight), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(366, 70.3125f), new Vector2(375, 70.3125f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(225, 73.125f), new Vector2(350, 73.125f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(225, 101.25f), new Vector2(230, 101.25f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(230, 101.25f), new Vector2(230, 112.5f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(230, 112.5f), new Vector2(250, 112.5f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(200, 129.375f), new Vector2(209.99998f, 129.375f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(290, 157.5f), new Vector2(310, 157.5f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(295, 140.625f), new Vector2(320, 140.625f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(300, 140.625f), new Vector2(300, 157.5f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(300, 112.5f), new Vector2(400, 112.5f), 3, "WallImage2"));
            // Ceiling at three camera heights (168.75), the fourth border wall.
            mFrogWall.Add(new Wall(new Vector2(0, 168.75f), new Vector2(400, 168.75f), 3, "WallImage2"));
            mFrogWall.Add(new Wall(new Vector2(390, 157.5f), new Vector2(400, 157.5f), 3, "WallImage2"));

            return mFrogWall;
        }

        /// <summary>
        /// Loads all damaging walls
        /// BAD Coding style
        /// </summary>
        public List<Wall> DamagingWalls()
        {

            // Unlike the fixed walls, spikes get no texture name in the constructor; each is given
            // an animated sprite sheet right after it is added.
            List<Wall> returnSpikes = new List<Wall>();
            // ndx always equals the index of the wall just added (Count - 1), because every block
            // adds one wall, configures returnSpikes[ndx], then increments. Adding a wall without
            // the matching increment would make the following setup calls change the wrong wall.
            int ndx = 0;

            // Six contiguous strips at height 3 run from x = 25 to kWorldWidth: 25–33, 33–50,
            // 50–66, 66–75, 75–88 and 88–100, each starting where the previous one ends.
            returnSpikes.Add(new Wall(new Vector2(25, 3), new Vector2(33, 3), 6));
            // Every spike in this method uses the same sheet name and layout arguments; only the
            // frame arguments, the third constructor argument and the rotation differ between
            // groups.
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            // Frame arguments for the short spikes; the strips at height 5 further down pass 0
            // instead of 4 as the second and fourth arguments, so the two groups animate over
            // different frames of the sheet.
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(33, 3), new Vector2(50, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(50, 3), new Vector2(66, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(66, 3), new Vector2(75, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(75, 3), new Vector2(88, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            // The end x is kWorldWidth, so this strip stops at x = 100, where the vertical wall
            // from 0 to 28.125 stands.
            returnSpikes.Add(new Wall(new Vector2(88, 3), new Vector2(kWorldWidth, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;

            // Five strips at height 5 with 15 instead of 6 as the third argument. Their spans
            // overlap (180–233, 200–250, 233–266, 250–288, 266–300), so every x from 180 to 300 is
            // covered: the middle stretch from 200 to 288 by two strips, the ends by one.
            returnSpikes.Add(new Wall(new Vector2(180, 5), new Vector2(233, 5), 15));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 0, 8, 0, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(200, 5), new Vector2(250, 5), 15));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 0, 8, 0, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(233, 5), new Vector2(266, 5), 15));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 0, 8, 0, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(250, 5), new Vector2(288, 5), 15));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 0, 8, 0, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(266, 5), new Vector2(300, 5), 15));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 0, 8, 0, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;

            // Three short strips on the floor at x = 125–130, 145–155 and 170–175, with gaps
            // between them.
            returnSpikes.Add(new Wall(new Vector2(125, 3), new Vector2(130, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(145, 3), new Vector2(155, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(170, 3), new Vector2(175, 3), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;

            // RotateAngle 180 turns these two strips at height 15 upside down relative to the
            // floor spikes.
            returnSpikes.Add(new Wall(new Vector2(135, 15), new Vector2(140, 15), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            returnSpikes[ndx].RotateAngle = 180.0f;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(160, 15), new Vector2(165, 15), 6));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            returnSpikes[ndx].RotateAngle = 180.0f;
            ndx++;

            // At 42.1875 (0.75 × 56.25), the height of the fixed ledge from x = 113 to 225, the
            // three floor-spike ranges 125–130, 145–155 and 170–175 are added twice: these three
            // with RotateAngle 180 and the next three unrotated, so each range carries spikes in
            // both orientations.
            returnSpikes.Add(new Wall(new Vector2(125, 42.1875f), new Vector2(130, 42.1875f), 10));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            returnSpikes[ndx].RotateAngle = 180.0f;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(145, 42.1875f), new Vector2(155, 42.1875f), 10));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            returnSpikes[ndx].RotateAngle = 180.0f;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(170, 42.1875f), new Vector2(175, 42.1875f), 10));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            returnSpikes[ndx].RotateAngle = 180.0f;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(125, 42.1875f), new Vector2(130, 42.1875f), 10));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(145, 42.1875f), new Vector2(155, 42.1875f), 10));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;
            returnSpikes.Add(new Wall(new Vector2(170, 42.1875f), new Vector2(175, 42.1875f), 10));
            returnSpikes[ndx].SetTextureSpriteSheet("ObjectEnemies", 12, 8, 0);
            returnSpikes[ndx].SetTextureSpriteAnimationFrames(6, 4, 8, 4, 10, SpriteSheetAnimationMode.AnimateForward);
            returnSpikes[ndx].UseSpriteSheet = true;
            returnSpikes[ndx].UseSpriteSheetAnimation = true;
            returnSpikes[ndx].Color = Color.Transparent;
            ndx++;

            // Returns 22 spike walls; no field keeps this list, so each call yields a separate
            // set.
            return returnSpikes;
        }

        //Player 2 Section

        /// <summary>
        /// Loads all damaging walls for level 2
        /// </summary>
        /// <returns></returns>
        public List<Wall> LoadCheetahDamage()
        {
            // Unlike the frog spikes, these damaging walls get no sprite sheet setup after
            // construction.
            List<Wall> returnSpikes = new List<Wall>();
            // A local scale rather than a constant: every cheetah coordinate is written small and
            // multiplied by 10, so (52, 15) becomes (520, 150).
            float kScale = 10;

            // Two long damaging strips: y = 150 from x = 0 to 520, and y = 105 from x = 30 to 550.
            returnSpikes.Add(new Wall(new Vector2(0 * kScale, 15 * kScale), new Vector2(52 * kScale, 15 * kScale), 3, ""));
            returnSpikes.Add(new Wall(new Vector2(3 * kScale, 10.5f * kScale), new Vector2(55 * kScale, 10.5f * kScale), 3, ""));

            // This third wall goes into mCheatahWall, not the returned list, so it lands in the
            // list LoadCheetah already returned (y = 50, x from 0 to 550). mCheatahWall is only
            // created by LoadCheetah; if that has not run, this line throws a
            // NullReferenceException.
            mCheatahWall.Add(new Wall(new Vector2(0 * kScale, 5 * kScale), new Vector2(55 * kScale, 5 * kScale), 3, ""));

            // Only the two strips added to returnSpikes come back from this method.
            return returnSpikes;
        }

        /// <summary>
        /// Loads the moving walls of cheetah level
        /// </summary>
        /// <returns></returns>
        public List<MovingWall> LoadCheetahMoving()
        {
            // Twelve moving walls, each given start and end points, then 3, 0.3 and 0.3, a
            // MovingWallState, a value scaled by kScale, and for all but one entry the texture
            // name wood and 0.7.
            List<MovingWall> wallCollection = new List<MovingWall>();
            float kScale = 10;


            // The state value differs per wall (seven Left, two Right, two Up, one Down), and the
            // number after it is multiplied by kScale like the coordinates, here 1 × 10 = 10.
            wallCollection.Add(new MovingWall(new Vector2(4 * kScale, 17 * kScale), new Vector2(5.5f * kScale, 17 * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Left, kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(7 * kScale, 18 * kScale), new Vector2(8.5f * kScale, 18 * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Left, 2 * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(21 * kScale, 17.5f * kScale), new Vector2(23.5f * kScale, 17.5f * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Up, 1.3f * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(42f * kScale, 17f * kScale), new Vector2(43.5f * kScale, 17f * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Up, 1.5f * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(45 * kScale, 15.5f * kScale), new Vector2(46.5f * kScale, 15.5f * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Left, 2 * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(50 * kScale, 15.5f * kScale), new Vector2(52f * kScale, 15.5f * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Left, 2 * kScale, "wood", 0.7f));
            // The only entry using the shorter overload, without texture name and trailing 0.7;
            // its state is Down with 4 × kScale = 40.
            wallCollection.Add(new MovingWall(new Vector2(52.5f * kScale, 15 * kScale), new Vector2(53.5f * kScale, 15 * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Down, 4 * kScale));
            wallCollection.Add(new MovingWall(new Vector2(20 * kScale, 13 * kScale), new Vector2(22 * kScale, 13 * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Left, 3.5f * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(10 * kScale, 12.5f * kScale), new Vector2(12 * kScale, 12.5f * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Left, 2 * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(6 * kScale, 12 * kScale), new Vector2(7 * kScale, 12 * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Right, 2 * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(7 * kScale, 7 * kScale), new Vector2(9 * kScale, 7 * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Left, 1.5f * kScale, "wood", 0.7f));
            wallCollection.Add(new MovingWall(new Vector2(26f * kScale, 5.2f * kScale), new Vector2(28f * kScale, 5.2f * kScale), 3, 0.3f, 0.3f,
                MovingWall.MovingWallState.Right, 2 * kScale, "wood", 0.7f));



            // This list is local and no field keeps it, unlike the other Load methods except
            // DamagingWalls and LoadCheetahDamage.
            return wallCollection;
        }

        /// <summary>
        /// Loads all walls for cheetah level
        /// </summary>
        /// <returns></returns>
        public List<Wall> LoadCheetah()
        {
            // LoadCheetahDamage depends on this assignment. Calling LoadCheetah again replaces the
            // field, so a later LoadCheetahDamage appends to the newest list, not to one returned
            // earlier.
            mCheatahWall = new List<Wall>();

            // The same factor of 10 as the other cheetah loaders, so fixed, moving and damaging
            // walls share one coordinate space.
            float kScale = 10;


            ////WorldEdge   
            mCheatahWall.Add(new Wall(new Vector2(0 * kScale, 17 * kScale), new Vector2(3 * kScale, 17 * kScale), 3, "brick"));
            // MovingWall objects are added to this List<Wall>, so they are usable as Wall, and the
            // caller gets fixed and moving walls mixed in one list. This overload takes only
            // points, 3, 0.3, 0.3 and a scaled value, here 0.8 × 10 = 8.
            mCheatahWall.Add(new MovingWall(new Vector2(10 * kScale, 18*kScale), new Vector2(12*kScale, 18 * kScale), 3,0.3f,0.3f,0.8f*kScale));
            mCheatahWall.Add(new Wall(new Vector2(12.5f * kScale, 17 * kScale), new Vector2(20 * kScale, 17 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(17.5f * kScale, 20 * kScale), new Vector2(19.5f * kScale, 20 * kScale), 3, "brick"));
            mCheatahWall.Add(new MovingWall(new Vector2(24.5f * kScale, 17.5f * kScale), new Vector2(27.5f * kScale, 17.5f * kScale), 3, 0.3f, 0.3f, 0.8f * kScale));
            mCheatahWall.Add(new Wall(new Vector2(12.5f * kScale, 20 * kScale), new Vector2(15 * kScale, 20 * kScale), 3, "brick"));
            mCheatahWall.Add(new MovingWall(new Vector2(27.5f * kScale, 16 * kScale), new Vector2(30 * kScale, 16 * kScale), 3, 0.3f, 0.3f, 0.8f * kScale));
            mCheatahWall.Add(new Wall(new Vector2(31 * kScale, 20 * kScale), new Vector2(33 * kScale, 20 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(30.5f * kScale, 17 * kScale), new Vector2(36 * kScale, 17 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(36.5f * kScale, 17.5f * kScale), new Vector2(41 * kScale, 17.5f * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(48.5f * kScale, 12 * kScale), new Vector2(53 * kScale, 12 * kScale), 3, "brick"));
            mCheatahWall.Add(new MovingWall(new Vector2(44.5f * kScale, 12 * kScale), new Vector2(47 * kScale, 12 * kScale), 3, 0.3f, 0.3f, 0.8f * kScale));
            mCheatahWall.Add(new MovingWall(new Vector2(41 * kScale, 12 * kScale), new Vector2(43 * kScale, 12 * kScale), 3, 0.3f, 0.3f, 0.8f * kScale));
            mCheatahWall.Add(new MovingWall(new Vector2(40.5f * kScale, 12 * kScale), new Vector2(42.5f * kScale, 12 * kScale), 3, 0.3f, 0.3f, 0.8f * kScale));
            mCheatahWall.Add(new Wall(new Vector2(34.5f * kScale, 11.5f * kScale), new Vector2(40 * kScale, 11.5f * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(27 * kScale, 12.5f * kScale), new Vector2(33f * kScale, 12.5f * kScale), 3, "brick"));
            mCheatahWall.Add(new MovingWall(new Vector2(24 * kScale, 13 * kScale), new Vector2(27f * kScale, 13 * kScale), 3, 0.3f, 0.3f, 1 * kScale));
            mCheatahWall.Add(new Wall(new Vector2(13 * kScale, 12 * kScale), new Vector2(18f * kScale, 12 * kScale), 3, "brick"));
            mCheatahWall.Add(new MovingWall(new Vector2(1 * kScale, 0 * kScale), new Vector2(5f * kScale, 0 * kScale), 3, 0.3f, 0.3f, 1 * kScale));
            mCheatahWall.Add(new Wall(new Vector2(0 * kScale, 0 * kScale), new Vector2(0f * kScale, 0 * kScale), 3, "brick"));
            // The only wall in this list built with the longer overload: state Down, scaled value
            // 3 × 10 = 30, texture wood and 0.7, matching the arguments LoadCheetahMoving uses.
            mCheatahWall.Add(new MovingWall(new Vector2(0 * kScale, 10 * kScale), new Vector2(2 * kScale, 10 * kScale), 3, 0.3f, 0.3f, 
                MovingWall.MovingWallState.Down, 3 * kScale, "wood", 0.7f));
            mCheatahWall.Add(new Wall(new Vector2(0 * kScale, 7 * kScale), new Vector2(3 * kScale, 7 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(3.8f * kScale, 6 * kScale), new Vector2(6 * kScale, 6 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(10f * kScale, 7 * kScale), new Vector2(12 * kScale, 7 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(12.5f * kScale, 5.5f * kScale), new Vector2(14 * kScale, 5.5f * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(12f * kScale, 9f * kScale), new Vector2(15.5f * kScale, 9f * kScale), 3, "brick"));
            mCheatahWall.Add(new MovingWall(new Vector2(15 * kScale, 5.5f * kScale), new Vector2(16.5f * kScale, 5.5f * kScale), 3, 0.3f, 0.3f, 1 * kScale));
            mCheatahWall.Add(new Wall(new Vector2(17f * kScale, 6 * kScale), new Vector2(20 * kScale, 6 * kScale), 3, "brick"));
            mCheatahWall.Add(new MovingWall(new Vector2(20.5f * kScale, 5.5f * kScale), new Vector2(23f * kScale, 5.5f * kScale), 3, 0.3f, 0.3f, 0.8f * kScale));
            mCheatahWall.Add(new MovingWall(new Vector2(23.5f * kScale, 5.5f * kScale), new Vector2(25.5f * kScale, 5.5f * kScale), 3, 0.3f, 0.3f, 0.8f * kScale));
            mCheatahWall.Add(new Wall(new Vector2(30 * kScale, 6 * kScale), new Vector2(48 * kScale, 6 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(31 * kScale, 9 * kScale), new Vector2(33 * kScale, 9 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(35 * kScale, 9 * kScale), new Vector2(37 * kScale, 9 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(39 * kScale, 9 * kScale), new Vector2(41 * kScale, 9 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(45 * kScale, 9 * kScale), new Vector2(46.5f * kScale, 9 * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(49.5f * kScale, 6.5f * kScale), new Vector2(53f * kScale, 6.5f * kScale), 3, "brick"));
            mCheatahWall.Add(new Wall(new Vector2(10f * kScale, 14f * kScale), new Vector2(12f * kScale, 14f * kScale), 3, "brick"));


            // Returns the field itself, so a later LoadCheetahDamage call adds its extra wall to
            // this same list object the caller holds.
            return mCheatahWall;
        }
        //End of Player 2 Section

    }
}
