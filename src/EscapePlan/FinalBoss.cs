/*
 * Runs the final boss, which rests for a while, then leaps in a half-circle arc onto another block
 * chosen at random. NextBlock chooses the landing block and sets up the hidden jumper rectangle
 * between the landing spot and the boss. UpdateBoss then rotates that rectangle a step at a time
 * and puts the boss at its end. UpdateBoss returns a status code: 0 resting, 1 jump starting, 2 in
 * the air, 4 landed, 3 stranded. When no suitable block is found, the boss becomes stranded,
 * waits, and is then launched upward under gravity.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;


namespace EscapePlan
{

    public class FinalBoss: XNACS1Rectangle
    {
        public enum FBossDir
        {
            Left,
            Right
        }

        /// <summary>
        /// The jumper is never drawn; it acts as a rotating arm whose centre is the pivot of the
        /// arc.
        /// </summary>
        XNACS1Rectangle jumper;
        public int current_block;
        private int candidate;
        private int next_block;
        private int jump_count;
        private int chilling;
        private int stranded_check;

        public bool stranded;
        public bool jumping;
        public bool jump_left;
        public bool Airborne;

        private Random randNum;


        public FinalBoss() : base(new Vector2(752.5f,720.5f), 10f, 18f)
        {
            Airborne = false;
            jumping = false;
            jump_count = 0;
            chilling = 0;
            // Block 6 maps to x = 722.5 + 5 × 6 = 752.5, which is the boss's starting x.
            current_block = 6;
            randNum = new Random();
            stranded = false;
            stranded_check = 0;

            Texture = "finalboss";

            jumper = new XNACS1Rectangle();
            jumper.Visible = false;
            jumper.RemoveFromAutoDrawSet();
            
            

        }



        public int UpdateBoss()
        {
            if (!stranded)
            {
                if (!jumping)
                {
                    chilling++;
                    // After 100 resting calls the jump starts; the caller is expected to call
                    // NextBlock when it sees code 1.
                    if (chilling >= 100)
                    {
                        chilling = 0;
                        jumping = true;
                        return 1;

                    }
                }
                else
                {

                    if (jump_count >= 180)
                    {
                        jumping = false;
                        jump_count = 0;
                        return 4;
                    }
                    else
                    {
                        // Each call turns the arm by 10 degrees; jump_count rises 10 per call, so
                        // after 18 calls the arm has swept 180 degrees and the jump ends.
                        if (jump_left)
                            jumper.RotateAngle += 10;
                        if (!jump_left)
                            jumper.RotateAngle -= 10;
                        Vector2 front = jumper.FrontDirection;
                        front.Normalize();
                        // The boss sits half the arm's width from its centre along its front
                        // direction, that is, at the arm's end.
                        Center = jumper.Center + (jumper.Width / 2) * front;
                        jump_count += 10;
                        return 2;

                    }
                }
                return 0;
            }
            else
            {

                if (Airborne)
                    VelocityY -= 0.15f;

                if (!Airborne)
                {
                    jump_count++;
                    // A stranded boss waits 100 calls on its block, then is launched up at 2.7.
                    if (jump_count > 100)
                    {
                        Airborne = true;
                        jump_count = 0;
                        Velocity = new Vector2(0, 2.7f);
                    }
                }



                return 3;
            }

        }

        public void NextBlock(Wall[] boss_blocks)
        {
            // Random.Next(1, 10) returns 1 to 9, so boss_blocks must have at least 10 entries.
            candidate = randNum.Next(1, 10);
            stranded_check = 0;
            // A candidate is rejected if it is the current block or next to it, or if that block
            // no longer Survives.
            while (Math.Abs(current_block - candidate) <= 1 || !boss_blocks[candidate].Survives)
            {
                candidate = randNum.Next(1, 10);
                stranded_check++;

                // After 200 rejected draws the boss gives up and becomes stranded on its current
                // block.
                if (stranded_check > 200)
                {
                    stranded = true;
                    candidate = current_block;
                    Velocity = new Vector2(0, 0);
                    ShouldTravel = true;
                    jump_count = 0;
                    break;

                }
            }

            // The arm runs from the landing spot, at x = 722.5 + 5 × candidate, to the boss's
            // centre, so the arc lands the boss on the chosen block.
            jumper.SetEndPoints(new Vector2(722.5f + 5*candidate, 720.5f), Center, 0f);

            if (candidate < current_block)
                jump_left = true;
            else
                jump_left = false;

            current_block = candidate;



        }

    }
}
