/*
 * Builds the hard-coded enemy rosters for two levels and hands each back as a new list.
 * LoadFrogEnemies fills a list of 17 enemies and LoadCheetahEnemies a list of 11. For each enemy
 * the code makes a fresh list of patrol points, builds the Enemy from a start position, a radius
 * and that list, and adds it to the level's list. The frog level then sets each enemy's sprite
 * sheet, animation frames and EnemyType through its index. The fields start out null and are
 * replaced on every load call, so FrogEnemiesMatrix only returns a list after LoadFrogEnemies has
 * run.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace EscapePlan
{
    public class EnemyLoader
    {
        // World size as defined by the Camera object
        const float kWorldWidth = 100f;
        /// <summary>
        /// 100 by 56.25 is a 16:9 ratio. Most frog-level heights are multiples of this value, so
        /// changing it moves most of those enemies vertically.
        /// </summary>
        const float kWorldHeight = 56.25f;
        
        /// <summary>
        /// Each Load method returns these lists themselves, not copies. The caller and this loader
        /// hold the same list object until the next call to the same Load method puts a new list in
        /// the field.
        /// </summary>
        private List<Enemy> mFrogEnemies;
        private List<Enemy> mCheatahEnemies;
        /// <summary>
        /// LoadFrogEnemies replaces this with a new empty list, and FrogEnemiesMatrix returns it.
        /// It stays null until LoadFrogEnemies has been called.
        /// </summary>
        private List<List<Enemy>> mEnemyMatrix;

        // Instances of Patrol lists.
        private List<Vector2> mPatrolCheetah;
        /// <summary>
        /// This is a working variable and gets a new list before each enemy is built. After a load
        /// it still refers to the last enemy's patrol list.
        /// </summary>
        private List<Vector2> mPatrolFrog;

        // Enemy default radius
        private float mDefaultEnemyRadius = 2.5f;

        /// <summary>
        /// Nothing is set up here. The enemy lists exist only after the matching Load method is
        /// called.
        /// </summary>
        public EnemyLoader() { }

        /// <summary>
        /// Doesnt have a use currently
        /// </summary>
        public List<List<Enemy>> FrogEnemiesMatrix()
        {
            // Returns the list that LoadFrogEnemies last assigned, or null if LoadFrogEnemies has
            // not been called yet.
            return mEnemyMatrix;
        }
        
        /// <summary>
        /// Load enemies for frog level.
        /// </summary>
        /// <returns>List of enemies</returns>
        public List<Enemy> LoadFrogEnemies()
        {
            // Instance of list that store frog enemies
            mFrogEnemies = new List<Enemy>();
            // All three fields get new objects on each call. Calling the method again builds a
            // whole new set of enemies, and lists returned earlier are left alone.
            mPatrolFrog = new List<Vector2>();
            mEnemyMatrix = new List<List<Enemy>>();

            // Index for mFrogEnemies
            int index = 0;

            // 1 Normal Enemy
            mPatrolFrog.Add(new Vector2(25, 125 * 0.9f * 1.25f + mDefaultEnemyRadius + 1));
            mPatrolFrog.Add(new Vector2(75, 125 * 0.9f * 1.25f + mDefaultEnemyRadius + 1));
            // The start point sits halfway between the two patrol points at x 25 and 75. All three
            // share y = 125 * 0.9 * 1.25 + 2.5 + 1 = 144.125.
            mFrogEnemies.Add(new Enemy(new Vector2(50, 125 * 0.9f * 1.25f + mDefaultEnemyRadius + 1),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            // index always equals the number of enemies added before the current one, so
            // mFrogEnemies[index] is the enemy just added. Each block must end with ++index. If a
            // block is inserted without one, later setup lands on the wrong enemy or index runs
            // past the end of the list.
            mFrogEnemies[index].SetTextureSpriteSheet("MadScientist",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.MadScientist;
            // This keeps index in step with mFrogEnemies.Count before the next Add.
            ++index;

            // 2. Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The four points make a diamond around the start point (175, 145.125). They are left
            // (150, 145.125), top (175, 159.1875), right (190, 145.125) and bottom (175,
            // 131.0625). The top and bottom come from scaling the base 140.625 by 1.1 and 0.9.
            mPatrolFrog.Add(new Vector2(150, 125 * 0.9f * 1.25f + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(175, 125 * 0.9f * 1.1f * 1.25f + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(190, 125 * 0.9f * 1.25f + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(175, 125 * 0.9f * 0.9f * 1.25f + mDefaultEnemyRadius + 2));
            // The start point is the centre of the diamond, and the enemy uses the default radius
            // of 2.5.
            mFrogEnemies.Add(new Enemy(new Vector2(175, 125 * 0.9f * 1.25f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("FlyingSwiming",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.FlyingSwimming;
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(9,
                                                                3,
                                                                11,
                                                                3, 
                                                                2,
                                                                SpriteSheetAnimationMode.PingPongForward);
            ++index;

            // 3 Normal Enemy
            mPatrolFrog = new List<Vector2>();
            // The patrol line runs from x 115 to 175 at y = 56.25 * 1.66 + 2.5 + 1 = 96.875.
            mPatrolFrog.Add(new Vector2(115, kWorldHeight * 1.66f + mDefaultEnemyRadius + 1));
            mPatrolFrog.Add(new Vector2(175, kWorldHeight * 1.66f + mDefaultEnemyRadius + 1));
            // The start point is one unit higher than the patrol line (97.875) because it adds 2
            // instead of 1. The radius is 2.5 - 0.5 = 2.
            mFrogEnemies.Add(new Enemy(new Vector2(125, kWorldHeight * 1.66f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius - 0.5f,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("RoamingFish",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                3,
                                                                2,
                                                                3,
                                                                10,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.RoamingFish;
            ++index;

            // 4 Normal Enemy
            mPatrolFrog = new List<Vector2>();
            // Same layout as the enemy above, one level lower. The patrol line runs from x 115 to
            // 180 at 56.25 * 1.33 + 3.5 = 78.3125, and the start y is 79.3125.
            mPatrolFrog.Add(new Vector2(115, kWorldHeight * 1.33f + mDefaultEnemyRadius + 1));
            mPatrolFrog.Add(new Vector2(180, kWorldHeight * 1.33f + mDefaultEnemyRadius + 1));
            mFrogEnemies.Add(new Enemy(new Vector2(125, kWorldHeight * 1.33f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius - 0.5f,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("RoamingFish",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                3,
                                                                2,
                                                                3,
                                                                10,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.RoamingFish;
            ++index;

            // 5 Normal Enemy
            mPatrolFrog = new List<Vector2>();
            // kWorldWidth * 1.05 gives x = 105, so the patrol runs from 105 to 175 at y 59.75. The
            // enemy starts at (125, 60.75) with radius 2.
            mPatrolFrog.Add(new Vector2(kWorldWidth * 1.05f, kWorldHeight + mDefaultEnemyRadius + 1));
            mPatrolFrog.Add(new Vector2(175f, kWorldHeight + mDefaultEnemyRadius + 1));
            mFrogEnemies.Add(new Enemy(new Vector2(125, kWorldHeight + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius - 0.5f,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("RoamingFish",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                3,
                                                                2,
                                                                3,
                                                                10,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.RoamingFish;
            ++index;

            // 6 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The patrol runs from x 40 to 60 (kWorldWidth * 0.6) at y = 56.25 + 2.5 + 2 = 60.75.
            // This is the same height as the start point (50, 60.75).
            mPatrolFrog.Add(new Vector2(40f, kWorldHeight + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 0.6f, kWorldHeight + mDefaultEnemyRadius + 2));
            // This Nurse and the one below use the default radius of 2.5. The RoamingFish enemies
            // above use 2.
            mFrogEnemies.Add(new Enemy(new Vector2(50, kWorldHeight + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("Nurse",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                1,
                                                                3,
                                                                1,
                                                                10,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.Nurse;
            ++index;

            // 7 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // kWorldWidth * 0.3 gives x = 30, so the patrol runs from 30 to 70 at y = 84.375 + 4.5
            // = 88.875. The start is (50, 88.875).
            mPatrolFrog.Add(new Vector2(kWorldWidth * 0.3f, kWorldHeight * 1.5f + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(70, kWorldHeight * 1.5f + mDefaultEnemyRadius + 2));
            mFrogEnemies.Add(new Enemy(new Vector2(50, kWorldHeight * 1.5f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("Nurse",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                1,
                                                                3,
                                                                1,
                                                                10,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.Nurse;
            ++index;

            // 8 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The height is 25 * 1.8 + 2.5 + 2 = 49.5. It does not come from kWorldHeight, so
            // changing the world size leaves this enemy where it is. The patrol runs from x 35 to
            // 70, with the start at x 50.
            mPatrolFrog.Add(new Vector2(35f, 25 * 1.8f + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(70, 25 * 1.8f + mDefaultEnemyRadius + 2));
            mFrogEnemies.Add(new Enemy(new Vector2(50, 25 * 1.8f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("Staff",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                1,
                                                                3,
                                                                1,
                                                                10,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.Staff;
            ++index;

            // 9 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The height is 12.5 * 1.8 * 1.25 + 4.5 = 32.625 for all three points. The patrol runs
            // from x 20 to 45, and the enemy starts at x 40.
            mPatrolFrog.Add(new Vector2(20, 12.5f * 1.8f * 1.25f + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(45, 12.5f * 1.8f * 1.25f + mDefaultEnemyRadius + 2));
            mFrogEnemies.Add(new Enemy(new Vector2(40, 12.5f * 1.8f * 1.25f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("Doctor",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                1,
                                                                3,
                                                                1,
                                                                5,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.Doctor;
            ++index;

            // 10 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The patrol points use a literal y of 2. The start is at y = 56.25 * 0.1 + 4.5 =
            // 10.125, so the start and the patrol line are about 8 units apart.
            mPatrolFrog.Add(new Vector2(310, 2f));
            mPatrolFrog.Add(new Vector2(325, 2f));
            mFrogEnemies.Add(new Enemy(new Vector2(310, kWorldHeight * 0.1f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("Doctor",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                1,
                                                                3,
                                                                1,
                                                                5,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.Doctor;
            ++index;

            // 11 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // Same layout as the Doctor above, farther right. The patrol runs from x 360 to 395 at
            // y 2, and the start is at (380, 10.125).
            mPatrolFrog.Add(new Vector2(360, 2f));
            mPatrolFrog.Add(new Vector2(395, 2f));
            mFrogEnemies.Add(new Enemy(new Vector2(380, kWorldHeight * 0.1f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("Doctor",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                1,
                                                                3,
                                                                1,
                                                                5,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.Doctor;
            ++index;

            // 12 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The patrol runs from x 280 to 335 at y = 73.125 + 4.5 = 77.625.
            mPatrolFrog.Add(new Vector2(280, kWorldHeight * 1.3f + mDefaultEnemyRadius + 2));
            mPatrolFrog.Add(new Vector2(335, kWorldHeight * 1.3f + mDefaultEnemyRadius + 2));
            // The start x of 370 lies outside the 280–335 patrol range.
            mFrogEnemies.Add(new Enemy(new Vector2(370, kWorldHeight * 1.3f + mDefaultEnemyRadius + 2),
                                       mDefaultEnemyRadius,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("Staff",
                                                      4,
                                                      4,
                                                      0);
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                1,
                                                                3,
                                                                1,
                                                                10,
                                                                SpriteSheetAnimationMode.Loop);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.Staff;
            ++index;

            // 13 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // These six points form a ring: A (215, 86.375), B (235, 97.625), C (250, 108.875), D
            // (265, 97.625), E (280, 86.375), F (235, 77.9375). This enemy lists them in the order
            // A, B, C, D, E, F. They add a flat 2 and no radius.
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.15f, kWorldHeight * 1.5f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.7f + 2));
            mPatrolFrog.Add(new Vector2(250, kWorldHeight * 1.9f + 2));
            mPatrolFrog.Add(new Vector2(265, kWorldHeight * 1.7f + 2));
            mPatrolFrog.Add(new Vector2(280, kWorldHeight * 1.5f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.35f + 2));
            // The start point (370, 77.625) is well to the right of the ring. The radius is a
            // literal 2.0, so it does not change if mDefaultEnemyRadius changes.
            mFrogEnemies.Add(new Enemy(new Vector2(370, kWorldHeight * 1.3f + mDefaultEnemyRadius + 2),
                                       2.0f,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("FlyingSwiming",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.FlyingSwimming;
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(9,
                                                                3,
                                                                11,
                                                                3, 
                                                                2,
                                                                SpriteSheetAnimationMode.PingPongForward);
            ++index;

            // 14 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // This is the same ring as the enemy above, listed in reverse order: F, E, D, C, B, A.
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.35f + 2));
            mPatrolFrog.Add(new Vector2(280, kWorldHeight * 1.5f + 2));
            mPatrolFrog.Add(new Vector2(265, kWorldHeight * 1.7f + 2));
            mPatrolFrog.Add(new Vector2(250, kWorldHeight * 1.9f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.7f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.15f, kWorldHeight * 1.5f + 2));
            // This start and the next two are at y = 73.125 + 3 = 76.125. That is 1.5 below the
            // first ring enemy's start, because this one adds 3 instead of the radius plus 2.
            mFrogEnemies.Add(new Enemy(new Vector2(370, kWorldHeight * 1.3f + 3),
                                       2.0f,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("FlyingSwiming",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.FlyingSwimming;
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(9,
                                                                3,
                                                                11,
                                                                3, 
                                                                2,
                                                                SpriteSheetAnimationMode.PingPongForward);
            ++index;

            // 15 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The order D, E, F, A, B, C runs the ring in the same direction as enemy 13 but
            // begins three points along.
            mPatrolFrog.Add(new Vector2(265, kWorldHeight * 1.7f + 2));
            mPatrolFrog.Add(new Vector2(280, kWorldHeight * 1.5f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.35f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.15f, kWorldHeight * 1.5f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.7f + 2));
            mPatrolFrog.Add(new Vector2(250, kWorldHeight * 1.9f + 2));
            mFrogEnemies.Add(new Enemy(new Vector2(370, kWorldHeight * 1.3f + 3),
                                       2.0f,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("FlyingSwiming",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.FlyingSwimming;
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(9,
                                                                3,
                                                                11,
                                                                3, 
                                                                2,
                                                                SpriteSheetAnimationMode.PingPongForward);
            ++index;

            // 16 Animated Enemy
            mPatrolFrog = new List<Vector2>();
            // The order C, B, A, F, E, D runs the ring in the same direction as enemy 14 but
            // begins at the top point C. Together the four ring enemies cover both directions from
            // different starting points.
            mPatrolFrog.Add(new Vector2(250, kWorldHeight * 1.9f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.7f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.15f, kWorldHeight * 1.5f + 2));
            mPatrolFrog.Add(new Vector2(kWorldWidth * 2.35f, kWorldHeight * 1.35f + 2));
            mPatrolFrog.Add(new Vector2(280, kWorldHeight * 1.5f + 2));
            mPatrolFrog.Add(new Vector2(265, kWorldHeight * 1.7f + 2));
            mFrogEnemies.Add(new Enemy(new Vector2(370, kWorldHeight * 1.3f + 3),
                                       2.0f,
                                       mPatrolFrog
                                       ));
            mFrogEnemies[index].SetTextureSpriteSheet("FlyingSwiming",
                                                      12,
                                                      8,
                                                      0);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.FlyingSwimming;
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(9,
                                                                3,
                                                                11,
                                                                3, 
                                                                2,
                                                                SpriteSheetAnimationMode.PingPongForward);
            ++index;

            // 17 Boss Enemy
            mPatrolFrog = new List<Vector2>();
            // The boss patrols from x 320 to 385 at a literal y of 120.5. It starts at (370,
            // 77.625), which lies inside the x range but about 43 units below the patrol line.
            mPatrolFrog.Add(new Vector2(320, 120.5f));
            mPatrolFrog.Add(new Vector2(385, 120.5f));
            // A radius of 8 makes the boss over three times the size of the 2.5 default.
            mFrogEnemies.Add(new Enemy(new Vector2(370, kWorldHeight * 1.3f + mDefaultEnemyRadius + 2),
                                       8.0f,
                                       mPatrolFrog
                                       ));
            // The boss uses a 4 by 8 sheet. The other frog-level sheets are 4 by 4 or 12 by 8.
            mFrogEnemies[index].SetTextureSpriteSheet("LordNotFolus1",
                                                      4,
                                                      8,
                                                      0);
            mFrogEnemies[index].UseSpriteSheet = true;
            mFrogEnemies[index].UseSpriteSheetAnimation = true;
            mFrogEnemies[index].CurrentEnemy = Enemy.EnemyType.BossFrog;
            // There is no ++index after this block because it is the last enemy. A new enemy added
            // after it needs the increment first, or its setup would land on the boss.
            mFrogEnemies[index].SetTextureSpriteAnimationFrames(0,
                                                                0,
                                                                3,
                                                                7,
                                                                4,
                                                                SpriteSheetAnimationMode.Loop);

            // Return list back
            return mFrogEnemies;
        }

        /// <summary>
        /// Load enemies for cheetah level.
        /// </summary>
        /// <returns>List of enemies</returns>
        public List<Enemy> LoadCheetahEnemies()
        {
            // Every cheetah-level coordinate is given in units of ten and multiplied by this
            // value. For example, 20.5f * kMagicNumber puts the top row at y 205.
            float kMagicNumber = 10f;

            // Instance of list that store cheetah enemies
            mCheatahEnemies = new List<Enemy>();

            // Note have a couple of disappearing tiles. so will have to accomodate for that
            // Left-most platform. First tallest level.
            mPatrolCheetah = new List<Vector2>();
            // The first enemy patrols from x 125 to 150 at y 205 and starts at x 140.
            mPatrolCheetah.Add(new Vector2(12.5f * kMagicNumber, 20.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(15 * kMagicNumber, 20.5f * kMagicNumber));
            // The cheetah level uses the Enemy constructor that takes a string and a radius of
            // 3.0. No sprite sheet, animation frames or EnemyType is set for these enemies here.
            mCheatahEnemies.Add(new Enemy(new Vector2(14f * kMagicNumber, 20.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            mPatrolCheetah = new List<Vector2>();
            // The patrol runs from x 175 to 195 at y 205, with the start at x 180.
            mPatrolCheetah.Add(new Vector2(17.5f * kMagicNumber, 20.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(19.5f * kMagicNumber, 20.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(18f * kMagicNumber, 20.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));
            
            mPatrolCheetah = new List<Vector2>();
            // The third enemy on the top row patrols from x 310 to 330 and starts at 320.
            mPatrolCheetah.Add(new Vector2(31 * kMagicNumber, 20.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(33 * kMagicNumber, 20.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(32f * kMagicNumber, 20.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            // Right-most platfrom. First Tallest level.
            mPatrolCheetah = new List<Vector2>();
            // The patrol line is at y 145, but the enemy starts at (110, 125), 20 units lower.
            mPatrolCheetah.Add(new Vector2(10 * kMagicNumber, 14.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(12 * kMagicNumber, 14.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(11f * kMagicNumber, 12.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            mPatrolCheetah = new List<Vector2>();
            // This is the only vertical patrol on the cheetah level. Both points have x 220 and
            // run from y 105 to 145, and the enemy starts halfway at y 125.
            mPatrolCheetah.Add(new Vector2(22 * kMagicNumber, 10.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(22 * kMagicNumber, 14.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(22f * kMagicNumber, 12.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            // Second Tallest level
            mPatrolCheetah = new List<Vector2>();
            // This enemy and the next share the same two endpoints, (120, 95) and (155, 95),
            // listed in opposite orders. This one starts at x 120, the first point in its list.
            mPatrolCheetah.Add(new Vector2(12 * kMagicNumber, 9.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(15.5f * kMagicNumber, 9.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(12f * kMagicNumber, 9.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            mPatrolCheetah = new List<Vector2>();
            // This enemy lists (155, 95) first and starts at x 150, close to that point.
            mPatrolCheetah.Add(new Vector2(15.5f * kMagicNumber, 9.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(12 * kMagicNumber, 9.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(15f * kMagicNumber, 9.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            mPatrolCheetah = new List<Vector2>();
            // The four enemies from here on stand on the y 105 row. Their patrol spans are
            // 310–330, 350–370, 390–410 and 450–465, and each starts on the first point in its
            // list.
            mPatrolCheetah.Add(new Vector2(31 * kMagicNumber, 10.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(33 * kMagicNumber, 10.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(31f * kMagicNumber, 10.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            mPatrolCheetah = new List<Vector2>();
            // The span runs from x 350 to 370, and the enemy starts at 350.
            mPatrolCheetah.Add(new Vector2(35 * kMagicNumber, 10.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(37 * kMagicNumber, 10.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(35f * kMagicNumber, 10.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            mPatrolCheetah = new List<Vector2>();
            // The span runs from x 390 to 410, and the enemy starts at 390.
            mPatrolCheetah.Add(new Vector2(39 * kMagicNumber, 10.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(41 * kMagicNumber, 10.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(39f * kMagicNumber, 10.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            mPatrolCheetah = new List<Vector2>();
            // This span is shorter than the others on the row, 15 units (450 to 465) instead of
            // 20.
            mPatrolCheetah.Add(new Vector2(45 * kMagicNumber, 10.5f * kMagicNumber));
            mPatrolCheetah.Add(new Vector2(46.5f * kMagicNumber, 10.5f * kMagicNumber));
            mCheatahEnemies.Add(new Enemy(new Vector2(45f * kMagicNumber, 10.5f * kMagicNumber),
                                          3.0f,
                                          "ScientistLeft",
                                          mPatrolCheetah
                                          ));

            // The caller receives mCheatahEnemies itself. A later call to LoadCheetahEnemies puts
            // a new list in the field and leaves this returned list unchanged.
            return mCheatahEnemies;
        }
    }
}
