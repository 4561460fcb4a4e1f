/*
 * Wall that moves each frame, in one of several ways chosen by mCurrentDirection: it slides back
 * and forth along an axis within mTravelDistance of its origin, follows a waypoint loop, or
 * appears and disappears at random intervals. Walls built with a minimum size also widen and
 * narrow between that size and their full width. The constructors decide which of these behaviours
 * a wall gets: some set a direction, distance and speed, the one taking a patrol list starts
 * waypoint travel, and the minSize forms turn on resizing. UpdateWall applies the chosen behaviour
 * once per call and leaves collision to the Wall and ball code.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace EscapePlan
{
    public class MovingWall : Wall
    {
        public enum MovingWallState { Up, Down, Left, Right, Patrol, Visable }
        /// <summary>
        /// Base patrol speed; each leg's speed is this times a random factor from 0.8 to 1.2.
        /// </summary>
        private const float kPatrolSpeed = 0.625f;
        private List<Vector2> mPatrol;
        private int mPatrolCount;
        private Vector2 mTargetPosition;

        private bool mShrinks;
        private bool mShrinking;
        private float mTravelDistance;
        private float mDamage;
        public float mTravelSpeed;
        private float mMinSize;
        private float mMaxSize;
        /// <summary>
        /// Centre of the back-and-forth range; every axis movement is checked against mOrigin ±
        /// mTravelDistance.
        /// </summary>
        private Vector2 mOrigin;
        /// <summary>
        /// Calls left before a Visable wall toggles; it starts at 0, so the first update toggles at
        /// once.
        /// </summary>
        private float mDelayCount;
        public MovingWallState mCurrentDirection { get; set; }

        public MovingWall(Vector2 endPointA, Vector2 endPointB, float width,
                            float elasticity, float friction, MovingWallState direction, float distance,
                            string texture, float speed)
            : base(endPointA, endPointB, width, elasticity, friction)
        {
            mCurrentDirection = direction;
            mTravelDistance = distance;
            mTravelSpeed = speed;
            Texture = texture;
            // For the endpoint forms, the origin is the midpoint of the two endpoints.
            mOrigin = new Vector2((endPointA.X + endPointB.X) / 2.0f, (endPointA.Y + endPointB.Y) / 2.0f);
            mShrinks = false;
        }

        public MovingWall(Vector2 center, float width, float height,
                            float elasticity, float friction, MovingWallState direction, float distance,
                            string texture, float speed)
            : base(center, width, height, elasticity, friction, texture)
        {
            mCurrentDirection = direction;
            mTravelDistance = distance;
            mTravelSpeed = speed;
            mOrigin = center;
            mShrinks = false;
        }

        /// <summary>
        /// No direction, distance or speed is set, so the wall starts in Up (the enum's first
        /// value) with a zero range; the range test always fails, and each update only flips
        /// between Up and Down without moving.
        /// </summary>
        public MovingWall(Vector2 center, float width, float height)
            : base(center, width, height)
        {
            mOrigin = center;
            mShrinks = false;
            Color = Color.Red;
        }

        public MovingWall(Vector2 center, float width, float height, float elasticity, float friction)
            : base(center, width, height, elasticity, friction)
        {
            mOrigin = center;
            mShrinks = false;
            Color = Color.Red;
        }

        public MovingWall(Vector2 center, float width, float height, float elasticity, float friction,
            MovingWallState direction, float distance)
            : base(center, width, height, elasticity, friction)
        {
            mCurrentDirection = direction;
            mTravelDistance = distance;
            // These forms pick a random slide speed of 0.5 to 1.0 per update.
            mTravelSpeed = XNACS1Base.RandomFloat(0.5f, 1.0f);
            mOrigin = center;
            mShrinks = false;
            Color = Color.Red;
        }

        public MovingWall(Vector2 center, float width, float height, float elasticity, float friction,
            MovingWallState direction, float distance, float minSize)
            : base(center, width, height, elasticity, friction)
        {
            mCurrentDirection = direction;
            mTravelDistance = distance;
            mTravelSpeed = XNACS1Base.RandomFloat(0.5f, 1.0f);
            mOrigin = center;
            // mShrinking starts true, so the wall narrows first, from its full width down toward
            // minSize.
            mShrinks = true;
            mShrinking = true;
            mMaxSize = width;
            mMinSize = minSize;
            Color = Color.Red;
        }

        public MovingWall(Vector2 endPointA, Vector2 endPointB, float width,
            float elasticity, float friction, MovingWallState direction, float distance) : base(endPointA, endPointB, width, elasticity, friction)
        {
            mCurrentDirection = direction;
            mTravelDistance = distance;
            mTravelSpeed = XNACS1Base.RandomFloat(0.5f, 1.0f);
            mOrigin = new Vector2((endPointA.X + endPointB.X) / 2.0f, (endPointA.Y + endPointB.Y) / 2.0f);
            mMaxSize = width;
            Color = Color.Red;




        }

        public MovingWall(Vector2 endPointA, Vector2 endPointB, float width,
            float elasticity, float friction, float minSize) : base(endPointA, endPointB, width, elasticity, friction)
        {

            mOrigin = new Vector2((endPointA.X + endPointB.X) / 2.0f, (endPointA.Y + endPointB.Y) / 2.0f);
            mShrinks = true;
            mShrinking = true;
            // The full size is the horizontal gap between the endpoints, so this form expects
            // endPointB to lie to the right of endPointA.
            mMaxSize = endPointB.X - endPointA.X;
            mMinSize = minSize;
            Color = Color.Red;




        }
        /// <summary>
        /// The patrol list must not be empty; the wall heads for the first waypoint, and
        /// ShouldTravel lets Velocity carry it between waypoints.
        /// </summary>
        public MovingWall(Vector2 center, float width, float heigth, string tex, List<Vector2> patrol)
            : base(center, width, heigth)
        {
            Texture = tex;
            mPatrol = new List<Vector2>();
            mPatrol = patrol;
            mTargetPosition = patrol[mPatrolCount];
            mPatrolCount++;
            ComputePositionAndVelocity();
            ShouldTravel = true;
            mCurrentDirection = MovingWallState.Patrol;
        }


        public MovingWall(Vector2 endPointA, Vector2 endPointB, float width, MovingWallState currentDirection)
            : base(endPointA, endPointB, width)
        {
            Velocity = Vector2.Zero;
            mCurrentDirection = currentDirection;
        }

        public MovingWall(Vector2 endPointA, Vector2 endPointB, float width, string tex, MovingWallState currentDirection)
            : base(endPointA, endPointB, width, tex)
        {
            Velocity = Vector2.Zero;
            mCurrentDirection = currentDirection;
        }

        public MovingWall(Vector2 endPointA, Vector2 endPointB, float width, string tex, float damage)
            : base(endPointA, endPointB, width, tex)
        {
            mDamage = damage;
        }

        public override void UpdateWall()
        {

            switch (mCurrentDirection)
            {
                case MovingWallState.Down:
                    // While inside the open range the wall steps toward its goal; once it leaves,
                    // the state flips and one step back returns it inside. E.g. origin Y 50,
                    // distance 10, speed 1: moving Down stops at Y ≤ 40, then Up carries it to 60.
                    if (CenterY > (mOrigin.Y - mTravelDistance) && CenterY < (mOrigin.Y + mTravelDistance))
                        CenterY -= mTravelSpeed;
                    else
                    {
                        mCurrentDirection = MovingWallState.Up;
                        CenterY += mTravelSpeed;
                    }
                    break;
                case MovingWallState.Up:
                    if (CenterY > (mOrigin.Y - mTravelDistance) && CenterY < (mOrigin.Y + mTravelDistance))
                        CenterY += mTravelSpeed;
                    else
                    {
                        mCurrentDirection = MovingWallState.Down;
                        CenterY -= mTravelSpeed;
                    }
                    break;
                case MovingWallState.Left:
                    if (CenterX > (mOrigin.X - mTravelDistance) && CenterX < (mOrigin.X + mTravelDistance))
                        CenterX -= mTravelSpeed;
                    else
                    {
                        mCurrentDirection = MovingWallState.Right;
                        CenterX += mTravelSpeed;
                    }
                    break;
                case MovingWallState.Right:
                    if (CenterX > (mOrigin.X - mTravelDistance) && CenterX < (mOrigin.X + mTravelDistance))
                        CenterX += mTravelSpeed;
                    else
                    {
                        mCurrentDirection = MovingWallState.Left;
                        CenterX -= mTravelSpeed;
                    }
                    break;
                case MovingWallState.Patrol:
                    // Same waypoint rule as the enemy patrol: within 3 units, advance and wrap to
                    // 0, then aim at the next waypoint.
                    if ((Center - mTargetPosition).Length() < 3.0f)
                    {
                        mPatrolCount++;
                        if (mPatrolCount > mPatrol.Count - 1)
                        {
                            mPatrolCount = 0;
                        }
                        mTargetPosition = mPatrol[mPatrolCount];
                        ComputePositionAndVelocity();
                    }
                    break;
                case MovingWallState.Visable:
                    mDelayCount--;
                    if (mDelayCount < 1)
                    {
                        // Each toggle adds the wall to, or removes it from, the auto-draw set,
                        // then waits a new random 50 to 250 calls.
                        mDelayCount = XNACS1Base.RandomFloat(50, 250);
                        if (this.IsInAutoDrawSet())
                            this.RemoveFromAutoDrawSet();
                        else
                            this.AddToAutoDrawSet();
                    }
                    break;
            }

            if (mShrinks)
            {
                // Width changes by 0.1 per call and turns around within 0.2 of either limit, so a
                // wall from 10 to 4 cycles in about 60 calls each way.
                if (mShrinking && Width > mMinSize)
                {
                    Width -= 0.1f;
                    if (Width < (mMinSize + 0.2))
                        mShrinking = !mShrinking;
                }
                else if (!mShrinking && Width < mMaxSize)
                {
                    Width += 0.1f;
                    if (Width > (mMaxSize - 0.2))
                        mShrinking = !mShrinking;
                }
            }


        }





        /// <summary>
        /// Sets a velocity toward mTargetPosition at a random speed from 0.5 to 0.75; when already
        /// on the target, move stays zero and the wall stops.
        /// </summary>
        private void ComputePositionAndVelocity()
        {
            Vector2 move = mTargetPosition - Center;
            float dist = move.Length();
            // Set speed somewhat randomly
            float speed = kPatrolSpeed * XNACS1Base.RandomFloat(0.8f, 1.2f);
            if (dist > 0)
                move.Normalize();
            // Compute the velocity
            Velocity = speed * move;
        }

    }
}
