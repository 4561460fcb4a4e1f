/*
 * Drives a patrolling enemy circle through a list of waypoints and flags it, at random intervals,
 * as throwing. The constructors aim at the first waypoint and start it moving; UpdateEnemy counts
 * down the throw timer and calls Patrol, which picks the next waypoint, wrapping to the start,
 * once the enemy is within 3 units of the current one. ComputePositionAndVelocity sets a velocity
 * toward the target at a slightly random speed. A throwing state lasts for a single UpdateEnemy
 * call and then reverts to the matching moving state.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace EscapePlan
{
    public class Enemy : CircleWithMass
    {
        public enum EnemyState { MovingLeft, MovingRight, ThrowingLeft, ThrowingRight, Dying };
        public enum EnemyDirection { Left, Right };

        public enum EnemyType { Doctor, MadScientist, BossFrog, FlyingSwimming, LordSnotfolus, Nurse, Staff, RoamingFish };

        public EnemyType CurrentEnemy { get; set; }


        const float kPatrolSpeed = 0.625f;
        public EnemyState CurrentEnemyState;
        List<Vector2> mPatrol;
        int mPatrolCount;
        Vector2 mTargetPosition;
        /// <summary>
        /// Number of UpdateEnemy calls left before the next throw; the first wait is 40 to 150
        /// calls, and later waits are 75 to 150.
        /// </summary>
        float mThrowDelay = XNACS1Base.RandomFloat(40, 150);
        string mTexLeft;
        string mTexRight;
        public EnemyDirection CurrentEnemyDirection;
        float mDelayTimerBoss = XNACS1Base.RandomFloat(30, 50);


        public Enemy(Vector2 center, float radius, List<Vector2> patrol)
            : base(center, radius)
        {
            mPatrol = new List<Vector2>();
            mPatrol = patrol;
            // The patrol list must not be empty, since its first entry is read here; mPatrolCount
            // is 0 at this point, so this reads patrol[0].
            mTargetPosition = patrol[mPatrolCount];
            mPatrolCount++;
            ComputePositionAndVelocity();
            ShouldTravel = true;

        }

        public Enemy(Vector2 center, float radius, string tex, List<Vector2> patrol)
            : base(center, radius)
        {
            Texture = tex;
            mPatrol = new List<Vector2>();
            mPatrol = patrol;
            mTargetPosition = patrol[mPatrolCount];
            mPatrolCount++;
            ComputePositionAndVelocity();
            ShouldTravel = true;

        }

        public Enemy(Vector2 center, float radius, string texLeft, string texRight, List<Vector2> patrol)
            : base(center, radius)
        {
            mTexRight = texRight;
            mTexLeft = texLeft;
            mPatrol = new List<Vector2>();
            mPatrol = patrol;
            mTargetPosition = patrol[0];
            mPatrolCount++;
            ComputePositionAndVelocity();
            ShouldTravel = true;

        }

        public void UpdateEnemy()
        {
            mThrowDelay--;
            switch (CurrentEnemyState)
            {
                case EnemyState.MovingLeft:
                    Patrol();
                    break;
                case EnemyState.MovingRight:
                    Patrol();
                    break;
                case EnemyState.ThrowingLeft:
                    // A throwing state is held for one call, giving callers one update in which
                    // they can react to it.
                    CurrentEnemyState = EnemyState.MovingLeft;
                    break;
                case EnemyState.ThrowingRight:
                    CurrentEnemyState = EnemyState.MovingRight;
                    break;
            }

            if (mThrowDelay < 1)
            {
                mThrowDelay = XNACS1Base.RandomFloat(75, 150);
                if (CurrentEnemyState == EnemyState.MovingLeft)
                    CurrentEnemyState = EnemyState.ThrowingLeft;
                else
                    CurrentEnemyState = EnemyState.ThrowingRight;
            }
        }

        private void Patrol()
        {
            // A waypoint counts as reached within 3 units, since a fixed step rarely lands on it
            // exactly.
            if ((Center - mTargetPosition).Length() < 3.0f)
            {
                mPatrolCount++;
                // The index wraps to 0 after the last waypoint, so the patrol loops.
                if (mPatrolCount > mPatrol.Count - 1)
                {
                    mPatrolCount = 0;
                }
                mTargetPosition = mPatrol[mPatrolCount];
                ComputePositionAndVelocity();
                // The state is picked by comparing the enemy's x with the new target's x.
                if (Center.X < mTargetPosition.X)
                    CurrentEnemyState = EnemyState.MovingLeft;
                else
                    CurrentEnemyState = EnemyState.MovingRight;
            }
        }




        private void ComputePositionAndVelocity()
        {
            Vector2 move = mTargetPosition - Center;
            float dist = move.Length();
            // Set speed somewhat randomly
            float speed = kPatrolSpeed * XNACS1Base.RandomFloat(0.8f, 1.2f);
            // When the enemy already sits on the target, move stays the zero vector and the enemy
            // stops.
            if (dist > 0)
                move.Normalize();
            // Compute the velocity
            Velocity = speed * move;
        }
    }
}
