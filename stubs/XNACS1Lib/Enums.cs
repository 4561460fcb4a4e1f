// Stand-in for XNACS1Lib: the enums that the game names.

namespace XNACS1Lib
{
    /// <summary>
    /// Which side of the world window a primitive's bounds cross.
    /// </summary>
    public enum BoundCollideStatus { CollideNone, LEFT, RIGHT, TOP, BOTTOM }

    /// <summary>
    /// How a sprite sheet animation runs through its frames.
    /// </summary>
    public enum SpriteSheetAnimationMode { Loop, AnimateForward, AnimateSwing, PingPongForward, CycleRightAndStop }
}
